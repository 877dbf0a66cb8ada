/*
 * When a collider tagged Water enters this trigger, hides Airplane and shows the BibgBang object
 * in its place.
 */
using UnityEngine;

public class PlaneBodyDetectWaterToExplode : MonoBehaviour
{
    public GameObject Airplane;
    public GameObject BibgBang;

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Water"))
        {
            Airplane.SetActive(false);
            BibgBang.SetActive(true);
            
        }
    }
}
