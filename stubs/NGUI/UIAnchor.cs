// Part of the NGUI stand-in: marks an object anchored to the screen (nothing is drawn, so it is not moved).
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
}
