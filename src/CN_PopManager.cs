/*
 * Singleton service that spawns a pop-up prefab under a given canvas and hands it the message
 * text.
 */
using UnityEngine;

public class CN_PopManager: CN_Instance<CN_PopManager>
{
    //===============================参数==========================================

    [Space]
    [Header ("消息弹窗的预制体")]
    public GameObject pfPop;

    string TAG = "PopManager ";

    public void Init(){}


    //===============================服务方法==========================================

    /// <summary>
    /// 传入文本和根canvas，创建一个UI
    /// </summary>
    /// <param name="str"></param>
    /// <param name="canvas"></param>
    public void ShowPop(string str,Canvas canvas = null)
    {
        // The prefab must carry JALRITIA_PopUI, since the text is passed through it; without it
        // the call logs an error and spawns nothing.
        if(pfPop.GetComponent<JALRITIA_PopUI>()==null)
        {
            Debug.LogError(TAG + "Prefabs have no basic scripts");
            return;
        }

        // With no canvas, which is the default, nothing is created.
        if(canvas!=null)
        {
            //实例化图片，并调用脚本传入文本
            Instantiate(pfPop,canvas.transform).GetComponent<JALRITIA_PopUI>().SetText(str);
        }

    }

  
}
