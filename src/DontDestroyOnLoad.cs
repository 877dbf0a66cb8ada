/*
 * The flag is static, so the first object with this component survives scene loads and any later
 * one, even a different object, destroys itself.
 */
using UnityEngine;

public class DontDestroyOnLoad : MonoBehaviour
{
    static bool created;
    // Use this for initialization
    void Awake()
    {
        Debug.Log("Dont destroy : " + gameObject.name);

        if (!created)
        {
            DontDestroyOnLoad(this.gameObject);
            created = true;
        }
        else
        {
            Destroy(this.gameObject);
        }
    }

}
