using UnityEngine;

public class Rotate : MonoBehaviour {

	
	// Update is called once per frame
	void Update () {
	// Turns 0.2 degrees per frame; speed depends on frame rate.
	transform.Rotate(Vector3.up * 0.2f);
	}
}
