/*
 * Types out a Text component's starting contents one character at a time, then hides the parent
 * object five seconds after the last letter.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AutoType : MonoBehaviour 
{
	public AudioClip sound;
	public float letterPause = 0.2f;
	string message;
	Text txtStory;

	void Start () 
	{
		txtStory = GetComponent<Text>();
		message = txtStory.text;
		txtStory.text = string.Empty;
		StartCoroutine(TypeText());
	}

	IEnumerator TypeText ()
	{
		foreach (char letter in message.ToCharArray())
		{
			txtStory.text += letter;
			// Each letter waits one frame and then letterPause seconds.
			yield return 0;
			yield return new WaitForSeconds (letterPause);
		}

		yield return new WaitForSeconds(5f);

		transform.parent.gameObject.SetActive (false);
	}
}
