/*
 * On start, slides its UI element to anchored x 192 over 2.5 seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class animateMoreGames : MonoBehaviour {

	// Use this for initialization
	void Start () {

		GetComponent<RectTransform>().DOAnchorPosX (192, 2.5f, false);
	}
}
