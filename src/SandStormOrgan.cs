/*
 * An organ type with no behaviour of its own beyond the Organ base class.
 */
using UnityEngine;

public class SandStormOrgan : Organ
{

	public SandStormOrgan()
    {
        
    }
}
