/*
 * dropWater is a coroutine that untags the object, removes its MeshCollider and sets
 * fixedRotation.targetObject to targetRotation. One second later it moves yposition to its next
 * target, and five seconds after that it restores defaultRotation.
 */
using UnityEngine;
using System.Collections;

public class levelType4 : MonoBehaviour {
	public FixedRotation fixedRotation;
	public Ypostion yposition;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}

	public IEnumerator dropWater(){
		gameObject.tag = "Untagged";
		Destroy (GetComponent<MeshCollider> ());

		fixedRotation.targetObject = fixedRotation.targetRotation;

		yield return new WaitForSeconds(1F);
		yposition.currentTarget++;

		yield return new WaitForSeconds(5F);
		fixedRotation.targetObject = fixedRotation.defaultRotation;


	}
}
