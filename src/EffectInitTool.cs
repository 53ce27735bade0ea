/*
 * Exposes a static startInit method; its empty body has no effect.
 */
using UnityEngine;

public class EffectInitTool {
    public static void startInit()
    {

    }
    
}
