/*
 * Turns this object around its vertical axis toward Destination, easing 30% of the way each frame,
 * but only while it is closer than 100 units.
 */
using UnityEngine;

public class ArrowPointing : MonoBehaviour {
	public Transform Destination; 

	void Update(){
		if (Vector3.Distance (Destination.position, transform.position) < 100) {
			Vector3 lookPos = Destination.position - transform.position;
			lookPos.y = 0;
			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (lookPos), 0.3f);
		}
	}
}
