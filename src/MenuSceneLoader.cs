using UnityEngine.SceneManagement;
using UnityEngine;

/// <summary>
/// Instantiates the menu UI prefab if it has not been instantiated yet
/// </summary>
public class MenuSceneLoader : MonoBehaviour
{
    //the menu UI prefab
    public GameObject menuUI;

    //ref to the instantiated menu UI
    private GameObject m_Go;

    private void Awake()
    {

        // m_Go belongs to this component instance, so each new loader instantiates its own copy of
        // the menu.
        if (m_Go == null)
        {
            m_Go = Instantiate(menuUI);
        }
        
    }
}
