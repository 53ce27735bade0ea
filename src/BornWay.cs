/*
 * Ways an object can come into being, numbered 0 (hit) to 7 (other).
 */
using LitJson;
using UnityEngine;

public enum BornWay  {

    hit = 0,
    attack = 1,
    ownRole = 2,
    shot = 3,
    clear = 4,
    explode = 5,
    key = 6,
    other = 7,
}
