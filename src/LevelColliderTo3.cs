using UnityEngine;

public class LevelColliderTo3 : MonoBehaviour {


	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Any collider entering loads Level3, whatever the other object is.
	/// </summary>
	void OnTriggerEnter (Collider other){
		Application.LoadLevel("Level3");
	}
}
