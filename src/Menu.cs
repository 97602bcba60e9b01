/*
 * Draws the main menu over a backdrop, with three buttons that load a scene by name when clicked.
 * Campaign loads Level1, Level Select loads LevelSelect and Quit loads End. A click sets
 * isLoading, and from that pass on a Loading label is drawn, except in the web player.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	public  GUISkin gSkin;
	public Texture2D backdrop;
	private bool isLoading = false;
	
	public void OnGUI () {
		if(gSkin) GUI.skin = gSkin;
		else Debug.Log("StartMenuGUI : GUI Skin object missing!");
		
		GUIStyle style = new GUIStyle();
		style.normal.background = backdrop;
		GUI.Label( new Rect((Screen.width-Screen.height*2)*.75f,0,Screen.height*2, Screen.height), "", style);
		
		if (GUI.Button(new Rect(Screen.width/2-30 , Screen.height-400 ,160,70), "Campaign")) {
			isLoading = true;
			Application.LoadLevel("Level1");
		}
		if (GUI.Button(new Rect(Screen.width/2-160 , Screen.height-320 ,190,70), "Level Select")) {
			isLoading = true;
			Application.LoadLevel("LevelSelect");
		}
		// Quit loads the End scene rather than calling Application.Quit.
		if (GUI.Button(new Rect(Screen.width/2-0 , Screen.height-240 ,140,70), "Quit")) {
			isLoading = true;
			Application.LoadLevel("End");
		}
		
		if(Application.platform != RuntimePlatform.WindowsWebPlayer && 
			Application.platform != RuntimePlatform.OSXWebPlayer) {
			if(isLoading) {
			GUI.Label(new Rect(Screen.width/2 - 110, Screen.height/2 - 60, 400, 70), "Loading...", "mainMenuTitle");
			}
		}
	}

}
