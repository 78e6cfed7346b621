/*
 * Draws an on-screen pad of repeat buttons in the top-right corner. The buttons pan a target
 * object in camera space and change OrbitCam's pitch, yaw and dist, and a pair of buttons hides or
 * shows the pad. LateUpdate copies the requested visibility from toshowControls into showControls
 * and recomputes the scale factors dsx and dsy from the screen size. OnGUI uses those factors to
 * place every button. The pad is drawn only while mysearchV2.anatomySearchTerm is empty.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

[System.Serializable]
public class onScreenControl : MonoBehaviour {
	
	public GameObject target;
	public float velomovi;
	
	public Texture upTexture;
	public Texture downTexture;
	public Texture rightTexture;
	public Texture leftTexture;
	
	public Texture rupTexture;
	public Texture rdownTexture;
	public Texture rrightTexture;
	public Texture rleftTexture;
	
	[NonSerialized]
	public static int btnpressed;
	[NonSerialized]
	public static float dsx, dsy, dsm;
	
	public float sw, sy ;
	[NonSerialized]
	public  static int showControls = 1;
	[NonSerialized]
	public  static int toshowControls = 1;
	
	

	/// <summary>
	/// Because this runs after Update, a visibility request made this frame takes effect for every
	/// OnGUI pass at once. For example, a screen 1600 wide gives 1600/800 = 2, which becomes
	/// 200/115 ≈ 1.74.
	/// </summary>
	void LateUpdate(){
		showControls = toshowControls;
		sw = Screen.width;
		sy = Screen.height;
		dsx = sw/800;
        dsy = sy/560;
        dsx = Mathf.Round(dsx*100)/115f;
        dsy = Mathf.Round(dsy*100)/115f;
        dsm = (sw+sy)/1350;
		
	}
	
	
	void Update(){
		// Show1 waits one frame so that the OnGUI check does not also catch the same Menu key
		// release, which would hide the pad again.
		if(showControls == 0 && Input.GetKeyUp(KeyCode.Menu)){
			StartCoroutine(Show1());
		}
	}
	
	void OnGUI(){
		
		GUI.skin = botaoPele.myskin;
		
		if(showControls == 0 &&  GUI.Button(new Rect(Screen.width-70*dsx , 65*dsy, 56*dsx, 40*dsy), "<<")){
			toshowControls = 1;
		}
		
		
		if(mysearchV2.anatomySearchTerm == string.Empty && showControls == 1){
		
		// Reset on each pass while the pad is shown and set to 1 when any pan, rotate or zoom
		// button is held.
		btnpressed = 0;
		
		if(GUI.RepeatButton(new Rect(Screen.width-130 *dsx, 130*dsy, 60*dsx, 40*dsy), upTexture)){
			// Moves the target along the camera's up axis, and the step grows with OrbitCam.dist.
			// For example, velomovi 1, dist 10 and deltaTime 0.02 give 1×30×0.02×10 = 6 units.
			target.transform.Translate(new Vector3(0,1,0)* velomovi *30*  Time.deltaTime * OrbitCam.dist, Camera.main.transform);
			btnpressed = 1;
		}
		
		if(GUI.RepeatButton(new Rect(Screen.width-130 *dsx, 210*dsy, 60*dsx, 40*dsy), downTexture)){
			target.transform.Translate(new Vector3(0,1,0)*-velomovi*30* Time.deltaTime * OrbitCam.dist, Camera.main.transform);
			btnpressed = 1;
		}
		
		if(GUI.RepeatButton(new Rect(Screen.width-70 *dsx, 170*dsy, 60*dsx, 40*dsy), rightTexture)){
			target.transform.Translate(new Vector3(1,0,0)* velomovi *30* Time.deltaTime * OrbitCam.dist, Camera.main.transform);
			btnpressed = 1;
		}
		
		if(GUI.RepeatButton(new Rect(Screen.width-190 *dsx, 170*dsy, 60*dsx, 40*dsy), leftTexture)){
			target.transform.Translate(new Vector3(1,0,0)*-velomovi *30* Time.deltaTime * OrbitCam.dist, Camera.main.transform);
			btnpressed = 1;
		}
		
		if(GUI.RepeatButton(new Rect(Screen.width-130 *dsx, 270*dsy, 60*dsx, 40*dsy), rupTexture)){
			// The rotate buttons change the orbit angles by 30 for each second the button is held.
			OrbitCam.PitchAngle -= 30*Time.deltaTime;
			btnpressed = 1;
		}
		
		if(GUI.RepeatButton(new Rect(Screen.width-130 *dsx, 350*dsy, 60*dsx, 40*dsy), rdownTexture)){
			OrbitCam.PitchAngle += 30*Time.deltaTime;
			btnpressed = 1;
		}
		
		if(GUI.RepeatButton(new Rect(Screen.width-70 *dsx, 310*dsy, 60*dsx, 40*dsy), rrightTexture)){
			OrbitCam.YawAngle += 30*Time.deltaTime;
			btnpressed = 1;
		}
		
		if(GUI.RepeatButton(new Rect(Screen.width-190 *dsx, 310*dsy, 60*dsx, 40*dsy), rleftTexture)){
			OrbitCam.YawAngle -= 30*Time.deltaTime;
			btnpressed = 1;
		}
		
		
		
		if(GUI.RepeatButton(new Rect(Screen.width-190 *dsx, 65*dsy, 56*dsx, 40*dsy), "+")){
			// The zoom buttons change OrbitCam.dist by 3 for each second the button is held.
			OrbitCam.dist += 3*Time.deltaTime;
			btnpressed = 1;
		}
		
		
		if(GUI.RepeatButton(new Rect(Screen.width-130*dsx, 65*dsy, 56*dsx, 40*dsy), "-")){
			OrbitCam.dist -= 3*Time.deltaTime;
			btnpressed = 1;
		}
		
		// Hiding only writes toshowControls, and the pad stays visible until the next LateUpdate
		// copies the value.
		if(GUI.Button(new Rect(Screen.width-70 *dsx , 65*dsy, 56*dsx, 40*dsy), ">>")){
			toshowControls = 0;
		}
		
		
		if(Input.GetKeyUp(KeyCode.Menu)){
			StartCoroutine(Show0());
		}
			
		}
		
		
		
		
		
		
		
	}//OnGUI
	
	IEnumerator Show0(){
		yield return null;
		toshowControls = 0;
	}
	
	IEnumerator Show1(){
		yield return null;
		toshowControls = 1;
	}
	
}
