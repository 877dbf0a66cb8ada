using UnityEngine;
using UnityEngine.UI;

public class JALRITIA_UrlRIma : MonoBehaviour
{
    private RawImage rawImage;

    private int id;
    private void Awake()
    {
        id = 0;
        rawImage =  GetComponent<RawImage>();
        GetComponent<Button>().onClick.AddListener(ImaButtonClick);
        // When isShowNT is "0" the object is deactivated in Awake, so Start never runs and no
        // image is requested.
        if(MiliPay.Instance.isShowNT == "0")
        {
            //后台配置为0时隐藏图片
            gameObject.SetActive(false);
        }
    }

    void Start()
    {
        UpdateIma();
    }

    //图片被点击
    private void ImaButtonClick()
    {
        //传递打印id
        MiliPay.Instance.u3dToJava_clickUrl(id.ToString());

        //更新图片id
        id++;
        // Wraps the index: with 3 URLs it goes 0, 1, 2, 0. An empty ImaUrl list makes the modulo
        // throw.
        id = id % MiliPay.Instance.ImaUrl.Count;

        //重新更新图片
        UpdateIma();
    }

    //更新显示的图片
    public void UpdateIma()
    {
        //传递要显示的第几个图片
        MiliPay.Instance.u3dToJava_showUrl(id.ToString());
        //获取图片
        StartCoroutine(SetImage(MiliPay.Instance.ImaUrl[id]));
    }

    //下载图片协程
    System.Collections.IEnumerator SetImage(string url)
    {
        Debug.Log("传入的URL：" + url);
        WWW www = new WWW(url);
        yield return www;
        // On a download error the previous texture stays on screen; else it is destroyed and
        // replaced. The download is disposed either way.
        if (string.IsNullOrEmpty(www.error))
        {
            Texture2D tex = www.texture;
            Destroy(rawImage.texture);
            rawImage.texture = tex;
        }
        www.Dispose();
    }
}
