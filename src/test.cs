/*
 * Test panel with four buttons. Each button calls a different parameterless method on the Android
 * current activity, after writing a status into zhantai. andHuidao, a public method taking one
 * string, sets the status to a success message when it is invoked.
 */
using UnityEngine;
using UnityEngine.UI;

public class test : MonoBehaviour
{
    public Text zhantai;
    public Button textButton;
    public Button textButton_2;
    public Button textButton_3;
    public Button textButton_4;
    // Start is called before the first frame update
    void Start()
    {
        // All four buttons must be assigned; a missing one throws here, and the listeners after it
        // are not added.
        textButton.onClick.AddListener(textButtonInit);
        textButton_2.onClick.AddListener(textButtonInit_2);
        textButton_3.onClick.AddListener(textButtonInit_3);
        textButton_4.onClick.AddListener(textButtonInit_4);
    }

    public void textButtonInit()
    {
        AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
        // The status is written before the Java call, so it stays visible even if the call throws.
        zhantai.text = "发起调用";
        activity.Call("shader");

    }
    public void textButtonInit_2()
    {
        AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
        zhantai.text = "发起调用";
        activity.Call("fengxiang");

    }
    public void textButtonInit_3()
    {
        AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
        zhantai.text = "发起调用";
        activity.Call("tupian");
    }
    public void textButtonInit_4()
    {
        AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
        zhantai.text = "发起调用";
        activity.Call("lianjie");

    }
    public void andHuidao(string aaa)
    {
        // The string argument is ignored; only the fact that the call arrived is shown.
        zhantai.text = "调用成功";
    }


}
