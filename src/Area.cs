/*
 * Region codes with two members: CH is 1 and HK is 2.
 */
using LitJson;
using UnityEngine;

public enum Area  {

    CH = 1,
    HK = 2,
}
