/*
 * Play modes numbered 1 to 6, from ADVENTURE to CLASSICS.
 */
using LitJson;
using UnityEngine;

public enum PlayModel  {

    ADVENTURE = 1,
    CLEARBOMB = 2,
    COLLECTGOODS = 3,
    TIMELIMIT = 4,
    NEVEREND = 5,
    CLASSICS = 6,
}
