/*
 * Moves a plane run from the first checkpoint to the second. When an object tagged othertag
 * enters, it swaps the active checkpoint objects, calls DestroyItem on this object's minimap item
 * and shows the checkpoint text for eight seconds, with no score check.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Checkpoint81 : MonoBehaviour
{
    public static bool abc=true;
    public GameObject Checkpoint1;
    public GameObject Checkpoint2;
    public GameObject checkpoint1Text;
    public string othertag = "Plane";
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag(othertag))
        {
            Checkpoint1.SetActive(false);
            Checkpoint2.SetActive(true);
            gameObject.GetComponent<bl_MiniMapItem>().DestroyItem(true);
            StartCoroutine(Checkpoint1Display());

        }
    }
    IEnumerator Checkpoint1Display()
    {
        checkpoint1Text.SetActive(true);
        yield return new WaitForSeconds(8);
        checkpoint1Text.SetActive(false);
    }
}
