/*
 * Hides the Passengers object when any collider tagged Passenger enters this object's trigger.
 */
using UnityEngine;

public class MakePassengerInvisible : MonoBehaviour
{
    public GameObject Passengers;
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Passenger"))
        {
            Passengers.SetActive(false);
           
        }
    }
}
