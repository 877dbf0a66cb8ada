/*
 * Drives a notice panel that shows a random notice, then a different one, then a gift or purchase
 * view whose buttons call MiliPay with code "90". The state in flag decides both what UpdateHUD
 * shows and what OnClickBtn does. IsGift and IsHuaWei jump to the two purchase views from outside.
 * OnGetButtonClick, handed to MiliPay as a callback, runs callSucceedBack; the close button runs
 * callFailBack, and both then destroy the panel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class JALRITIA_NoticeUI : MonoBehaviour
{
    [Header("以下基本不动")]
    public Text NoticeText;

    public Text JiFeiText;
    public Text hwJiFeiText;

    public Button ClickBtn;
    public Button CloseBtn;
    public Button WBtn;
    public Image GiftIma;

    [Header("以下为需要导入资源")]
    [Header("公告显示的文本(随机)")]
    public string[] NoticeStr;

    [Header("按钮的图片-0下一页-1领取-2购买")]
    public Sprite[] ClickBtnIma;

    public NoticeType type;

    public Callback callSucceedBack;

    public Callback callFailBack;

    private NoticeState flag = NoticeState.NoticeInit;

    private int iBeforeNoticeText;
    private int iNoticeText;

    // 打印tag
    private string TAG = "NoticeUI";

    private void Awake()
    {
        gameObject.SetActive(true);
        ClickBtn.onClick.AddListener(OnClickBtn);
        CloseBtn.onClick.AddListener(OnCloseBtnClick);
        // WBtn sends the same request as ClickBtn does in the purchase states, with
        // OnGetButtonClick and Close as the two callbacks.
        WBtn.onClick.AddListener(() => MiliPay.Instance.u3dToJava_msg("90", OnGetButtonClick, Close));
        flag = NoticeState.NoticeInit;
        hwJiFeiText.gameObject.SetActive(false);
        // Calling UpdateHUD in Awake fills in the first notice before any state change from
        // outside.
        UpdateHUD();
    }

    private void Start() { }

    public void IsGift()
    {
        flag = NoticeState.Gift;
        UpdateHUD();
    }

    public void IsHuaWei()
    {
        flag = NoticeState.HW;
        UpdateHUD();
    }

    public void SetCallBack(Callback succeedBack, Callback failBack)
    {
        callSucceedBack = succeedBack;
        // A null failBack keeps the previous fail callback, while succeedBack is always replaced,
        // even by null.
        if (failBack != null)
        {
            callFailBack = failBack;
        }
    }

    private void UpdateHUD()
    {
        switch (flag)
        {
            case NoticeState.NoticeInit:
                iBeforeNoticeText = UnityEngine.Random.Range(0, NoticeStr.Length);
                NoticeText.text = NoticeStr[iBeforeNoticeText];
                ClickBtn.image.sprite = ClickBtnIma[0];
                SetGift(false);
                break;

            case NoticeState.NoticeEnd:
                // Rerolls until the index differs from the first notice shown, since
                // iBeforeNoticeText is set only in NoticeInit; with a single string the check is
                // skipped and the loop runs once.
                do
                {
                    //这个随机算法，保证了下一句与上一句不同
                    iNoticeText = UnityEngine.Random.Range(0, NoticeStr.Length);
                } while (iNoticeText == iBeforeNoticeText && NoticeStr.Length > 1);
                NoticeText.text = NoticeStr[iNoticeText];
                ClickBtn.image.sprite = ClickBtnIma[0];
                SetGift(false);
                break;

            case NoticeState.Gift:
                ClickBtn.image.sprite = ClickBtnIma[1];
                SetGift(true);
                break;

            case NoticeState.HW:
                ClickBtn.image.sprite = ClickBtnIma[2];
                SetGift(true);
                // SetGift has just shown JiFeiText, so it is hidden again here in favour of
                // hwJiFeiText, and WBtn is left visible but not clickable.
                JiFeiText.gameObject.SetActive(false);
                hwJiFeiText.gameObject.SetActive(true);
                WBtn.interactable = false;
                break;

            default:
                Debug.LogWarning(TAG + " flag 出错，请检查代码 " + flag);
                break;
        }
    }

    /// <summary>
    /// ClickBtn 被点击时
    /// </summary>
    private void OnClickBtn()
    {
        switch (flag)
        {
            case NoticeState.NoticeInit:
            case NoticeState.NoticeEnd:
                // flag++ steps to the next NoticeState value, so the enum's declared order sets
                // which view follows.
                flag++;
                break;

            case NoticeState.Gift:
            case NoticeState.HW:
                MiliPay.Instance.u3dToJava_msg("90", OnGetButtonClick, Close);
                break;

            default:
                Debug.LogWarning(TAG + " flag 出错，请检查代码 " + flag);
                break;
        }

        UpdateHUD();
    }

    /// <summary>
    /// 购买成功回调执行
    /// </summary>
    private void OnGetButtonClick()
    {
        //调用传入的购买成功回调
        if (callSucceedBack != null)
        {
            callSucceedBack();
        }
        Close();
    }

    private void OnCloseBtnClick()
    {
        //调用传入的退出回调
        if (callFailBack != null)
        {
            callFailBack();
        }
        Close();
    }

    private void Close()
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// 用于设置是否是礼包模式
    /// </summary>
    /// <param name="show"></param>
    private void SetGift(bool show)
    {
        // The notice text and the purchase controls are mutually exclusive: passing true hides the
        // notice and shows the rest.
        NoticeText.gameObject.SetActive(!show);
        CloseBtn.gameObject.SetActive(show);
        WBtn.gameObject.SetActive(show);
        GiftIma.gameObject.SetActive(show);
        JiFeiText.gameObject.SetActive(show);
    }
}
