/*
 * Pop-up that shows a passed-in message and destroys itself when okBtn is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class JALRITIA_PopUI : MonoBehaviour
{
    public Button okBtn;

    public Text text;   // 传入文本


    // 打印tag
    private string TAG = "PopUI";
    void Start()
    {
        // The listener is added in Start, so SetText can run before it right after Instantiate.
        gameObject.SetActive(true);
        okBtn.onClick.AddListener(()=>{Close();});
    }

    /// <summary>
    /// 关闭UI
    /// </summary>
    private void Close()
    {
        Destroy(this.gameObject);
    }


    /// <summary>
    /// 从外部传入文本
    /// </summary>
    /// <param name="str"></param>
    public void SetText(string str)
    {
        // Null or empty text destroys the pop-up straight away instead of showing it.
        if(str==null || str=="")
        {
            Debug.LogWarning(TAG+" 传入了空字符串");
            Close();
            return;
        }

        Debug.Log(TAG + " 传入了 " + str);
        text.text = str;

    }

}
