// Stand-in for the Unity engine, namespace UnityEngine.UI: the UI components that the scripts use.
// Nothing is drawn; the host reads their state.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        float fill = 1;
        public float fillAmount { get => fill; set => fill = Mathf.Clamp(value, 0, 1); }
    }

    public class RawImage : Behaviour
    {
        public Texture2D texture;
    }

    public class Slider : Behaviour
    {
        public float minValue, maxValue = 1;
        float current;
        public float value { get => current; set => current = Mathf.Clamp(value, minValue, maxValue); }
    }

    public class Scrollbar : Behaviour
    {
        float current;
        public float value { get => current; set => current = Mathf.Clamp(value, 0, 1); }
    }

    public class Button : Behaviour, IPointerClickHandler
    {
        public UnityEvent onClick = new UnityEvent();
        public bool interactable = true;
        public Image image => GetComponent<Image>();

        public void OnPointerClick(PointerEventData eventData)
        {
            if (isActiveAndEnabled && interactable) onClick.Invoke();
        }
    }
}
