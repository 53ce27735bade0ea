/*
 * Declares an empty UIManager class with only a parameterless constructor.
 */
using LitJson;
using UnityEngine;

public class UIManager {
    

	public UIManager() {
        
    }
}
