/*
 * Gates the finishing point on a score of at least 200. Each frame it copies the plane's points
 * into a static field. An entry by an object tagged othertag either swaps the second checkpoint
 * for the finishing point or shows the get-more-points text for five seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.Vehicles.Aeroplane;

public class Checkpoint82 : MonoBehaviour
{
    public GameObject finishingpoint;
    public GameObject Getmorepointtext;
    public GameObject Checkpoint2;
    /// <summary>
    /// Static, so it is shared by every Checkpoint82 instance and refreshed from
    /// AeroplaneController.points in each Update.
    /// </summary>
    public static int score;
    public GameObject checkpoint2Text;

    public string othertag = "Plane";

    // Use this for initialization
    void Start()
    {
        Getmorepointtext.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {
        score = AeroplaneController.points;
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag(othertag))
        {
            // Inclusive: 200 points passes, and 199 starts the get-more-points coroutine instead.
            if (score >= 200)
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
    /// A new coroutine starts on each failed entry, so an earlier one can hide the text while a
    /// later one is still timing.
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
