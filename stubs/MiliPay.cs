// Stand-in for MiliPay, the channel SDK's bridge to its Java side (ads, purchases, the exit dialog,
// promoted images). Nothing is handed on: each call is logged, and a purchase answers unpaid.
using System.Collections.Generic;
using UnityEngine;

public delegate void Callback();

public class MiliPay : MonoBehaviour
{
    public static MiliPay Instance;
    public bool isInit;

    // The SDK's backend settings, set by the host: "0" hides the promoted image; its image URLs.
    public string isShowNT;
    public List<string> ImaUrl = new List<string>();

    // Only a test sets this, to have a purchase answer paid.
    public bool paidInTest;

    void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
        isInit = true;
    }

    public void u3dToJava_msg(string code, Callback succeed, Callback fail)
    {
        Debug.Log("MiliPay msg " + code + (paidInTest ? ": paid" : ": unpaid"));
        if (paidInTest) succeed?.Invoke();
        else fail?.Invoke();
    }

    public void u3dToJava_exit() => Debug.Log("MiliPay exit dialog");
    public void u3dToJava_clickUrl(string id) => Debug.Log("MiliPay clickUrl " + id);
    public void u3dToJava_showUrl(string id) => Debug.Log("MiliPay showUrl " + id);
}
