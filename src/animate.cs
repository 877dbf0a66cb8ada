using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class animate: MonoBehaviour
{
	// Use this for initialization
	void Start () {

		var UItween1 = GetComponent<RectTransform> ();
		// Slides once to anchored X -175 over one second, with snapping off.
		UItween1.DOAnchorPosX (-175, 1.0f, false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
