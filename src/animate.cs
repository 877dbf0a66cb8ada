using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class animate: MonoBehaviour
{
	// Use this for initialization
	void Start () {

		// Slides once to anchored X -175 over one second, with snapping off.
		GetComponent<RectTransform> ().DOAnchorPosX (-175, 1.0f, false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
