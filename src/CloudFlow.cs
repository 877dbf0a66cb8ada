/*
 * Scrolls this renderer's main texture sideways at m_SpeedU per second; at 0.1 the offset reaches
 * 1 after ten seconds.
 */
using UnityEngine;

public class CloudFlow : MonoBehaviour
{
    public float m_SpeedU = 0.1f;

    void Update()
    {
        float offsetU = Time.time * m_SpeedU;
        if (GetComponent<Renderer>())
        {
            GetComponent<Renderer>().material.mainTextureOffset = new Vector2(offsetU, 0);
        }
    }
}
