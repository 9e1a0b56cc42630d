/*
 * Entry panel of the login screen. Init fills the three button labels from translation ids, the
 * phone and account buttons open the quick-login and account panels through Init_Login, and two
 * local panels are toggled directly.
 */
using UnityEngine;

public class Logion_Join : MonoBehaviour
{
    public UILabel tourist_logion;
    public UILabel phone_logion;
    public UILabel account_region;
    private Init_Login init_login;

    public GameObject RegionPrefab;
    public GameObject JoinPrefab;

    private void OnEnable()
    {
        // OnEnable runs before Start and again on each re-enable, so init_login is found before
        // any button can be pressed.
        init_login = GameObject.Find("32_Login").GetComponent<Init_Login>();
    }

    void OnDisable()
    {
    }

    // Use this for initialization
    void Start()
    {
        Init();
    }

    void Init()
    {
        tourist_logion.text = GameTranslation.getTranslationStr(800007);
        phone_logion.text = GameTranslation.getTranslationStr(800012);
        account_region.text = GameTranslation.getTranslationStr(800008);
    }

    //快速进入游戏
    public void Tourist_Button()
    {
        Log.error("游客进入");
    }

    //快速开始
    public void Phone_Button()
    {
        init_login.OpenRquickPrefab();
    }

    //打开账号界面按钮
    public void Account_Button()
    {
        init_login.OpenLoginPrefab();
    }

    /// <summary>
    /// Toggles this panel's own RegionPrefab, which is separate from the Init_Login field of the
    /// same name.
    /// </summary>
    public void SetRegionPrefab(bool isShow)
    {
        NGUITools.SetActive(RegionPrefab, isShow);
    }

    public void OpenRegionPrefab()
    {
        SetRegionPrefab(true);
    }

    public void CloseRegionPrefab()
    {
        SetRegionPrefab(false);
    }

    public void SetJoinPrefab(bool isShow)
    {
        NGUITools.SetActive(JoinPrefab, isShow);
    }

    public void OpenJoinPrefab()
    {
        SetJoinPrefab(true);
    }

    public void CloseJoinPrefab()
    {
        SetJoinPrefab(false);
    }
}
