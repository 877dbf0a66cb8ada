using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class animateRateUs : MonoBehaviour {


	// Use this for initialization
	void Start () {

		// Slides once to anchored X 158 over 1.5 seconds, with snapping off.
		GetComponent<RectTransform> ().DOAnchorPosX (158, 1.5f, false);


	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
