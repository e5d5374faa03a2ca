using UnityEngine;

public class csSmoothFollow : MonoBehaviour
{
	public Transform target;
	public Transform lookingat;
	public float distanceDamping;
	public float TargetDistance = 0.6f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	private float m_Distance = 0.6f;


	void Update ()
	{
		if (target)
		{
			
			var wantedRotationAngle = target.eulerAngles.y;
			var wantedHeight = target.position.y + height;
			var currentRotationAngle = transform.eulerAngles.y;
			var currentHeight = transform.position.y;

			// Damp the rotation around the Y axis

			currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime); 
			
			// Damp the height

			currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);

			// Convert the angle into a rotation

			var currentRotation = Quaternion.Euler(0.0f, currentRotationAngle, 0.0f);

			// Set the position of the camera on the x-z plane to:
			// distance meters behind the target

			transform.position = target.position;

			// Eases the distance toward TargetDistance at a rate of 6 per second, which closes
			// about 10% of the gap per frame at 60 fps. Anything above 1 snaps straight to
			// TargetDistance.
			m_Distance = Mathf.Lerp (m_Distance, TargetDistance, 6f * Time.deltaTime);
			
			if (m_Distance > 1f)
				m_Distance = TargetDistance;
						
			transform.position -= currentRotation * Vector3.forward * m_Distance;

			// Set the height of the camera

			transform.position = new Vector3 (transform.position.x, currentHeight, transform.position.z);

			// Always look at the target

			transform.LookAt(lookingat);
		}
	}

	/// <summary>
	/// Starting at TargetDistance stops the first frames easing in from the 0.6 field default.
	/// </summary>
	void Start () {
		m_Distance = TargetDistance;
		
	}
}
