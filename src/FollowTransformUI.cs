/*
 * Makes a UI object trail a target. Start snaps it to the target's position and turns the copy
 * vector into a 0/1 axis mask. Each frame, masked axes ease toward the target and the others stay
 * put. The object also turns toward the target's yaw while keeping its own pitch and roll.
 */
using UnityEngine;


public class FollowTransformUI : MonoBehaviour {
	
	public Transform targetTransform;
	[Range(-1,1)]
	public float rotationSpeedFactor = 0.03f;
	public Vector3 positionCopyVector = new Vector3 (1,1,1);


	float currentAngle;
	
	void OnEnable ()
	{
		// A t of 100 is clamped to 1, so this snaps instantly.
		transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(new Vector3(transform.eulerAngles.x, targetTransform.eulerAngles.y, transform.eulerAngles.z)),100);
	}

	void Start () {
		 transform.position = targetTransform.position;
		// Positive components become 1 and all others 0; for example (1,-2,0.5) becomes (1,0,1).
		positionCopyVector = ToPattern (positionCopyVector);
	}


	void Update () {

		transform.position = Vector3.Lerp (transform.position, patternizedPosition(targetTransform.position,transform.position,positionCopyVector), Time.deltaTime*10);
		
		currentAngle = Quaternion.Angle (transform.rotation, targetTransform.rotation);
	
		// The angle is in degrees. At 60 fps, a 30° gap and factor 0.03 give t = 0.015. A negative
		// factor clamps t to 0, so the object does not turn.
		transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(new Vector3(transform.eulerAngles.x, targetTransform.eulerAngles.y, transform.eulerAngles.z)), Time.deltaTime*currentAngle*rotationSpeedFactor);

	}

	Vector3 ToPattern (Vector3 vec3) {
		vec3.x = vec3.x > 0 ? 1 : 0;
		vec3.y = vec3.y > 0 ? 1 : 0;
		vec3.z = vec3.z > 0 ? 1 : 0;
		
		return vec3;
	}
	
	/// <summary>
	/// Example: pattern (1,0,1), target (5,8,2) and own (0,3,0) give (5,3,2).
	/// </summary>
	Vector3 patternizedPosition (Vector3 vec1, Vector3 vec2, Vector3 pattern) {
		Vector3 p1 = new Vector3 (vec1.x * pattern.x, vec1.y * pattern.y, vec1.z * pattern.z);
		Vector3 p2 = new Vector3 (vec2.x * (1 - pattern.x), vec2.y * (1 - pattern.y), vec2.z * (1 - pattern.z));
		return p1 + p2;
	}
}
