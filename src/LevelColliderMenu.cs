using UnityEngine;

public class LevelColliderMenu : MonoBehaviour {


	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Any collider entering loads Menu, whatever the other object is.
	/// </summary>
	void OnTriggerEnter (Collider other){
		Application.LoadLevel("Menu");
	}
}
