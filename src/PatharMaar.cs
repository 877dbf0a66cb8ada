/*
 * Pushes its rigidbody down with an impulse of size force at start and again every rendered frame,
 * so the total push grows with frame rate.
 */
using UnityEngine;


public class PatharMaar : MonoBehaviour
{
    Rigidbody rb;

    public float force;

    void Start()
    {
        rb = GetComponent<Rigidbody>();
        rb.AddForce(0, -force, 0, ForceMode.Impulse);
    }

    // Update is called once per frame

    void Update()
    {
        rb.AddForce(0, -force, 0, ForceMode.Impulse);
    }

}
