/*
 * Clothes colors with two members: BLACK is 0 and RED is 1.
 */
using LitJson;
using UnityEngine;

public enum ClothesType  {

    BLACK = 0,
    RED = 1,
}
