/*
 * Loads a named scene in the background and shows its progress on a slider. The scene activates
 * only once a per-frame counter reaches 100 and MiliPay reports that it is initialised. Start
 * launches the coroutine, and Update polls the AsyncOperation that the coroutine stores.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class JALRITIA_LoadGame : MonoBehaviour
{
    [Header("以下控件不变")]
    [Tooltip("进度条")]
    public Slider slider;

    [Header("以下必填参数")]
    [Tooltip("需要加载的场景")]
    public string NeedLoadSceneName;

    private AsyncOperation async_operation;
    private int curProgressValue = 0;

    private string TAG = "JALRITIA_LoadGame: ";

    void Start ()
	{
        // An empty name only logs an error, so async_operation stays null and Update does nothing.
        if (NeedLoadSceneName == null || NeedLoadSceneName == "")
        {
            Debug.LogError("需要加载场景名为空");
            return;
        }

        StartCoroutine(LoadScene(NeedLoadSceneName));
    }

    // 开始异步加载场景
    IEnumerator LoadScene(string scene_name)
    {
        Debug.Log(TAG + scene_name);

        async_operation = SceneManager.LoadSceneAsync(scene_name);
        // 在过渡动画播放完进行显示
        async_operation.allowSceneActivation = false;
        yield return async_operation;
    }

    void Update()
    {
        if (async_operation == null)
        {
            return;
        }
        int toProgressValue = 0;
        // With activation held back, progress stops at 0.9, so that point counts as 100; for
        // example, 0.45 shows as 45.
        if (async_operation.progress < 0.9f)
        {
            toProgressValue = (int)(async_operation.progress * 100);
        }
        else
        {
            toProgressValue = 100;
        }
        // curProgressValue rises by one per frame, so activation waits at least 100 frames. The
        // slider, expected to range 0 to 100, shows toProgressValue directly.
        if (curProgressValue < toProgressValue)
        {
            curProgressValue++;
        }
        if (slider != null)
        {
            slider.value = toProgressValue;
        }
        // Both conditions must hold, so until MiliPay.Instance.isInit is true the scene stays
        // loaded but inactive.
        if (curProgressValue == 100 && MiliPay.Instance.isInit)
        {
            async_operation.allowSceneActivation = true;
        }
    }
}
