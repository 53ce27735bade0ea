/*
 * Holds only the day a sign-in item stands for, counted from 0.
 */
using UnityEngine;

public class SignDayItemHandler : MonoBehaviour {

    public int day;//从第0天开始计算

}
