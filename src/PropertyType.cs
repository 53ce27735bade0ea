/*
 * Prop bonus attributes 1 to 4: silver coin, star coin, luck and power.
 */
using LitJson;
using UnityEngine;

/*
道具属性
 */
public enum PropertyType  {

    SILVER_COIN_PLUS = 1,
    STAR_COIN_PLUS = 2,
    LUCK_PLUS = 3,
    POWER_UP = 4,
}
