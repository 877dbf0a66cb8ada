using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// On the diver's left and right buttons: while held, pushes player1 along world X, as the
/// Horizontal axis does in DiverController1.
/// </summary>
public class YHButtonLeftRight : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public GameObject player1;
    public bool isLeft;
    private bool pressed;

    public void OnPointerDown(PointerEventData eventData)
    {
        pressed = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        pressed = false;
    }

    void Update()
    {
        if (pressed)
        {
            Vector3 vec = new Vector3(isLeft ? -1f : 1f, 0.0f, 0.0f);
            player1.GetComponent<Rigidbody>().AddForce(vec * player1.GetComponent<DiverController1>().speed);
        }
    }
}
