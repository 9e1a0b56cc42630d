/*
 * Drives the panels shown for another player. setIconGameBool fills the head icon and HP/MP bars
 * from CQGameVariable.playerDic and stores the id in playerIDCount, which the examine, trade and
 * friend actions then read. A long tap opens the examine panel, where the trade request button
 * appears only within 20 units of the local player. Trade requests go out only when no trade is
 * active or the last one has ended, and they record the partner in CQGameVariable.beingDealId;
 * closing examine during dealRequest sends a cancel to that id. A successful friend request closes
 * both panels.
 */
using HedgehogTeam.EasyTouch;
using LitJson;
using WW;
using UnityEngine;
using UnityEngine.UI;

public class otherPersonIconCon : MonoBehaviour
{
    public Button personIconCloseButton;
    public Button examineCloseButton;
    public GameObject  personIconGame;

    public QuickLongTap _quickLongTap;
    public Text  nameText;
    public Image headIcon;
    public Text levelNum;
    public Image hpImage;
    public Image maImage;
    public Text hpNumText;
    public Text mpNumText;

    public GameObject examine;
    public Button requestButton;

    public int playerIDCount;
    public Button addFriendsButton;

    /// <summary>
    /// Every listener added here is removed in OnDisable, so repeated enable and disable cycles
    /// never stack duplicate handlers.
    /// </summary>
    private void OnEnable()
    {
        Log.log("点击其他玩家");
        personIconCloseButton.onClick.AddListener(personIconCloseInit);
        examineCloseButton.onClick.AddListener(examineCloseInit);
        _quickLongTap.onLongTap.AddListener(changan);
        requestButton.onClick.AddListener(requestButtonInit);
        addFriendsButton.onClick.AddListener(addFirendButtonInit);
    }

    private void OnDisable()
    {
        personIconCloseButton.onClick.RemoveListener(personIconCloseInit);
        examineCloseButton.onClick.RemoveListener(examineCloseInit);
        _quickLongTap.onLongTap.RemoveListener(changan);
        requestButton.onClick.RemoveListener(requestButtonInit);
        addFriendsButton.onClick.RemoveListener(addFirendButtonInit);
    }

    /// <summary>
    /// Long-tap handler registered in OnEnable; it only opens the examine panel for the player
    /// stored in playerIDCount.
    /// </summary>
    public void changan(Gesture go)
    {
        Log.log("长按显示玩家信息");

        setExamineBool(true);
    }

    /// <summary>
    /// The id is stored even when hiding. playerDic must contain it in either case, because the
    /// final log reads the entry unconditionally.
    /// </summary>
    public void setIconGameBool(bool isShow,int playerId)
    {
        personIconGame.SetActive(isShow);
        Log.log("玩家的id"+ playerId);
        if (isShow)
        {
            headIcon.sprite = UtilPic.setUGUISprite("Texture/ui/mainUI/head_" + CQGameVariable.playerDic[playerId].GetComponent<OtherPlayer>().job);

            // Each bar fill is the current value divided by the maximum, read from the other
            // player's property dictionary.
            hpImage.fillAmount = CQGameVariable.playerDic[playerId].GetComponent<OtherPlayer>()._cqPropertyBase.dicPro[CQPropertyEnum.currentHP] / CQGameVariable.playerDic[playerId].GetComponent<OtherPlayer>()._cqPropertyBase.dicPro[CQPropertyEnum.HP];

            maImage.fillAmount = CQGameVariable.playerDic[playerId].GetComponent<OtherPlayer>()._cqPropertyBase.dicPro[CQPropertyEnum.currentMP] / CQGameVariable.playerDic[playerId].GetComponent<OtherPlayer>()._cqPropertyBase.dicPro[CQPropertyEnum.MP];

            // The labels show the same pair as text, in the form current/max.
            hpNumText.text = CQGameVariable.playerDic[playerId].GetComponent<OtherPlayer>()._cqPropertyBase.dicPro[CQPropertyEnum.currentHP].ToString() + "/" + CQGameVariable.playerDic[playerId].GetComponent<OtherPlayer>()._cqPropertyBase.dicPro[CQPropertyEnum.HP].ToString();
            mpNumText.text = CQGameVariable.playerDic[playerId].GetComponent<OtherPlayer>()._cqPropertyBase.dicPro[CQPropertyEnum.currentMP].ToString() + "/" + CQGameVariable.playerDic[playerId].GetComponent<OtherPlayer>()._cqPropertyBase.dicPro[CQPropertyEnum.MP].ToString();

        }
        playerIDCount = playerId;

        Log.log("玩家的信息"+ CQGameVariable.playerDic[playerId].GetComponent<OtherPlayer>().roleName);
    }



    /// <summary>
    /// The distance is checked only when opening. The request button is shown if the local player
    /// is closer than 20 units to the stored player, so playerIDCount must be present in playerDic.
    /// </summary>
    public void setExamineBool(bool isShow)
    {
        examine.SetActive(isShow);
        if (isShow)
        {
            if (Vector3.Distance(CQGameVariable._cqplayer.transform.position, CQGameVariable.playerDic[playerIDCount].transform.position) < 20)
            {
                requestButton.gameObject.SetActive(true);
            }
            else
            {
                requestButton.gameObject.SetActive(false);
            }
        }

    }

    public void onChangAn(Gesture go)
    {
        Log.log("长按显示玩家信息");
    }

    /// <summary>
    /// Hides both panels. Passing false skips the distance check, so this works even when the
    /// stored player has left playerDic.
    /// </summary>
    public void closeAll()
    {
        personIconGame.SetActive(false);
        setExamineBool(false);
    }

    public void personIconCloseInit()
    {
        personIconGame.SetActive(false);
    }
    /// <summary>
    /// Presence and range are checked again at click time, since the player may have left or moved
    /// after the panel opened. A missing or distant player gets the out-of-range tip.
    /// </summary>
    public void requestButtonInit()
    {
        Log.log("请求交易");

        if (CQGameVariable.playerDic.ContainsKey(playerIDCount) && Vector3.Distance(CQGameVariable._cqplayer.transform.position, CQGameVariable.playerDic[playerIDCount].transform.position) < 20)
        {
            // In range but with a trade in any other state, the click does nothing.
            if (CQGameVariable.myDealStateType == dealStateType.dealNo || CQGameVariable.myDealStateType == dealStateType.dealEnd)
            {
                
                sendFindTrade(playerIDCount);
            }


        }
        else
        {
            UGUIUtilTips.showTips("超出交易范围", true);
        }
    }

    public void addFirendButtonInit()
    {
        // An id of 0 is treated as no player selected.
        if (playerIDCount != 0)
        {
            sendAddFriends(playerIDCount);
        }
    }


    /// <summary>
    /// beingDealId is set before sending, so a later cancel in examineCloseInit targets this
    /// partner.
    /// </summary>
    public void sendFindTrade(int otherId)
    {
        var item = new JsonCommand("role.findTrade");
        item.appendParam("otherId", otherId);
        CQGameVariable.beingDealId = otherId;
        GameAuxiliary.sendDataWait(item, sendFindTradeBread);
    }
    /// <summary>
    /// Reply callback for sendDataWait; it only reports whether the server accepted the request.
    /// </summary>
    public bool sendFindTradeBread(ReceiveData data)
    {
        return data.isSuccess();
    }

    /// <summary>
    /// The cancel uses the stored beingDealId, not playerIDCount, so it reaches the partner from
    /// the last request.
    /// </summary>
    public void examineCloseInit()
    {
        closeAll();
        if (CQGameVariable.myDealStateType == dealStateType.dealRequest)
        {
            var item = new JsonCommand("role.cancelTrade");
            item.appendParam("otherId", CQGameVariable.beingDealId);
            GameAuxiliary.sendDataWait(item, sendFindTradeBread_2);
        }
    }

    public bool sendFindTradeBread_2(ReceiveData data)
    {
        return data.isSuccess();
    }

    public void sendAddFriends(int id)
    {
        JsonCommand item = new JsonCommand("team.addFriends");
        item.appendParam("id", id);
        GameAuxiliary.sendDataWait(item, sendAddFriendsBreak);
    }

    /// <summary>
    /// On success both panels close; the same success flag is returned to sendDataWait.
    /// </summary>
    public bool sendAddFriendsBreak(ReceiveData data)
    {
        if (data.isSuccess())
        {
            closeAll();
        }
        return data.isSuccess();
    }
}
