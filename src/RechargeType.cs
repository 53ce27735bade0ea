/*
 * Recharge purposes 1 to 4: energy bottle, checkpoint unlock, scene unlock and gold coin purchase.
 */
using LitJson;
using UnityEngine;

public enum RechargeType  {

    ENERGY_BOTTLE_1 = 1,
    UNLOCK_CHECKPOINT = 2,
    UNLOCK_SCENE = 3,
    BUY_GOLD_COIN = 4,
}
