/*
 * Cycles the static counter ct through 0, 1 and 2, then back to 0. Each click advances it, and the
 * single button's texture always matches the current value.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class rotate : MonoBehaviour {
	
	[NonSerialized]
	public static int ct = 0;
	public Texture rotate0;
	public Texture rotate1;
	public Texture rotate2;
	
	void OnGUI(){
		if(ct == 0 &&  GUI.Button(new Rect(Screen.width-420, 10, 30, 25), rotate0)){
			ct = 1;
		}
		
		if(ct == 1 &&  GUI.Button(new Rect(Screen.width-420, 10, 30, 25), rotate1)){
			ct = 2;
		}
		
		if(ct == 2 &&  GUI.Button(new Rect(Screen.width-420, 10, 30, 25), rotate2)){
			ct = 0;
		}
				
	}

	
}
