/*
 * Hides the Passenger object when a collider tagged Plane enters this object's trigger.
 */
using UnityEngine;

public class PassengerController : MonoBehaviour
{
    public GameObject Passenger;
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Plane"))
        {
          Passenger.SetActive(false);
           
        }
    }
}
