using UnityEngine;

/// <summary>
/// Holds the object's local rotation at targetObject, Euler angles; levelType4 sets it to
/// targetRotation or defaultRotation.
/// </summary>
public class FixedRotation : MonoBehaviour {

	public Vector3 targetObject;
	public Vector3 defaultRotation;
	public Vector3 targetRotation;

	// Update is called once per frame
	void Update () {
		transform.localEulerAngles = targetObject;
	}
}
