/*
 * Rolls a physics marble from player input taken relative to the camera. Update samples the two
 * input axes and the jump button each frame, and FixedUpdate applies them. It flattens the
 * camera's forward and right directions, then pushes and spins the rigidbody. When a short
 * downward raycast finds ground, a held jump sets the upward velocity. When the marble falls to y
 * -40 or below, it is sent back to a fixed start point at rest.
 */
using UnityEngine;

public class Marble : MonoBehaviour {
	public Transform cameraTransform;
	
	private float force = 0;
	private bool forward = false;
	private float forwardAmount = 0;
	private bool right = false;
	private float rightAmount = 0;
	private bool jump = false;
	private int jumpAmount = 7;
	private bool reset = false;
	private bool grounded = false;
	private float appliedForce = 0;
	private float distanceToGround = 0;
	private RaycastHit hit;
	private float verticalVelocity = 0;
	private Vector3 cameraRelativeForward = Vector3.zero;
	private Vector3 cameraRelativeRight = Vector3.zero;
	

	
	void Awake (){
		if(rigidbody) {
			rigidbody.useGravity = true;
			rigidbody.isKinematic = false;
			
			rigidbody.WakeUp();
		}
		

	}
	
	void Update(){
		forward = Input.GetButton("ForwardBackward");
		forwardAmount = Input.GetAxis("ForwardBackward");
		right = Input.GetButton("LeftRight");
		rightAmount = Input.GetAxis("LeftRight");
		jump = Input.GetButton("Jump");
		
	}
	
	void FixedUpdate() {
		if(!cameraTransform) cameraTransform = Camera.main.transform;
		
		cameraRelativeForward = cameraTransform.TransformDirection(Vector3.forward);
		cameraRelativeRight = cameraTransform.TransformDirection(Vector3.right);
		
		// Zeroing y keeps the applied force and torque horizontal even when the camera looks down.
		cameraRelativeForward.y = 0;
		cameraRelativeRight.y = 0;
		
		if(rigidbody) {
			// The ray starts 0.51 units along world x from the center and reaches 0.8 units down.
			if(Physics.Raycast(transform.position+new Vector3(.51f , 0 , 0), -Vector3.up, out hit, 0.8f)) {
				grounded = true;
				distanceToGround = hit.distance; 
		
			}
			else {
				grounded = false;
				
			}
			
			if(forward) {
				rigidbody.AddTorque(cameraRelativeRight * 10 * forwardAmount , ForceMode.VelocityChange);
				rigidbody.AddForce(cameraRelativeForward * 10 * forwardAmount , ForceMode.VelocityChange);
			}
			if(right) {
				rigidbody.AddTorque(-(cameraRelativeForward) * 10 * rightAmount , ForceMode.VelocityChange);
				rigidbody.AddForce(cameraRelativeRight * 10 * rightAmount , ForceMode.VelocityChange);
			}

			if(grounded && jump) {
				Vector3 velocity = rigidbody.velocity;
				// This replaces the vertical velocity with 7 rather than adding to it.
				velocity.y = jumpAmount;
				rigidbody.velocity = velocity;
			}
			
			if(transform.position.y <= -40 || reset) {
				transform.position = new Vector3(37,29,1);
				transform.rotation = Quaternion.identity;
				rigidbody.rotation = Quaternion.identity;
				rigidbody.velocity = Vector3.zero;
				rigidbody.angularVelocity = Vector3.zero;
			}
		}
	}
}
