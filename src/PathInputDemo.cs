/*
 * Scrubs a splineMove path with the arrow keys instead of letting it play. The tween is started
 * and paused, and Update moves its position by hand while setting the animator's Speed. LateUpdate
 * turns the model while left is held.
 */
using UnityEngine;
using SWS;
using DG.Tweening;

public class PathInputDemo : MonoBehaviour
{
    private splineMove move;
    private Animator animator;
    public float speedMultiplier = 10;
    public float progress;


    void Start()
    {
        animator = GetComponent<Animator>();
        move = GetComponent<splineMove>();

        // Starting then pausing creates move.tween, so Update can read its duration and set
        // fullPosition.
        move.StartMove();
        move.Pause();
        progress = 0;
    }


    void Update()
    {

        float speedMultiplyMod = speedMultiplier / 100;
        float duration = move.tween.Duration(true);

        if (Input.GetKey("right"))
        {
            // Progress grows by deltaTime times speedMultiplier/10, so the default 10 gives one
            // second of tween per real second. It is clamped to the full duration including loops.
            progress += Time.deltaTime * 10 * speedMultiplyMod;
            progress = Mathf.Clamp(progress, 0, duration);
            move.tween.fullPosition = progress;
        }

        if (Input.GetKey("left"))
        {
            progress -= Time.deltaTime * 10 * speedMultiplyMod;
            progress = Mathf.Clamp(progress, 0, duration);
            move.tween.fullPosition = progress;
        }


        if (Input.GetKey("right") || Input.GetKey("left"))
        {
            // At either end of the path the animator gets Speed 0 even while a key is held.
            if (progress != 0 && progress != duration)
            {
                animator.SetFloat("Speed", move.speed);
                return;
            }
        }
        animator.SetFloat("Speed", 0);

    }


    void LateUpdate()
    {
        if (Input.GetKey("left"))
        {
            Vector3 newRotation = transform.localEulerAngles;
            // Runs after Update, so the 180-degree turn is applied on top of that frame's tween
            // position change.
            newRotation.y += 180f;
            transform.localEulerAngles = newRotation;
        }
    }
}
