/*
 * Gates the last stage of a plane run on score. Each frame it copies the plane's points into a
 * static field. When an object tagged othertag enters the trigger, it either swaps the second
 * checkpoint for the finishing point or briefly shows a get-more-points message.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Checkpoint72 : MonoBehaviour
{
    public GameObject finishingpoint;
    public GameObject Checkpoint2;
    public GameObject Getmorepointtext;
    public GameObject checkpoint2Text;
    /// <summary>
    /// Static and overwritten from AeroplaneController.points every frame, so the trigger compares
    /// against the count as of the latest Update.
    /// </summary>
    public static int score;
    public string othertag = "Plane";
    // Use this for initialization
    void Start()
    {
        Getmorepointtext.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {
        score = UnityStandardAssets.Vehicles.Aeroplane.AeroplaneController.points;
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag(othertag))
        {
            // Inclusive: 100 points opens the finishing point, and 99 shows the message for five
            // seconds.
            if (score >= 100)
            {
                Checkpoint2.SetActive(false);
                finishingpoint.SetActive(true);
                gameObject.GetComponent<bl_MiniMapItem>().DestroyItem(true);
                StartCoroutine(Checkpoint2Display());
            }
            else
            {
                StartCoroutine(Getmorepointdisplay());
            }
        }
    }
    /// <summary>
    /// Each failed entry starts its own coroutine, so after two entries three seconds apart the
    /// first one hides the text two seconds after the second entry.
    /// </summary>
    IEnumerator Getmorepointdisplay()
    {
        Getmorepointtext.SetActive(true);
        yield return new WaitForSeconds(5f);
        Getmorepointtext.SetActive(false);
    }
    IEnumerator Checkpoint2Display()
    {
        checkpoint2Text.SetActive(true);
        yield return new WaitForSeconds(8);
        checkpoint2Text.SetActive(false);
    }
}
