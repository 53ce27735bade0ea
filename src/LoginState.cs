/*
 * Login states: guest only (0), guest plus account (1), or account only (2).
 */
using LitJson;
using UnityEngine;

public enum LoginState  {

    Guester = 0,
    GuesterAndAccount = 1,
    Account = 2,
}
