// Stand-in for bl_MiniMapItem, a minimap marker from Unity's asset store.
using UnityEngine;

public class bl_MiniMapItem : MonoBehaviour
{
    // Takes the marker off the map: the component goes away at the end of the frame.
    public void DestroyItem(bool immediate) => Destroy(this);
}
