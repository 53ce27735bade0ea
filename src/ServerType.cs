/*
 * Server roles: center (0), data (1) and logic (2).
 */
using LitJson;
using UnityEngine;

/*
 * 服务器类型
 */
public enum ServerType  {

    CenterServer = 0,
    DataServer = 1,
    LogicServer = 2,
}
