using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class animateRateUs : MonoBehaviour {


	// Use this for initialization
	void Start () {

		var UItween1 = GetComponent<RectTransform> ();
		// Slides once to anchored X 158 over 1.5 seconds, with snapping off.
		UItween1.DOAnchorPosX (158, 1.5f, false);


	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
