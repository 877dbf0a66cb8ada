/*
 * Each physics step reads the Horizontal and Vertical axes through CF2Input and turns them into
 * forward, backward and lean flags. The button handlers set moveup, movedown, left and right on
 * press and clear them on release. All flags are public but hidden from the Inspector. The only
 * physical effect here is clearing the rigidbody's constraints when up is pressed or released.
 */
using UnityEngine;
using ControlFreak2;

public class HeliTouchController : MonoBehaviour {

    public Rigidbody HelicopterModel;

    private float moveX;
    private float moveY;
    [HideInInspector]
    public bool moveup;
    [HideInInspector]
    public bool movedown;
    [HideInInspector]
    public bool left;
    [HideInInspector]
    public bool right;
    [HideInInspector]
    public bool forward;
    [HideInInspector]
    public bool backward;
    [HideInInspector]
    public bool leanleft;
    [HideInInspector]
    public bool leanright;

    void FixedUpdate()
    {

        moveX = CF2Input.GetAxis("Horizontal");
        moveY = CF2Input.GetAxis("Vertical");

        ObjectMovement(moveX, moveY);

    }

    void ObjectMovement(float horizontal, float vertical)
    {
        // Forward clears both lean flags, but the horizontal checks below run afterwards and can
        // set a lean again in the same call.
        if (vertical > 0 && vertical <= 1)
        {
            forward = true;
            backward = false;
            leanright = false;
            leanleft = false;
        }
        if (vertical < 0 && vertical >= -1)
        {
            backward = true;
            forward = false;
        }
        // A lean needs more than half deflection of the stick. Between -0.5 and 0.5 the lean flags
        // keep their previous values unless the reset below clears them.
        if (horizontal > 0.5f && horizontal <= 1)
        {
            leanright = true;
            leanleft = false;
        }
        if (horizontal < -0.5f && horizontal >= -1)
        {
            leanleft = true;
            leanright = false;
        }
        // An exact zero on either axis clears all four flags, so vertical 0.8 with horizontal 0
        // gives no forward. Movement flags stay on only while both axes are nonzero.
        if (vertical == 0 || horizontal == 0)
        {
            forward = false;
            backward = false;
            leanright = false;
            leanleft = false;

        }
    }

    public void UpPressed()
    {
        moveup = true;
        // None unfreezes every position and rotation axis. Release also sets None, so the
        // constraints stay cleared.
        HelicopterModel.constraints = RigidbodyConstraints.None;

    }
    public void UpPressedUp()
    {
        moveup = false;
        HelicopterModel.constraints = RigidbodyConstraints.None;
    }

    public void DownPressed()
    {
        movedown = true;

    }
    public void DownPressedUp()
    {
        movedown = false;
    }


    public void RightPressed()
    {
        right = true;
    }
    public void RightPressedUp()
    {
        right = false;
    }

    public void LeftPressed()
    {
        left = true;
    }
    public void LeftPressedUp()
    {
        left = false;
    }

}
