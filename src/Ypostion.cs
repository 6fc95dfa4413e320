using UnityEngine;
using UnityEngine.UI;
public class Ypostion : MonoBehaviour {

	public float speedFactor = 0.1f;	
	public Transform[] yPostion;
	public int currentTarget = 2;

	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {

		updateYpostion ();
		
	}



	private void updateYpostion(){
		
	// Moves a fixed fraction of the remaining distance each frame, so speed depends on frame rate.
	transform.localPosition =	Vector3.Lerp (transform.localPosition, yPostion[currentTarget].localPosition, speedFactor) ;


	}




}
