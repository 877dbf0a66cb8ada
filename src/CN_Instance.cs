using UnityEngine;

/// <summary>
/// Base of the scene's managers: Instance is the one in the scene.
/// </summary>
public class CN_Instance<T> : MonoBehaviour where T : CN_Instance<T>
{
    static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<T>();
            }
            return instance;
        }
    }
}
