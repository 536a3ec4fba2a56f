using UnityEngine;


// Place the script in the Camera-Control group in the component menu
[AddComponentMenu("Camera-Control/Smooth Follow")]


public class SmoothFollow : MonoBehaviour {

	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;

	void  Awake (){
		// Awake overrides any target set in the inspector with the object tagged Player, and it
		// fails if none exists.
		target=GameObject.FindWithTag("Player").transform;
	}

	void LateUpdate ()
	{
		// Early out if we don't have a target
		if (!target)
			return;

			// Calculate the current rotation angles
			var wantedRotationAngle = target.eulerAngles.y;
			// Only the height is damped toward target height plus offset. The x and z positions
			// snap to the target every frame.
			var wantedHeight = target.position.y + height;
	
			var currentRotationAngle = transform.eulerAngles.y;
			var currentHeight = transform.position.y;
	
			// Damp the rotation around the y-axis
			currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
	
			// Damp the height
			currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
	
			// Convert the angle into a rotation
			var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
	
			// Set the position of the camera on the x-z plane to:
			// distance meters behind the target
			transform.position = target.position;
			// Yaw alone sets the offset, so target pitch and roll never move the camera.
			transform.position -= currentRotation * Vector3.forward * distance;

			// Set the height of the camera
			Vector3 position = transform.position;
			// Transform.position returns a copy, so the y change is made on a local and written
			// back.
			position.y = currentHeight;
			transform.position = position;
	
			// Always look at the target
			transform.LookAt (target);
	}
}
