using UnityEngine;
using UnityStandardAssets.Characters.ThirdPerson;
using UnityEngine.UI;
/// <summary>
/// Orbit camera that circles target from mouse axes, clamps pitch, and pulls in when geometry
/// blocks the view.
/// </summary>
[AddComponentMenu("Camera-Control/Mouse Orbit with zoom")]
public class cameracontrol : MonoBehaviour
{
	
	public Transform target;
	public float distance = 5.0f;
	public float xSpeed = 120.0f;
	public float ySpeed = 120.0f;
	
	public float yMinLimit = -20f;
	public float yMaxLimit = 80f;

	public float distanceMin = .5f;
	public float distanceMax = 15f;
	
	private Rigidbody rigidbody;
	
	float x = 0.0f;
	float y = 0.0f;

	
	// Use this for initialization
	void Start()
	{
		Vector3 angles = transform.eulerAngles;
		x = angles.y;
		y = angles.x;

		rigidbody = GetComponent<Rigidbody>();
		
		// Make the rigid body not change rotation
		if (rigidbody != null)
		{
			rigidbody.freezeRotation = true;
		}
		
	}
	
	void LateUpdate()
	{


		if (target)
		{


			// Yaw speed is scaled by the current distance, so a far-out camera turns faster; 0.02
			// is a fixed per-frame factor and does not use deltaTime.
			x += Input.GetAxis("Mouse X") * xSpeed * distance * 0.02f;
			y -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;

			y = ClampAngle(y, yMinLimit, yMaxLimit);
			
			Quaternion rotation = Quaternion.Euler(y, x, 0);
			
			// Zoom reads an input axis named "Mouse", and the result is kept inside
			// distanceMin..distanceMax.
			distance = Mathf.Clamp(distance - Input.GetAxis("Mouse") * 5, distanceMin, distanceMax);

			RaycastHit hit;
			if (Physics.Linecast(target.position, transform.position, out hit))
			{
				// The camera is pulled in to the hit point after the clamp, so distance can drop below
				// distanceMin. The reduced value is stored and carries into the next frame.
				distance =  hit.distance;
			}

			Vector3 negDistance = new Vector3(0.0f, 0.0f, -distance);
			Vector3 position = rotation * negDistance + target.position;
			
			transform.rotation = rotation;

			transform.position = position;
		}




	}
	
	/// <summary>
	/// Wraps the angle by one turn only when it is outside ±360 before clamping. For example, 370
	/// becomes 10 and is then clamped to min..max.
	/// </summary>
	public static float ClampAngle(float angle, float min, float max)
	{
		if (angle < -360F)
			angle += 360F;
		if (angle > 360F)
			angle -= 360F;
		return Mathf.Clamp(angle, min, max);
	}


}
