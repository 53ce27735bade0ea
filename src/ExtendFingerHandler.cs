/*
 * An empty UIHandler subclass that adds no fields or behaviour.
 */
using UnityEngine;

public class ExtendFingerHandler : UIHandler{

}
