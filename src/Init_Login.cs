/*
 * Shows and hides six login-screen panels with NGUITools.SetActive. Each panel has a Set method
 * that takes the visible flag, plus Open and Close wrappers that pass true or false. Other
 * screens, such as the quick-login and entry scripts, find this component on the "32_Login" object
 * and call these wrappers to switch panels. Panels are toggled one at a time: opening one does not
 * close any other.
 */
using UnityEngine;

// 32登陆页面
public class Init_Login : MonoBehaviour
{
    /// <summary>
    /// Each panel field is touched only by its own Set method below, so one panel's state never
    /// depends on another's.
    /// </summary>
    public GameObject Join_YesPrefab;
    public GameObject Join_NoPrefab;
    public GameObject FindPrefab;
    public GameObject LoginPrefab;
    public GameObject RegionPrefab;
    public GameObject RquickPrefab;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    //欢迎回来
    public void SetJoin_YesPrefab(bool isShow)
    {
        // SetActive switches the panel object and its children on or off together.
        NGUITools.SetActive(Join_YesPrefab, isShow);
    }

    public void OpenJoin_YesPrefab()
    {
        SetJoin_YesPrefab(true);
    }

    public void CloseJoin_YesPrefab()
    {
        SetJoin_YesPrefab(false);
    }

    //登陆
    public void SetJoin_NoPrefab(bool isShow)
    {
        NGUITools.SetActive(Join_NoPrefab, isShow);
    }

    public void OpenJoin_NoPrefab()
    {
        SetJoin_NoPrefab(true);
    }

    public void CloseJoin_NoPrefab()
    {
        SetJoin_NoPrefab(false);
    }

    //查找账号
    public void SetFindPrefab(bool isShow)
    {
        NGUITools.SetActive(FindPrefab, isShow);
    }

    public void OpenFindPrefab()
    {
        SetFindPrefab(true);
    }

    public void CloseFindPrefab()
    {
        SetFindPrefab(false);
    }

    //账号登录页面
    public void SetLoginPrefab(bool isShow)
    {
        NGUITools.SetActive(LoginPrefab, isShow);
    }

    public void OpenLoginPrefab()
    {
        SetLoginPrefab(true);
    }

    public void CloseLoginPrefab()
    {
        SetLoginPrefab(false);
    }

    //地区页面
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

    //快速登录页面
    public void SetRquickPrefab(bool isShow)
    {
        NGUITools.SetActive(RquickPrefab, isShow);
    }

    public void OpenRquickPrefab()
    {
        SetRquickPrefab(true);
    }

    public void CloseRquickPrefab()
    {
        SetRquickPrefab(false);
    }
}
