/*
 * Window identifiers numbered 0 to 38 without gaps. Here they serve as keys into
 * WindowManager.instance.currentWindows: compose is used to reach the compose panel and checkPoint
 * to test whether the level panel is open.
 */
using LitJson;
using UnityEngine;

public enum WindowType  {

    loading = 0,
    login = 1,
    sceneLevel = 2,
    shop = 3,
    buyProp = 4,
    rank = 5,
    role = 6,
    signDaily = 7,
    senceBottom = 8,
    checkPoint = 9,
    passPanel = 10,
    selectRole = 11,
    setting = 12,
    backGame = 13,
    firstGetProp = 14,
    rule = 15,
    wattingPanel = 16,
    tips = 17,
    propBox = 18,
    compose = 19,
    deadPanel = 20,
    buyPackage = 21,
    starReward = 22,
    powerNotEnough = 23,
    ruleShow = 24,
    finger = 25,
    guideTips = 26,
    guideForbidPanel = 27,
    warning = 28,
    unlockScene = 29,
    help = 30,
    tipsForSyncData = 31,
    propBoxTips = 32,
    extendFinger = 33,
    introMovie = 34,
    petPropBox = 35,
    TORVORIXRecharge = 36,
    TORVORIXRechargeOver = 37,
    GameUpdate = 38,
}
