using UnityEngine;

public class FollowArrow : MonoBehaviour
{
	public bool follow;
	public GameObject targetArrow;

	private int framesSinceArrow=0;

	// Use this for initialization
	private void Start ()
	{
	}
	
	// Update is called once per frame
	private void LateUpdate ()
	{

		// Counts frames since an arrow was assigned; the first three frames are skipped before
		// following.
		framesSinceArrow++;

		if (targetArrow != null && framesSinceArrow >3) {
			// Eases toward the arrow each frame, a frame-rate-scaled fraction of the remaining
			// distance.
			transform.position = Vector3.Lerp (transform.position, targetArrow.transform.position, Time.deltaTime*12f);
		}

		if (targetArrow == null) {
			// Resets the delay so the next arrow also waits three frames.
			framesSinceArrow=0;
		}
	}
}
