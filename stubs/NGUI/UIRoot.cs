// Part of the NGUI stand-in: marks the top of the UI hierarchy (nothing is drawn, so nothing is scaled to the screen).
using UnityEngine;

public class UIRoot : MonoBehaviour
{
}
