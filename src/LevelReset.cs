/*
 * On any pointer click on this object, reloads by name the scene at index 0 of the currently
 * loaded scenes.
 */
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

using UnityEngine;

public class LevelReset : MonoBehaviour ,IPointerClickHandler{
    public void OnPointerClick(PointerEventData data)
    {
        
        SceneManager.LoadScene(SceneManager.GetSceneAt(0).name);
        
    }
    
    void Update () {
	
}
}
