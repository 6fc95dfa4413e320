using UnityEngine;

public class FollowArrow : MonoBehaviour
{
	public bool follow;
	public GameObject targetArrow;

	private int tempNumner=0;

	// Use this for initialization
	private void Start ()
	{
	}
	
	// Update is called once per frame
	private void LateUpdate ()
	{

		// Counts frames since an arrow was assigned; the first three frames are skipped before
		// following.
		tempNumner++;

		if (targetArrow != null && tempNumner >3) {
			// Eases toward the arrow each frame, a frame-rate-scaled fraction of the remaining
			// distance.
			transform.position = Vector3.Lerp (transform.position, targetArrow.transform.position, Time.deltaTime*12f);
		}

		if (targetArrow == null) {
			// Resets the delay so the next arrow also waits three frames.
			tempNumner=0;
		}
	}
}
