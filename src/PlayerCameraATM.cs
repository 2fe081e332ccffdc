using UnityEngine;
 
[AddComponentMenu("Camera/3RDPerson Camera")]
public class PlayerCameraATM : MonoBehaviour {
	public Transform target;
	public float distance = 15.0f;
	public float height = 5.0f;
	public float heightDamping = 3.0f;
	public float rotationDamping = 3.0f;
	
	public bool  followVelocity = true;
	public float velocityDamping = 5;
	
	Vector3 lastPos = new Vector3(0,0,0);
	Vector3 currentVelocity = new Vector3(0,0,0);
	
	private GameObject Player_2;
 
	public bool	reset = true;
	
	private float wantedRotationAngle;
	
	public static bool changeTransform;
	
	private float holdTime;


	// Use this for initialization
	void Start () {
		holdTime = 8;
		changeTransform = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Re-seeds the tracked position and heading so the first frame after a reset doesn't read
		// the jump to a new target as a huge velocity; forward*2 gives a nonzero starting heading.
		if (reset)
		{
			lastPos = target.position;
			wantedRotationAngle = target.eulerAngles.y;
			currentVelocity = target.forward * 2;  
			reset = false;
		}
		
		
		
		// Target speed in units per second on the ground plane; y is dropped so climbing or
		// falling doesn't change the heading.
		Vector3 velocity = (target.position - lastPos)/Time.deltaTime;
		velocity.y = 0;
		// Below 1 unit/s the heading is held, so a stopped or jittering car doesn't swing the
		// camera around.
		if (velocity.magnitude > 1)
		{
			currentVelocity = Vector3.Lerp(currentVelocity, velocity, velocityDamping * Time.deltaTime);
			// Yaw with 0 along +z, e.g. velocity (1,0,1) gives 45 degrees.
			wantedRotationAngle = Mathf.Atan2(currentVelocity.x, currentVelocity.z) * Mathf.Rad2Deg;
		}
		lastPos = target.position;
		
		if (!followVelocity)
			wantedRotationAngle = target.eulerAngles.y;
 
		if (target)
		{

				float wantedHeight = target.position.y + height ;
				float currentHeight = transform.position.y;
			 
				float currentRotationAngle = transform.eulerAngles.y;	
			 
				// Damp the rotation around the y-axis
				currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
			 
				// Damp the height
				currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
	
			 
				// Convert the angle into a rotation
				Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
			 
				// Set the position of the camera on the x-z plane to:
				// distance meters behind the target
				Vector3 cameraPosition = target.position;
				// Moves back along the damped yaw, not the car's own facing.
				cameraPosition -= currentRotation * Vector3.forward * distance;
			 
				// Set the height of the camera
				cameraPosition.y = currentHeight;
			 
				// Apply the position to the transform of the camera
				transform.position = cameraPosition;
			 
				// Always look at the target
				transform.LookAt (target);
		}
		
		
	}
}
