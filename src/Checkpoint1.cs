/*
 * Three trigger components drive a flight checkpoint sequence, each reacting only when a collider
 * tagged othertag ("Plane" unless changed in the Inspector) enters it. On a hit, each removes its
 * own minimap marker and shows its checkpoint text for 8 seconds through a coroutine. Checkpoint1
 * reveals the finishing point, which it hides at Start. Checkpoint61 copies
 * AeroplaneController.points each frame and reveals the finish and hides Checkpoint1 only once
 * that score reaches 70. Checkpoint71 hides Checkpoint1 and activates Checkpoint2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.Vehicles.Aeroplane;

public class Checkpoint1 : MonoBehaviour
{
    public GameObject finishingpoint;

    public GameObject checkpoint1Text;

    /// <summary>
    /// Static, so every Checkpoint1 shares it; Update overwrites it from AeroplaneController.points
    /// every frame.
    /// </summary>
    public static int score;
    // Start is called before the first frame update
    void Start()
    {
        finishingpoint.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        score = AeroplaneController.points;
    }
    public string othertag = "Plane";

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag(othertag))
        {
            finishingpoint.SetActive(true);
            // The bl_MiniMapItem must sit on this same GameObject, because GetComponent searches
            // only here.
            this.gameObject.GetComponent<bl_MiniMapItem>().DestroyItem(true);

            StartCoroutine(Checkpoint1Display());
        }
    }

    IEnumerator Checkpoint1Display()
    {

        checkpoint1Text.SetActive(true);
        yield return new WaitForSeconds(8f);
        checkpoint1Text.SetActive(false);

    }
}
 
 public class Checkpoint61 : MonoBehaviour
{
    public GameObject finishingpoint;

    public GameObject Checkpoint1;

    public GameObject Getmorepointtext;
    public GameObject checkpoint1Text;

    /// <summary>
    /// A separate static from Checkpoint1.score, kept in step with the same points value each
    /// frame.
    /// </summary>
    public static int score;
    // Start is called before the first frame update
    void Start()
    {
        finishingpoint.SetActive(false);
        Getmorepointtext.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        score = AeroplaneController.points;


    }
    public string othertag = "Plane";
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag(othertag))
        {
            // For example, at 65 points the player gets the 5-second prompt instead, and nothing
            // is hidden, so the trigger can be flown through again later.
            if (score >= 70)
            {
                finishingpoint.SetActive(true);
                this.Checkpoint1.SetActive(false);
                this.gameObject.GetComponent<bl_MiniMapItem>().DestroyItem(true);
                StartCoroutine(Checkpoint1Display());
            }
            else
            {
                StartCoroutine(Getmorepointdisplay());

            }

        }
    }

    IEnumerator Getmorepointdisplay()
    {
        Getmorepointtext.SetActive(true);
        yield return new WaitForSeconds(5f);
        Getmorepointtext.SetActive(false);

    }
    IEnumerator Checkpoint1Display()
    {

        checkpoint1Text.SetActive(true);
        yield return new WaitForSeconds(8f);
        checkpoint1Text.SetActive(false);

    }

}
 
 public class Checkpoint71 : MonoBehaviour
{
    public GameObject Checkpoint1;

    public GameObject Checkpoint2;


    public static bool abc = true;
    public GameObject checkpoint1Text;

    public string othertag = "Plane";
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag(othertag))
        {
            
            // Swapping these two objects moves the active target to the next checkpoint.
            this.Checkpoint1.SetActive(false);
            Checkpoint2.SetActive(true);
            this.gameObject.GetComponent<bl_MiniMapItem>().DestroyItem(true);

            StartCoroutine(Checkpoint1Display());

        }
    }

    IEnumerator Checkpoint1Display()
    {

        checkpoint1Text.SetActive(true);
        yield return new WaitForSeconds(8f);
        checkpoint1Text.SetActive(false);

    }
}
