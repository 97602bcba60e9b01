/*
 * Draws a level select screen made of a backdrop, five level buttons and a Back button, and each
 * button loads its scene by name when clicked. A click sets isLoading, and from that GUI pass on a
 * Loading label is drawn, except in the web player.
 */
using UnityEngine;

public class LevelSelect : MonoBehaviour {
	public GUISkin gSkin;
	public Texture2D backdrop;
	/// <summary>
	/// Once set, this stays true; nothing here resets it.
	/// </summary>
	private bool isLoading = false;
	
	public void OnGUI () {
		if(gSkin) GUI.skin = gSkin;
		else Debug.Log("StartMenuGUI : GUI Skin object missing!");
		
		GUIStyle style = new GUIStyle();
		style.normal.background = backdrop;
		// The backdrop is twice the screen height wide, so it overflows the screen on both sides.
		// For example, an 800x600 screen gives a 1200-wide label at x = (800-1200)*.75 = -300,
		// which spans -300 to 900.
		GUI.Label( new Rect((Screen.width-Screen.height*2)*.75f,0,Screen.height*2, Screen.height), "", style);
		
		if (GUI.Button(new Rect(Screen.width/2-30 , Screen.height-500 ,120,70), "Level 1")) {
			isLoading = true;
			Application.LoadLevel("Level1");
		}
		if (GUI.Button(new Rect(Screen.width/2-160 , Screen.height-450 ,190,70), "Level 2")) {
			isLoading = true;
			Application.LoadLevel("Level2");
		}
		if (GUI.Button(new Rect(Screen.width/2-10 , Screen.height-420 ,140,70), "Level 3")) {
			isLoading = true;
			Application.LoadLevel("Level3");
		}
		if (GUI.Button(new Rect(Screen.width/2-100 , Screen.height-370 ,140,70), "Level 4")) {
			isLoading = true;
			Application.LoadLevel("Level4");
		}
		if (GUI.Button(new Rect(Screen.width/2-40 , Screen.height-320 ,170,70), "Level 5")) {
			isLoading = true;
			Application.LoadLevel("Level5");
		}
		// Back returns to the Menu scene.
		if (GUI.Button(new Rect(Screen.width/2+260 , Screen.height-80 ,120,70), "Back")) {
			isLoading = true;
			Application.LoadLevel("Menu");
		}
		
		if(Application.platform != RuntimePlatform.WindowsWebPlayer && 
			Application.platform != RuntimePlatform.OSXWebPlayer) {
			if(isLoading) {
			GUI.Label(new Rect(Screen.width/2 - 110, Screen.height/2 - 60, 400, 70), "Loading...", "mainMenuTitle");
			}
		}
	}
}
