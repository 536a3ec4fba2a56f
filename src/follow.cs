using UnityEngine;

// Place the script in the Camera-Control group in the component menu
[AddComponentMenu("Camera-Control/Smooth Follow")]


public class follow : MonoBehaviour {

	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	
	void  Awake (){
	}
	
	/// <summary>
	/// This works the same as SmoothFollow, but the height is not damped and the target is assigned
	/// elsewhere.
	/// </summary>
	void  LateUpdate (){
		
		// Early out if we don't have a target
		if (!target)
			return;
		
		// Calculate the current rotation angles
		var wantedRotationAngle = target.eulerAngles.y;
		var currentRotationAngle = transform.eulerAngles.y;
		
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
		// Convert the angle into a rotation
		var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = target.position;
		// Here the camera sits distance units behind the target along its damped yaw.
		transform.position -= currentRotation * Vector3.forward * distance;
		
		// Set the height of the camera
		var targetsY = (target.transform.position.y) + 0.2f;
		
		// Transform.position is a copy, so the change is made on a local and assigned back.
		Vector3 position = transform.position;
		position.y = targetsY;
		transform.position = position;
		
		// Always look at the target
		
		transform.LookAt (target);
	}
}
