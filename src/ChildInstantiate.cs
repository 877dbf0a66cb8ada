/*
 * Activates the children of Parent one at a time, in hierarchy order, waiting InstantiateWait
 * seconds after each activation.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class ChildInstantiate : MonoBehaviour
{
    public Transform Parent;
    public int NoOfChilds;
    public float InstantiateWait;

    void Start()
    {
        // Overwrites the inspector value, so every child present at Start is activated.
        NoOfChilds = Parent.childCount;
        StartCoroutine(ActivateCitizens(NoOfChilds));
    }

    IEnumerator ActivateCitizens(int noOfBikes)
    {
        for (int i = 0; i < noOfBikes; i++)
        {
            Parent.GetChild(i).gameObject.SetActive(true);
            yield return new WaitForSeconds(InstantiateWait);
        }
    }





}
