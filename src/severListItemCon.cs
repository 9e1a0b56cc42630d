/*
 * Represents one row of the server list. init stores the ServerData, picks a status icon and shows
 * the name. Clicking the row either selects the server through LoginCon_1.selecLt_2 or shows a
 * not-open tip.
 */
using UnityEngine;
using UnityEngine.UI;

public class severListItemCon : MonoBehaviour
{

    public Image startTypeImage;
    public Text nameStr;
    public Button chooseSever;

    private int sverCount;
    private ServerData myServerData;
    void Awake()
    {
        chooseSever.onClick.AddListener(clsoeSeverInit);
    }

    #region--------2019-04-15 声明初始化方法--------------
    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="itData"></param>
    public void init(severItemData itData)
    {
    }
    #endregion

    #region--------2019-04-15 修改的方法--------------
    public void init(ServerData ServerData, int count, string _nameStr)
    {
        myServerData = ServerData;
        // Status 0, 1 and 2 each map to their own icon; any other value keeps the current sprite,
        // which SetNativeSize then sizes.
        if (ServerData.Status == 0)
        {
            startTypeImage.sprite = WW.UtilPic.setUGUISprite("Texture/ui/login/log_17");
        }
        else if (ServerData.Status == 1)
        {
            startTypeImage.sprite = WW.UtilPic.setUGUISprite("Texture/ui/login/log_15");
        }
        else if (ServerData.Status == 2)
        {
            startTypeImage.sprite = WW.UtilPic.setUGUISprite("Texture/ui/login/log_16");
        }

        startTypeImage.SetNativeSize();
        sverCount = count;
        nameStr.text = _nameStr;
    }

    public void clsoeSeverInit()
    {
        // Status 1 and 2 are selectable and any other status shows the tip; if no LoginCon_1 is
        // found, the click does nothing.
        if (myServerData.Status == 1 || myServerData.Status == 2)
        {
            LoginCon_1 logCon = FindObjectOfType<LoginCon_1>();
            if (logCon != null)
            {
                logCon.selecLt_2(sverCount);
            }
            return;
        }
        else
        {
            WW.UGUIUtilTips.showTips("该服务器暂未开放,请选择其他服务器", true);
            return;
        }
    }
    #endregion
}
