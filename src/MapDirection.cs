/*
 * Map orientation: VERTICAL is 0 and HORIZONTAL is 1.
 */
using LitJson;
using UnityEngine;

/*
 * 垂直地图还是水平地图
 */
public enum MapDirection  {

    VERTICAL = 0,
    HORIZONTAL = 1,
}
