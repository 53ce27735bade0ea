/*
 * Channels through which a prop is obtained, numbered 1 (pickup) to 8 (recharge).
 */
using LitJson;
using UnityEngine;

public enum PropGetChannel  {

    PICKUP = 1,
    SIGN_REWARD = 2,
    SHOP = 3,
    ACTIVITY = 4,
    STAR_REWARD = 5,
    CHECKPOINT_REWARD = 6,
    CONSUME = 7,
    RECHARGE = 8,
}
