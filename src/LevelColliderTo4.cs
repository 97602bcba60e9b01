using UnityEngine;

public class LevelColliderTo4 : MonoBehaviour {


	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Any collider entering loads Level4, whatever the other object is.
	/// </summary>
	void OnTriggerEnter (Collider other){
		Application.LoadLevel("Level4");
	}
}
