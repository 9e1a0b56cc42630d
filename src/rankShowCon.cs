/*
 * Controls the two-tab ranking window: tab 1 shows the level ranking and tab 2 the power ranking.
 * Choosing a tab sets CQGameVariable.rankConType, which RankViewportCon and the row cells read. It
 * then either uses the cached list in CQGameVariable or sends team.getRank and waits for
 * batchDelBreak. SendCommand stores the tab that asked in parent_name, so the reply knows which
 * toggles and own-rank text to show.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;

//排行榜
public class rankShowCon : MonoBehaviour {
    public Button closeButton;
    public Toggle toggle_1, toggle_2;
    public List<GameObject> toggleGameList, ViewportList;
    public Image title, img_4;
    public Text des, mydes;
    public GameObject btnbg;
    /// <summary>
    /// Reopening always starts on the level tab. Listeners are attached in Start, which Unity runs
    /// after the first OnEnable, so on the first open these isOn changes reach no handler.
    /// </summary>
    void OnEnable() {
        CQGameVariable.rankConType = 1;
        setToggleValue(false, false);
        if (CQGameVariable.TeamLevelRkDataList != null)
        {
            setToggleValue(true, false);
        }
        else
        {
            SendCommand("levelView");
        }
        Setimg_4Value(true);
    }
    // Use this for initialization
    void Start() {
        toggle_1.onValueChanged.AddListener(toggleButton);
        toggle_2.onValueChanged.AddListener(toggleButton_2);
        closeButton.onClick.AddListener(closeButtonOnClick);
    }

    void closeButtonOnClick()
    {
        BriraTroHelper.instance.PlaySound(1);
        if (this.gameObject != null)
        {
            this.gameObject.SetActive(false);
        }
    }

    public void toggleButton(bool arg0)
    {
        if (arg0)
        {
            BriraTroHelper.instance.PlaySound(2);
            CQGameVariable.rankConType = 1;
            if (CQGameVariable.TeamLevelRkDataList != null)
            {
                setToggleValue(true, false);
                GetRanks(CQGameVariable.TeamLevelRkDataList);
            }
            else
            {
                SendCommand("levelView");
                OpenBtnbg();
            }
            // Refreshes viewport 0 right away, even while a request is pending, and
            // RankViewportCon reuses its stored count.
            ViewportList[0].GetComponent<RankViewportCon>().initData();
            Setimg_4Value(true);
        }
    }
    public void toggleButton_2(bool arg0)
    {
        if (arg0)
        {
            BriraTroHelper.instance.PlaySound(2);
            CQGameVariable.rankConType = 2;
            if (CQGameVariable.TeamGuildRkDataList != null)
            {
                setToggleValue(false, true);
                GetRanks(CQGameVariable.TeamGuildRkDataList);
            }
            else
            {
                SendCommand("fightView");
                OpenBtnbg();
            }
            ViewportList[1].GetComponent<RankViewportCon>().initData();
            Setimg_4Value(false);
        }
    }

    /// <summary>
    /// Keeps the selected toggle disabled so it cannot be clicked off, while the other one stays
    /// enabled; the toggleGameList entries follow the same flags.
    /// </summary>
    void setToggleValue(bool boolOn_1, bool boolOn_2) {
        toggle_1.isOn = boolOn_1;
        toggle_2.isOn = boolOn_2;
        toggle_1.enabled = !boolOn_1;
        toggle_2.enabled = !boolOn_2;
        setToogleGame(boolOn_1, boolOn_2);
    }

    public void setToogleGame(bool boolOn_1, bool boolOn_2) {
        toggleGameList[0].SetActive(boolOn_1);
        toggleGameList[1].SetActive(boolOn_2);
    }

    /// <summary>
    /// Name of the tab that made the last request. A later SendCommand overwrites it, so the reply
    /// is matched to the most recent request.
    /// </summary>
    private string parent_name = "";

    public void SendCommand(string parent_names)
    {
        parent_name = parent_names;
        // A request is sent only while the matching list is still null; rankType 0 is level and 1
        // is power.
        if (parent_name == "levelView")
        {
            if (CQGameVariable.TeamLevelRkDataList == null)
            {
                sendGetLevelRank(0);
            }
        }
        else if (parent_name == "fightView")
        {
            if (CQGameVariable.TeamGuildRkDataList == null)
            {
                sendGetLevelRank(1);
            }
        }
        else
        {
            WW.Log.error("No ？？");
        }
    }
    //请求信息
    public void sendGetLevelRank(int rankType)
    {
        JsonCommand jc = new JsonCommand("team.getRank");
        jc.appendParam("rankType", rankType);
        GameAuxiliary.sendDataWait(jc, batchDelBreak);
    }
    public bool batchDelBreak(ReceiveData data)
    {
        if (data.isSuccess())
        {
            if (parent_name == "levelView")
            {
                setToggleValue(true, false);
                // The own rank is computed from the list held in CQGameVariable at the time of the
                // reply.
                GetRanks(CQGameVariable.TeamLevelRkDataList);
                CloseBtnbg();
            }
            else if (parent_name == "fightView")
            {
                setToggleValue(false, true);
                GetRanks(CQGameVariable.TeamGuildRkDataList);
                CloseBtnbg();
            }
        }
        return data.isSuccess();
    }

    //标题图标
    private void Setimg_4Value(bool istrue) {
        // true selects the level-tab art and text and false the power-tab art; SetNativeSize then
        // sizes both images to their new sprites.
        if (istrue)
        {
            img_4.sprite = UtilPic.setUGUISprite("Texture/ui/pictureUI/smallTitle/smallTitle_30");
            title.sprite = UtilPic.setUGUISprite("Texture/ui/pictureUI/bigTitle/bigTitle_33");
            des.text = "根据玩家" + GameColor.getQualityColorsUGUIStringLable(WW.colorType.Green, "等级")+ "排行";
        }
        else {
            img_4.sprite = UtilPic.setUGUISprite("Texture/ui/pictureUI/smallTitle/smallTitle_41");
            title.sprite = UtilPic.setUGUISprite("Texture/ui/pictureUI/bigTitle/bigTitle_34");
            des.text = "根据玩家" + GameColor.getQualityColorsUGUIStringLable(WW.colorType.Green, "战力") + "排行";
        }
        title.SetNativeSize();
        img_4.SetNativeSize();
    }
    //我的排名
    public void SetMydes(string value) {
        string tempStr = "";
        // An empty value means not ranked, and the not-ranked text is shown instead.
        if (value != "")
        {
            tempStr = GameColor.getQualityColorsUGUIStringLable(WW.colorType.Green, value);
        }
        else
        {
            tempStr = GameColor.getQualityColorsUGUIStringLable(WW.colorType.Green, "未上榜");
        }
        mydes.text = "我的排名  " + tempStr;
    }
    //获取自身排名
    public int GetRank(List<TeamLevelRkData> list) {
        // Scans the list in order for the player's role id and returns the one-based position; for
        // example, a match at list[4] returns 5. A null list or no match returns -1.
        if (list != null)
        {
            for (int i = 0; i < list.Count;i++)
            {
                if (list[i].RoleId == CQGameVariable._cqRoleBase.id)
                {
                    return i + 1;
                }
            }
        }
        return -1;
    }

    public void GetRanks(List<TeamLevelRkData> list) {
        int temp = GetRank(list);
        string value = "";
        // A result of -1 leaves value empty, which SetMydes shows as not ranked.
        if (temp != -1)
        {
            value = "第" + temp + "名";
        }
        SetMydes(value);
    }

    //加载条
    public void OpenBtnbg() {
        // The overlay and the loadingCon flag are switched together, here and in CloseBtnbg.
        btnbg.gameObject.SetActive(true);
        loadingCon.Instance.setBool(true);
    }

    public void CloseBtnbg() {
        btnbg.gameObject.SetActive(false);
        loadingCon.Instance.setBool(false);
    }
}
