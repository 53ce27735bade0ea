/*
 * Connection kinds with two members: TCP is 0 and HTTP is 1.
 */
using LitJson;
using UnityEngine;

public enum ConnectType  {

    TCP = 0,
    HTTP = 1,
}
