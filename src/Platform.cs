/*
 * Distribution platform identifiers from 0 to 13, with SELF as 0 and no member valued 10.
 */
using LitJson;
using UnityEngine;

public enum Platform  {

    SELF = 0,
    TENCENT = 1,
    QIHU360 = 2,
    CHINATELECOM = 3,
    CHINAMOBILE = 4,
    CHINAUNICOM = 5,
    GAME9 = 6,
    XIAOMI = 7,
    OPPO = 8,
    BAIDU = 9,
    KUPAI = 11,
    ANZHI = 12,
    UC = 13,
}
