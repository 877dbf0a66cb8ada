/*
 * On Start, shows usePanel and hides notusePanel, whatever their state was in the scene.
 */
using UnityEngine;

public class ControllerSwitching : MonoBehaviour
{
    public GameObject usePanel;
    public GameObject notusePanel;

    // Use this for initialization
    void Start()
    {
        usePanel.SetActive(true);
        notusePanel.SetActive(false);
    }
}
