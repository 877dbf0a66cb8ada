/*
 * Slides a UI element to (xAxis, yAxis) on Play and snaps it back to the position saved in Start
 * on Back.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class AnimateLevelButtons : MonoBehaviour {
	public float xAxis;
	public float yAxis;
	public float time;
	public float delay;
	public Vector3 startingpos;
	public RectTransform rect;
	private Vector3 final_pos;

	void Start() {
		rect = GetComponent<RectTransform> ();
		startingpos = rect.anchoredPosition;
		final_pos = new Vector3 (xAxis, yAxis, 0);
	}

	public void Play() {
		rect.DOAnchorPos (final_pos, time, false).SetDelay(delay).SetEase(Ease.OutQuad);
	}

	public void Back() {
		// Killing the tween first keeps a running Play from moving it away again.
		rect.DOKill ();
		rect.anchoredPosition = startingpos;
	}
}
