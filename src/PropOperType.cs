/*
 * Prop operations numbered 0 to 9, with NULL (0) meaning no operation.
 */
using LitJson;
using UnityEngine;

public enum PropOperType  {

    NULL = 0,
    USE = 1,
    EQUIP = 2,
    SOLD = 3,
    COMPOSE = 4,
    MOUNT = 5,
    MOUNT_IN = 6,
    UNLOAD = 7,
    TAKE_OUT = 8,
    BUY = 9,
}
