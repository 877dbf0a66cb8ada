/*
 * Runs a seven-slot daily sign-in panel whose count and last sign-in date persist in PlayerPrefs.
 * Start reads both and hides the panel if today was already signed. It clamps the count to 0–7 and
 * wipes both keys when the week changed or a new day follows a full seven; RefreshView then lights
 * one icon per sign-in. A click on SignBtn records today once per day, then closes the panel after
 * WaitSeconds. Dates compare by year, month and day only, and weeks start on Monday.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class JALRITIA_LoginDayUI : MonoBehaviour
{
    public const String SignNumPrefs = "SignNum";
    public const String SignDataPrefs = "SignData";

    private string TAG = "SevenDayLogon";

    public Button SignBtn;
    public Button CloseBtn;

    private int signNum;
    private DateTime today;
    private DateTime beforeDay;

    [Header("测试开关")]
    [Tooltip("勾选之后会根据以下的两个参数设定签到的状态")]
    public bool IsTest = false;

    [Header("测试-日期")]
    [Tooltip("格式：MM/DD/YYYY")]
    public string TestDay;

    [Header("测试-已经签到次数")]
    [Tooltip("默认为0，不可超过7")]
    [Range(0, 7)]
    public int TestSignNum = -1;

    [Space]
    [Header("点击领取后关闭前等待的时间（s）")]
    public float WaitSeconds;    // 等待间隔，缓冲感

    [Space]
    [Header("签到成功图标-不修改")]
    public GameObject[] signIma;

    void Awake()
    {
        CloseBtn.onClick.AddListener(()=>{Close();});

        SignBtn.onClick.AddListener(()=>{OnSignClick();});

        // Test mode overwrites the saved date and count before Start reads them, so TestDay must
        // parse with DateTime.Parse.
        if(IsTest)
        {
            //设置时间
            PlayerPrefs.SetString(SignDataPrefs, TestDay);
            // 设置签到天数
            PlayerPrefs.SetInt(SignNumPrefs,TestSignNum);
        }

    }

    void Start()
    {

        today = DateTime.Today;

        if (PlayerPrefs.HasKey(SignDataPrefs))
        {
            // With no saved date, beforeDay stays DateTime.MinValue, which never matches today, so
            // the panel shows.
            beforeDay = DateTime.Parse(PlayerPrefs.GetString(SignDataPrefs));
        }

        Debug.Log(TAG +" today is "+ today.ToString()+" And beforeDay is "+ beforeDay.ToString());

        // Deactivating here still lets the rest of Start run, since the method is already
        // executing.
        gameObject.SetActive(!IsOneDay(today,beforeDay));

        if (!PlayerPrefs.HasKey(SignNumPrefs))
        {
            PlayerPrefs.SetInt(SignNumPrefs, 0);
        }

        signNum = PlayerPrefs.GetInt(SignNumPrefs);

        SignIsMax();

        // For example, with the last sign-in on Sunday and today a Monday, the Mondays differ, so
        // the count restarts at 0 even if it is under seven.
        if (NeedClean()|| (!IsOneDay(today,beforeDay)&&  signNum == 7))
        {
            PlayerPrefs.DeleteKey(SignNumPrefs);
            PlayerPrefs.DeleteKey(SignDataPrefs);
            signNum = 0;
        }
        RefreshView();

    }


    private void Close()
    {
        Destroy(this.gameObject);
    }


    /// <summary>
    /// 领取按钮被点击
    /// </summary>
    private void OnSignClick()
    {
        //如果上次领奖的日期和今天的日期不相等
        if (!IsOneDay(beforeDay, today))
        {
            // Only the first click of a day counts, and the date is saved in the same ToString
            // form that Start parses back.
            signNum++;
            beforeDay = today;

            Debug.Log(TAG + " OnSignClick and SignDay " + signNum);
            PlayerPrefs.SetString(SignDataPrefs, today.ToString());
            PlayerPrefs.SetInt(SignNumPrefs, signNum);

            RefreshView();

            //领取奖励
            UserGift();
        }

        // 等待一段时间
        StartCoroutine(HideThis());
    }

    IEnumerator HideThis()
    {
        yield return new WaitForSeconds(WaitSeconds);

        Close();
    }

    private void RefreshView()
    {
        foreach (GameObject item in signIma)
        {
            item.SetActive(false);
        }

        // signIma needs at least seven entries, as signNum can reach 7 after SignIsMax.
        for (int i = 0; i < signNum; i++)
        {
            signIma[i].SetActive(true);
        }

        //今天已经签到过，那么将按钮关闭
        if (IsOneDay(beforeDay, today) && signNum > 0)
        {
            // Disabling the Button component rather than the object keeps the button visible while
            // clicks stop working.
            SignBtn.enabled = false;

        }
        else
        {
            SignBtn.enabled = true;
        }
    }

    /// <summary>
    /// 是否为一日
    /// </summary>
    private bool IsOneDay(DateTime t1, DateTime t2)
    {
        return t1.Year == t2.Year && t1.Month == t2.Month && t1.Day == t2.Day;
    }

    /// <summary>
    /// 获得某日周一的日期
    /// </summary>
    private DateTime GetMonday(DateTime t)
    {
        int weeknow = Convert.ToInt32(t.DayOfWeek);
        // Maps DayOfWeek so that Monday is 0 and Sunday is 6; for example, Sunday goes back 6 days
        // and Wednesday (3) goes back 2.
        weeknow = (weeknow == 0 ? (7 - 1) : (weeknow - 1));
        int daydiff = (-1) * weeknow;
        return t.AddDays(daydiff);
    }

    /// <summary>
    /// 是否今天/昨天不在同一周，在则清空签到数据
    /// 实现自动清空，保证用户每周有7天签到机会
    /// </summary>
    private bool NeedClean()
    {
        DateTime now1 = GetMonday(today);
        DateTime before1 = GetMonday(beforeDay);

        // Comparing only the dates of the two Mondays ignores the time of day.
        return !IsOneDay(now1, before1);
    }

    /// <summary>
    /// 判断领取的时候签到了几次，根据表里的序号提供奖励
    /// </summary>
    private void UserGift()
    {

        switch (signNum)
        {
            case 1:
                break;

            case 2:
                break;

            case 3:
                break;

            case 4:
                break;

            case 5:
                break;

            case 6:
                break;

            case 7:
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// 判断是否需要调整签到天数值
    /// </summary>
    private void SignIsMax()
    {
        
        // Clamps values that come from test settings or old saves and writes the result back at
        // once.
        if (signNum>7)
        {
            signNum = 7;
        } 
        
        if (signNum < 0)
        {
            signNum = 0;
        }

        PlayerPrefs.SetInt(SignNumPrefs, signNum);

    }

}
