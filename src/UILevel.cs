/*
 * UI layer levels from 0 to 10, with gaps after DIALOG (4) and TIPS (8).
 */
using LitJson;
using UnityEngine;

public enum UILevel  {

    BACK_GROUD = 0,
    LEVEL1 = 1,
    LEVEL2 = 2,
    UI_DIALOG = 3,
    DIALOG = 4,
    TIPS = 8,
    TOP_ITEM = 10,
}
