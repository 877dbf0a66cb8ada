using UnityEngine;

public class Ponit : MonoBehaviour
{
    public bool Assigned;
    // Start is called before the first frame update
    void Start()
    {
        // Resets Assigned on Start, overriding any value set in the inspector.
        Assigned = false;

        
    }

    // Update is called once per frame
    void Update()
    {
    }
}
