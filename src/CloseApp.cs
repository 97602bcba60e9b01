/*
 * Each frame, quits the application when Escape is pressed, unless running in the Windows or OS X
 * web player.
 */
using UnityEngine;

public class CloseApp : MonoBehaviour
{
	private bool isWebPlayer = false;
	
    void Update()
    {
    	isWebPlayer = (Application.platform == RuntimePlatform.WindowsWebPlayer || 
    		Application.platform == RuntimePlatform.OSXWebPlayer);
    	
        if (!isWebPlayer) 
        {
            if (Input.GetKeyDown(KeyCode.Escape)) Application.Quit();
        }
    }
}
