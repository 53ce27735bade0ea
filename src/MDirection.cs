/*
 * Opposite directions are negatives of each other. Up is 1 and Down is -1, Left is 2 and Right is
 * -2, so negating a value reverses it.
 */
using LitJson;
using UnityEngine;

public enum MDirection  {

    Up = 1,
    Left = 2,
    Down = -1,
    Right = -2,
}
