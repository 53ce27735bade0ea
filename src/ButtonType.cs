/*
 * Button kinds; NORMAL, valued 1, is the only member.
 */
using LitJson;
using UnityEngine;

public enum ButtonType  {

    NORMAL = 1,
}
