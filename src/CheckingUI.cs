using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CheckingUI : MonoBehaviour
{
    public GameObject start;

    public GameObject load;

    public GameObject Levels;
    
    public Slider loadingBar;

    public Image loading;

    // Start is called before the first frame update
    void Start()
    {
        // The coroutine only waits 5 seconds and then ends, so nothing runs after it.
        StartCoroutine( loadmenu());

    }
    private void FixedUpdate()
    {
        // Adds 0.01 per physics step, so at the default 0.02 s timestep the bar fills in about 2
        // seconds.
        loading.fillAmount += 0.01f;
        // Exact equality works because Image clamps fillAmount to 0..1, so it settles at exactly 1
        // once full. Then the component turns itself off until Loading is called again.
        if (loading.fillAmount == 1)
        {
            load.SetActive(false);
            Levels.SetActive(true);
            this.enabled = false;
        }
    }
   
    public void Loading()
    {
        start.SetActive(false);
        load.SetActive(true);
        loading.fillAmount = 0;
        this.enabled = true;
    }

    public void menu()
    {
        Levels.SetActive(false);
        start.SetActive(true);
    }

    IEnumerator loadmenu()
    {

        yield return new WaitForSeconds(5f);
        
    }



}
