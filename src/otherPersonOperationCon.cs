/*
 * Action panel for another player. init fills the job icon and HP/MP bars for the chosen id, and
 * the buttons send friend, team or trade requests for that id. Every action hides the panel first,
 * then sends a JsonCommand through GameAuxiliary.sendDataWait with a callback that returns whether
 * the reply succeeded. The target id is kept in playerIDCount, which init must set before any
 * button is used.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

public class otherPersonOperationCon : MonoBehaviour
{
    public Text nameText;
    public Image headIcon;
    public Text levelNum;
    /// <summary>
    /// Target player id set by init; the friend and team actions treat 0 as no target.
    /// </summary>
    private int playerIDCount;
    public Button addFriendsButton;
    public Button requestButton;
    public Button getTeamButton;
    public Button closeButton;
    public Image hpImage;
    public Image maImage;
    public Text hpNumText;
    public Text mpNumText;
    // Use this for initialization
    void Awake()
    {
        // Each button is optional and only assigned ones get listeners; examineCloseInit is not
        // wired here.
        if (addFriendsButton != null)
        {
            addFriendsButton.onClick.AddListener(addFirendButtonInit);
        }
        if (requestButton != null)
        {
            requestButton.onClick.AddListener(requestButtonInit);
        }
        if (getTeamButton != null)
        {
            getTeamButton.onClick.AddListener(getTeam);
        }
        if (closeButton != null)
        {
            closeButton.onClick.AddListener(closeAll);
        }
    }


    public void init(int playerId)
    {
        playerIDCount = playerId;
        // init reads the target from CQGameVariable.playerDic, so the id must already be present
        // there; the icon path ends with the player's job.
        headIcon.sprite = UtilPic.setUGUISprite("Texture/ui/pictureUI/smallTitle/" + CQGameVariable.playerDic[playerId].GetComponent<OtherPlayer>().job);
        // Bar fill is the current value divided by the maximum, and the text below shows the same
        // pair as current/max.
        hpImage.fillAmount = CQGameVariable.playerDic[playerId].GetComponent<OtherPlayer>()._cqPropertyBase.dicPro[CQPropertyEnum.currentHP] / CQGameVariable.playerDic[playerId].GetComponent<OtherPlayer>()._cqPropertyBase.dicPro[CQPropertyEnum.HP];
        maImage.fillAmount = CQGameVariable.playerDic[playerId].GetComponent<OtherPlayer>()._cqPropertyBase.dicPro[CQPropertyEnum.currentMP] / CQGameVariable.playerDic[playerId].GetComponent<OtherPlayer>()._cqPropertyBase.dicPro[CQPropertyEnum.MP];
        hpNumText.text = CQGameVariable.playerDic[playerId].GetComponent<OtherPlayer>()._cqPropertyBase.dicPro[CQPropertyEnum.currentHP].ToString() + "/" + CQGameVariable.playerDic[playerId].GetComponent<OtherPlayer>()._cqPropertyBase.dicPro[CQPropertyEnum.HP].ToString();
        mpNumText.text = CQGameVariable.playerDic[playerId].GetComponent<OtherPlayer>()._cqPropertyBase.dicPro[CQPropertyEnum.currentMP].ToString() + "/" + CQGameVariable.playerDic[playerId].GetComponent<OtherPlayer>()._cqPropertyBase.dicPro[CQPropertyEnum.MP].ToString();
    }

    //请求交易
    public void requestButtonInit()
    {
        closeAll();
        Log.log("请求交易");
        // Trade is offered only within 20 world units of the local player. A target no longer in
        // playerDic counts as out of range.
        if (CQGameVariable.playerDic.ContainsKey(playerIDCount) && Vector3.Distance(CQGameVariable._cqplayer.transform.position,CQGameVariable.playerDic[playerIDCount].transform.position)<20)
        {
            // A request goes out only when no trade is pending or the last one has ended; in any
            // other state the click does nothing beyond closing the panel.
            if (CQGameVariable.myDealStateType == dealStateType.dealNo||CQGameVariable.myDealStateType==dealStateType.dealEnd)
            {
                sendFindTrade(playerIDCount);
            }
        }
        else
        {
            UGUIUtilTips.showTips("超出交易范围");
        }
    }

    public void addFirendButtonInit()
    {
        closeAll();
        if (playerIDCount != 0)
        {
            sendAddFriends(playerIDCount);
        }
    }

    public void getTeam()
    {
        closeAll();
        if (playerIDCount != 0)
        {
            invitaTeam(playerIDCount);
        }
    }

    public void closeAll()
    {
        if (gameObject != null)
        {
            Log.log("关闭界面");
            gameObject.SetActive(false);
        }
    }

    public void examineCloseInit()
    {
        closeAll();
        // Cancels only while a request is outstanding, using the id that sendFindTrade stored in
        // beingDealId.
        if (CQGameVariable.myDealStateType == dealStateType.dealRequest)//取消交易
        {
            JsonCommand jc = new JsonCommand("role.cancelTrade");
            jc.appendParam("otherId", CQGameVariable.beingDealId);
            GameAuxiliary.sendDataWait(jc, sendFindTradeBread_2);
        }
    }
    public bool sendFindTradeBread_2(ReceiveData data)
    {
        // These reply handlers do no work of their own; they only return the success flag to
        // sendDataWait.
        data.isSuccess();
        return data.isSuccess();
    }

    public void sendAddFriends(int id)
    {
        JsonCommand jc = new JsonCommand("team.addFriends");
        jc.appendParam("id", id);
        GameAuxiliary.sendDataWait(jc, sendAddFriendsBreak);
    }

    public bool sendAddFriendsBreak(ReceiveData data)
    {
        data.isSuccess();
        return data.isSuccess();
    }

    //暂时邀请组队
    public void invitaTeam(int id)
    {
        JsonCommand jc = new JsonCommand("team.invitaTeam");
        jc.appendParam("invitaRoleId", id);
        GameAuxiliary.sendDataWait(jc, invitaTeam_BlackCall);
    }
    bool invitaTeam_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            // Success only writes a log entry; nothing in the UI changes.
            Log.error("收到毁掉 ");
            return true;
        }
        return false;
    }


    //请求交易
    public void sendFindTrade(int otherId)
    {
        JsonCommand jc = new JsonCommand("role.findTrade");
        jc.appendParam("otherId", otherId);
        // Recorded before sending so examineCloseInit can cancel this request by the same id.
        CQGameVariable.beingDealId = otherId;
        GameAuxiliary.sendDataWait(jc, sendFindTradeBread);
    }
    public bool sendFindTradeBread(ReceiveData data)
    {
        data.isSuccess();
        return data.isSuccess();
    }
}
