/*
 * Categories of achievements, numbered 0 to 3: task, role, equip and challenge.
 */
using LitJson;
using UnityEngine;

public enum AchieveType  {

    TASK = 0,
    ROLE = 1,
    EQUIP = 2,
    CHALLENGE = 3,
}
