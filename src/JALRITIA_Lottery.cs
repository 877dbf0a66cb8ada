/*
 * Runs a draw panel: a click on LotteryBtn flickers random item sprites for ChangeAllTime seconds,
 * slowing in steps, then shows HintUI with a randomly picked item id. HintBtn claims the item and
 * closes the panel. isBegin blocks new draws and closing while the flicker runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class JALRITIA_Lottery : MonoBehaviour
{
    [Header("以下为控件")]
    [Tooltip("抽奖的按钮")]
    public Button LotteryBtn;

    [Tooltip("物品的图片")]
    public Image ItemIma;

    [Tooltip("物品的描述")]
    public Text ExplainText;

    [Tooltip("关闭界面的按钮")]
    public Button BackBtn;

    [Tooltip("提示领取UI")]
    public GameObject HintUI;

    [Tooltip("提示领取Btn")]
    public Button HintBtn;

    [Tooltip("提示领取Text")]
    public Text HintText;

    [Header("以下为需要添加的资源")]

    [Tooltip("物品的闪图")]
    public Sprite[] ItemSprite;

    [Tooltip("物品的描述")]
    [Multiline]
    public string ExplainStr;

    [Tooltip("获得物品的提示")]
    [Multiline]
    public string HintStr;

    [Header("以下为设定")]
    [Tooltip("图片闪动的时间")]
    public float ChangeAllTime;

    [Tooltip("图片闪动的三个频率(1/3,3/5)")]
    public float[] showItem = { 0.05f,0.1f,0.3f };

    private bool isBegin;

    private float nowTime;

    private int GetItemId;

    private string TAG = "JALRITIA_Lottery: ";
    // Use this for initialization
    void Start ()
    {
        LotteryBtn.onClick.AddListener(() => BeginLotteryBtnClick());
        
        BackBtn.onClick.AddListener(() => Close());

        // Claiming also destroys the panel.
        HintBtn.onClick.AddListener(() => { GetItem(); Close(); });

        HintUI.SetActive(false);
        ExplainText.text = ExplainStr;

    }

    IEnumerator ShowItem()
    {
        Debug.Log(TAG + " ShowItem Begin " + ChangeAllTime);
        //开始随机，到达设定时间结束
        do
        {
            int choose = 0;

            //随机物品的图片
            ItemIma.sprite =  ItemSprite[UnityEngine.Random.Range(0, ItemSprite.Length)];
            //随机取出资源

            if (nowTime> ChangeAllTime/3)
            {
                choose = 1;
            }

            if (nowTime > ChangeAllTime / 5 * 3)
            {
                choose = 2;
            }

            //按当前频率进行刷新
            yield return new WaitForSeconds(showItem[choose]);
            // nowTime adds the planned wait rather than real elapsed time, and the loop ends on
            // the first step that reaches ChangeAllTime, so it may overshoot by one wait.
            nowTime += showItem[choose];
        } while (nowTime < ChangeAllTime);

        // Clearing isBegin lets Close and a new draw work again.
        isBegin = false;

        //选择出来的随机数，上面有文本提示，并且领取的按钮被开启
        GetItemId = UnityEngine.Random.Range(0, ItemSprite.Length);

        HintUI.SetActive(true);
        HintText.text = HintStr + " " + GetItemId;

    }

    /// <summary>
    /// 转盘被点击
    /// </summary>
    private void BeginLotteryBtnClick()
    {
        // A click while a draw flickers is ignored; each draw starts its time from 0.
        if (isBegin)
        {
            return;
        }
        Debug.LogError(TAG + "这里需要调用支付");
        isBegin = true;
        nowTime = 0;

        //开始闪烁
        StartCoroutine(ShowItem());
    }

    /// <summary>
    /// 领取
    /// </summary>
    private void GetItem()
    {
        Debug.Log(TAG + " 获得物品ID："+ GetItemId);
        Debug.LogError(TAG + "这里需要给物品");
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    private void Close()
    {
        if (isBegin)
        {
            return;
        }
        Debug.Log(TAG +" Close");
        Destroy(gameObject);
    }
}
