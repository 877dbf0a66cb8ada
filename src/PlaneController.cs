using UnityEngine;
using UnityEngine.UI;
using ControlFreak2;

public class PlaneController : MonoBehaviour
{

    public Slider slider;
    public Rigidbody rb;
    public float speed = 10f;
    private Transform trans;
    // Use this for initialization
    void Start()
    {
        trans = transform;
    }

    // Update is called once per frame
    void Update()
    {
        // Pitches from the vertical axis and rolls against the horizontal axis. The step is per
        // frame, not scaled by deltaTime.
        transform.Rotate(CF2Input.GetAxis("Vertical"), 0, -CF2Input.GetAxis("Horizontal"));
        // Force points along the plane's heading, scaled by speed and the slider value. A slider at
        // 0 gives no force.
        rb.AddForce(transform.forward * speed * slider.value);
    }
}
