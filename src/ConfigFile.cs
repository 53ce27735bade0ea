/*
 * Identifiers for configuration data sets, numbered 1 to 17 without gaps, plus MAP.
 */
using LitJson;
using UnityEngine;

public enum ConfigFile  {

    SHOP = 1,
    ACHIEVE = 2,
    PROP = 3,
    STAR_REWARD = 4,
    CLOTH = 5,
    COMPOSE = 6,
    SIGN = 7,
    POINT = 8,
    SCENE_LEVEL_DATA = 9,
    SENCE_NAME = 10,
    GP = 11,
    LANGUAGE = 12,
    TIPS = 13,
    ENUM = 14,
    TEMP_PROP = 15,
    DROP_RATIO = 16,
    ERROR_CODE = 17,
    /// <summary>
    /// MAP sits at 100000, far outside the 1 to 17 run used by the other members.
    /// </summary>
    MAP = 100000,
}
