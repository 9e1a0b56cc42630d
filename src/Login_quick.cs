/*
 * Drives the phone quick-login panel. Labels are filled from translation ids, each input field has
 * a clear button that is shown while typing and hidden on enable, and Back closes the panel
 * through the Init_Login component found on the "32_Login" object in Start.
 */
using UnityEngine;

public class Login_quick : MonoBehaviour
{
    static int sdkappid = 0;
    static string appkey = "YOUR_APP_KEY";

    public UILabel title_name;
    public UILabel shuru_haoma;
    public UIInput shuru_number_input;
    public UILabel shuruyanzhen;
    public UIInput shuruyanzhen_input;
    public UILabel getyanzhen;
    public UILabel quickButton_name;

    bool isGet = false;

    private Init_Login init_login;
    /// <summary>
    /// Static, so the last number stored by GetOk is shared by every instance and outlives this
    /// panel.
    /// </summary>
    private static string phoneNumber1;

    public GameObject Close_iphone;
    public GameObject Close_yanzhen;

    /// <summary>
    /// Runs on each enable, so both clear buttons start hidden every time the panel is reopened.
    /// </summary>
    void OnEnable()
    {
        CloseClose_yanzhen();
        CloseClose_iphone();
    }

    // Use this for initialization
    void Start()
    {
        Init(1);

        // BackButton depends on this lookup; without an object named "32_Login", Find returns null
        // and this line throws.
        init_login = GameObject.Find("32_Login").GetComponent<Init_Login>();
    }

    /// <summary>
    /// 1 sets every label and gives the code label its blue color; 2 and 3 restore only the phone
    /// or code hint text after that field is cleared; any other value changes nothing.
    /// </summary>
    void Init(int num) {
        if (num == 1)
        {
            title_name.text = GameTranslation.getTranslationStr(800002);
            shuru_haoma.text = GameTranslation.getTranslationStr(800003);
            shuruyanzhen.text = GameTranslation.getTranslationStr(800004);
            getyanzhen.text = GameTranslation.getTranslationStr(800005);
            quickButton_name.text = GameTranslation.getTranslationStr(800006);
            shuruyanzhen.color = GameColor.getColor(colorType.Blue);
        }
        else if (num == 2)
        {
            shuru_haoma.text = GameTranslation.getTranslationStr(800003);
        }
        else if (num == 3)
        {
            shuruyanzhen.text = GameTranslation.getTranslationStr(800004);
        }
    }

    //地区
    public void RegionButton()
    {
    }

    //获取验证码
    public void GetOk()
    {
        // An empty field stores nothing and leaves isGet unchanged.
        if (shuru_number_input.value != "")
        {
            isGet = true;
            phoneNumber1 = shuru_number_input.value;
        }
    }


    //返回
    public void BackButton()
    {
        init_login.CloseRquickPrefab();
    }

    public void Close_iphone_button()
    {
        Init(2);
        shuru_number_input.value = "";
        CloseClose_iphone();
    }

    public void Close_yanzhen_button()
    {
        Init(3);
        shuruyanzhen_input.value = "";
        CloseClose_yanzhen();
    }

    public void Inputnumber()
    {
        OpenClose_iphone();
    }

    public void inputyanzheng()
    {
        OpenClose_yanzhen();
    }


    public void SetCloseButton_iphone(bool isShow)
    {
        NGUITools.SetActive(Close_iphone, isShow);
    }

    public void OpenClose_iphone()
    {
        SetCloseButton_iphone(true);
    }

    public void CloseClose_iphone()
    {
        SetCloseButton_iphone(false);
    }

    public void SetClose_yanzhen(bool isShow)
    {
        NGUITools.SetActive(Close_yanzhen, isShow);
    }

    public void OpenClose_yanzhen()
    {
        SetClose_yanzhen(true);
    }

    public void CloseClose_yanzhen()
    {
        SetClose_yanzhen(false);
    }
}
