/*
 * Public method destroys the entire GameObject this component sits on.
 */
using UnityEngine;

public class DestroyMe : MonoBehaviour {

	public void destroyMe () {
		Destroy(gameObject);
	}
}
