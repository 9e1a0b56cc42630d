/*
 * Bridges Unity and the Android activity. Button handlers call named Java methods on the current
 * UnityPlayer activity, and the public methods that take strings receive results sent back from
 * the Java side. The static Instance is set in Start, so code reading it before the first frame
 * finds it null or pointing at an earlier component. Payment parameters are packed into one
 * '|'-joined string before crossing to Java, and the payment result code becomes a log line and an
 * on-screen tip. The JSON helpers read keys from LitJson objects and fall back to an empty string
 * or zero when a key is absent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using LitJson;
using UnityEngine.UI;
public class huidiaoaaCon : MonoBehaviour
{
    /// <summary>
    /// Holds the last instance whose Start has run; each later Start overwrites it.
    /// </summary>
    public static huidiaoaaCon Instance;

    void Start()
    {
        Instance = this;
    }
    /// <summary>
    /// Coroutine that fetches a fixed token-refresh URL and logs the errcode field of the JSON
    /// reply when that field is present.
    /// </summary>
    IEnumerator IGetData()
    {
        UnityWebRequest www = UnityWebRequest.Get("https://api.weixin.qq.com/sns/oauth2/refresh_token?appid=APPID&grant_type=refresh_token&refresh_token=REFRESH_TOKEN");
        yield return www.SendWebRequest();
        // A transport or HTTP error ends the coroutine quietly, with no retry and no log.
        if (www.error != null)
        {
            yield break;
        }

        string str_1 = www.downloadHandler.text;
        JsonData data_1 = null;
        // A parse failure leaves data_1 null, and hasNode turns null into false, so the errcode
        // check below is skipped instead of throwing.
        try
        {
            data_1 = JsonMapper.ToObject(str_1);
        }
        catch
        {
            Debug.Log("解析json错误");
        }
        if (hasNode(data_1, "errcode"))
        {
            Debug.Log(getInt(data_1, "errcode"));
        } 
    }
    public void textButtonInit()
    {
        // Each call looks up the current activity again through UnityPlayer.currentActivity and
        // invokes a parameterless Java method by name.
        AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
        activity.Call("loginAccredit");
    }
    //微信分享
    public void textButtonInit_2()
    {
        AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
        activity.Call("fengxiang");

    }
    public void textButtonInit_3()
    {
        AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
        activity.Call("tupian");
    }
    public void textButtonInit_4()
    {
        AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
        activity.Call("lianjie");

    }
    //分享回掉
    public void wxFengXaingChengGong(string str)
    {
        // int.Parse throws FormatException if the Java side sends text that is not a whole number.
        int isStr = int.Parse(str);
    }
    public void andHuidao(string aaa)
    {
    }
    /// <summary>
    /// 获取付款参数接口信息
    /// 安卓调用 unity
    /// </summary>
    /// <param name="payString_1">商户号</param>
    /// <param name="payString_2">预支付交易会话ID</param>
    /// <param name="payString_3">随机字符串</param>
    /// <param name="payString_4">时间戳</param>
    /// <param name="payString_5">签名</param>
    public void payButtonInit(string payString_1,string payString_2,string payString_3,string payString_4,string payString_5)
    {
        string[] payString= { payString_1, payString_2, payString_3, payString_4, payString_5 };
        string payDataa = "";
        // Example: the inputs "A", "B", "C", "D", "E" become "A|B|C|D|E", and the Java side
        // receives this as one string.
        payDataa = payString_1 + "|" + payString_2 + "|" + payString_3 + "|" + payString_4 + "|" + payString_5;
        // Only the first four fields are logged; the signature in payString_5 is sent but never
        // written to the log.
        WW.Log.error("商户号" + payString[0]);
        WW.Log.error("预支付交易会话ID" + payString[1]);
        WW.Log.error("随机字符串" + payString[2]);
        WW.Log.error("时间戳" + payString[3]);
        AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
        activity.Call("paymentParameter", payDataa);
    }
    /// <summary>
    /// 是否支付成功
    /// 安卓回调 unity
    /// </summary>
    public void isPaySucceed(string payCount)//0支付成功    -1    支付失败   -2    支付取消
    {
        // Codes other than 0, -1 and -2 fall through with no tip and no log, and non-numeric text
        // makes int.Parse throw before any branch runs.
        int payInt = int.Parse(payCount);
        if (payInt == 0)
        {
            WW.Log.error("支付成功");
            WW.UGUIUtilTips.showTips("支付成功", true);
        }
        else if (payInt == -1)
        {
            WW.Log.error("支付失败");
            WW.UGUIUtilTips.showTips("支付失败", true);
        }
        else if (payInt == -2)
        {
            WW.Log.error("支付取消");
            WW.UGUIUtilTips.showTips("支付取消", true);
        }
    }

    public void isPaycAlll(string payString_1)
    {
        WW.Log.error("返回数据=====" + payString_1);
        //如果成功就 应该是success  失败就是fail  通信失败会抛出异常  这些都是单独描述信息的，所以不做回调处理
    }
    public void payDiaoyongString(string str)
    {
    }
    /// <summary>
    /// 获取string信息
    /// </summary>
    public string getStr(JsonData data, string dataCol)
    {
        if (hasNode(data, dataCol))
        {
            // The cast assumes the node holds a JSON string. Replace turns the two-character
            // sequence backslash-n into a real newline, so "a\\nb" comes out as two lines.
            string tempStr = ((string)data[dataCol]).Replace("\\n", "\n");
            return tempStr;
        }
        return "";
    }
    /// <summary>
    /// 获取int信息
    /// </summary>
    public int getInt(JsonData data, string dataCol)
    {
        if (hasNode(data, dataCol))
        {
            // The explicit cast requires an int node; a string or double stored under this key
            // throws InvalidCastException.
            return (int)data[dataCol];
        }
        return 0;
    }
    /// <summary>
    /// 该节点是否包含了dataCol的信息
    /// </summary>
    /// <param name="data">数据</param>
    /// <param name="dataCol">键</param>
    public bool hasNode(JsonData data, string dataCol)
    {
        if (data == null) return false;
        try
        {
            // This treats the node as an object. For a non-object node, such as an array, the cast
            // or Contains throws, and the catch below turns that into false.
            return ((IDictionary)data).Contains(dataCol);
        }
        catch { }
        return false;
    }
}
