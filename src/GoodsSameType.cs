/*
 * Object categories numbered 1 to 7, then RESOURCE at 9; no member is valued 8.
 */
using LitJson;
using UnityEngine;

public enum GoodsSameType  {

    TERRAIN = 1,
    ORGAN = 2,
    MONSTER = 3,
    PROP = 4,
    BOX = 5,
    WEAPON = 6,
    PET = 7,
    RESOURCE = 9,
}
