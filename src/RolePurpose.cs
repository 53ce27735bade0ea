/*
 * What a role moves to do, numbered 0 (move) to 7 (layIronBox).
 */
using LitJson;
using UnityEngine;

public enum RolePurpose  {

    move = 0,
    hit = 1,
    attack = 2,
    shot = 3,
    openTresure = 4,
    drive = 5,
    openCage = 6,
    layIronBox = 7,
}
