/*
 * Drives a rigidbody player from the Horizontal and Vertical axes and counts the rings it passes
 * through. Touching a balloon ends the game, and the player is destroyed half a second later.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class DiverController1 : MonoBehaviour {

    public Button left_b;
    public Button right_b;
    public Text RingCounter;
    private Rigidbody rb;
    public int RingCount;
    public float speed;
    public GameObject AUDIOLISTENER;

	void Start () {

        rb = GetComponent<Rigidbody>();
        SetRingCount();
        AUDIOLISTENER.SetActive(false);

        // Both on-screen buttons get this object as player1, so their YHButtonLeftRight components
        // hold a reference to this player.
        left_b.GetComponent<YHButtonLeftRight>().player1 = gameObject;
        right_b.GetComponent<YHButtonLeftRight>().player1 = gameObject;
    }

    

    // Update is called once per frame
    void Update ()
        {

            float moveHorizontal = Input.GetAxis("Horizontal");
            float moveVertical = Input.GetAxis("Vertical");

            Vector3 vec = new Vector3(moveHorizontal, 0.0f, moveVertical);
            // Force is added in Update rather than FixedUpdate, so the total push per second grows
            // with frame rate.
            rb.AddForce(vec * speed);

        }
    void OnTriggerEnter(Collider other)

    {
        if (other.CompareTag("Ring"))
        {
            RingCount++;
            print("Rings=" + RingCount);
            SetRingCount();
        }
        if (other.CompareTag("Balloon"))
        {
            GameManager.instance.GameOver();
            StartCoroutine(RemoveMe());
        }
    }

    void SetRingCount()
        {
            RingCounter.text = RingCount.ToString();
        }

    /// <summary>
    /// AUDIOLISTENER is switched on here, half a second before this player object is destroyed.
    /// </summary>
    IEnumerator RemoveMe()
    {
        AUDIOLISTENER.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        Destroy(gameObject);

    }


}
