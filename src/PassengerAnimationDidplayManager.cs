using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hides the plane and passenger pack at start. After AnimationStartTime seconds it turns the main
/// camera off and the passenger pack on. After WaitTimeInSeconds more it reverses this and
/// re-enables the camera and plane.
/// </summary>
public class PassengerAnimationDidplayManager : MonoBehaviour
{
    public GameObject MainCamera;
    public GameObject Plane;
    public GameObject PassengerPack;

    public int WaitTimeInSeconds;

    public int AnimationStartTime;

    // Start is called before the first frame update
    void Start()
    {
        // The coroutine's first step only waits, so the objects are still hidden before the first
        // swap.
        StartCoroutine(PassengerDisplay());
        PassengerPack.SetActive(false);

        Plane.SetActive(false);
    }

    IEnumerator PassengerDisplay()
    {
        yield return new WaitForSeconds(AnimationStartTime);
        
        MainCamera.SetActive(false);
        Plane.SetActive(false);
        PassengerPack.SetActive(true);

        yield return new WaitForSeconds(WaitTimeInSeconds);

        PassengerPack.SetActive(false);
        MainCamera.SetActive(true);
        Plane.SetActive(true);
    }
}
