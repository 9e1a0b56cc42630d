/*
 * Runs a two-tab add-friend panel in which the recently and nearby toggles choose the active page.
 * Either tab refills the shared CQGameVariable.needPlayerDataScrllList and then calls on_res on
 * that page's controller. The recently tab copies entries straight from
 * CQGameVariable.privateDataList. The nearby tab first sends a role.nearbyPlayerData request and
 * fills the list from CQGameVariable.needPlayerData only in the success callback. sendAddFriends
 * posts team.addFriends; on success it rebuilds any friendCon in the scene and closes this panel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using WW;

/// <summary>
/// 添加好友
/// </summary>
public class addFriendCon : MonoBehaviour
{
    /// <summary>
    /// 最近的按钮
    /// </summary>
    public Toggle recently;

    /// <summary>
    /// 附近按钮
    /// </summary>
    public Toggle nearby;

    /// <summary>
    /// 最近的界面
    /// </summary>
    public GameObject recentyGame;

    public GameObject nearbyGame;

    public Button closeButton;

    /// <summary>
    /// Listeners are attached before setToggleValue runs. If recently starts off in the scene,
    /// turning it on here also fires recentlyInit, which plays the click sound and refreshes the
    /// recently page.
    /// </summary>
    private void Awake()
    {
        recently.onValueChanged.AddListener(recentlyInit);
        nearby.onValueChanged.AddListener(nearbyInit);
        closeButton.onClick.AddListener(closeButtonInit);
        setToggleValue(true, false);
    }

    /// <summary>
    /// Each time the panel is shown again, it refreshes whichever tab is on. The nearby tab sends a
    /// fresh server request each time.
    /// </summary>
    private void OnEnable()
    {
        if (recently.isOn)
        {
            setrecentyInit();
        }
        else if (nearby.isOn)
        {
            setNeedPalyer();
        }
    }

    private void recentlyInit(bool arg0)
    {
        if (arg0)
        {
            BriraTroHelper.instance.PlaySound(2);
            setToggleValue(true, false);
            setrecentyInit();
        }
    }

    private void nearbyInit(bool arg0)
    {
        if (arg0)
        {
            BriraTroHelper.instance.PlaySound(2);
            setToggleValue(false, true);
            setNeedPalyer();
        }
    }

    /// <summary>
    /// The toggle that is on is disabled, so the active tab can't be clicked off and only the other
    /// tab can switch pages. Setting isOn here re-enters the listeners, but they act only on a true
    /// value, so the false side is ignored.
    /// </summary>
    private void setToggleValue(bool boolOn_1, bool boolOn_2)
    {
        recently.isOn = boolOn_1;
        nearby.isOn = boolOn_2;
        recently.enabled = !boolOn_1;
        nearby.enabled = !boolOn_2;
        recentyGame.SetActive(boolOn_1);
        nearbyGame.SetActive(boolOn_2);
    }

    /// <summary>
    /// 最近好友响应
    /// </summary>
    public void setrecentyInit()
    {
        // The shared list is refilled only if it already exists. The page controller is told to
        // refresh either way and reads whatever the list holds.
        if (CQGameVariable.needPlayerDataScrllList != null)
        {
            CQGameVariable.needPlayerDataScrllList.Clear();
            foreach (privatePlayerData aa in CQGameVariable.privateDataList.Values)
            {
                CQGameVariable.needPlayerDataScrllList.Add(aa);
            }
        }
      
        RENNOTIA.addFriendRecentyCon cc = recentyGame.GetComponent<RENNOTIA.addFriendRecentyCon>();
        cc.on_res();
    }

    public void needPlayerInit()
    {
        if(CQGameVariable.needPlayerDataScrllList != null)
        {
            CQGameVariable.needPlayerDataScrllList.Clear();
            foreach (privatePlayerData aa in CQGameVariable.needPlayerData.Values)
            {
                CQGameVariable.needPlayerDataScrllList.Add(aa);
            }
        }
       
        RENNOTIA.addFriendNearbyCon cc = nearbyGame.GetComponent<RENNOTIA.addFriendNearbyCon>();
        cc.on_res();
    }

    public void closeButtonInit()
    {
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        if (this.gameObject != null)
        {
            this.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// An empty id from getFunJinRole means no request is sent, and the nearby page keeps its
    /// previous contents.
    /// </summary>
    public void setNeedPalyer()
    {
        string needPlayerid = BriraTroHelper.getFunJinRole();
        Log.log("附近的人"+ needPlayerid);
        if (needPlayerid != "")
        {
            JsonCommand jc = new JsonCommand("role.nearbyPlayerData");
            jc.appendParam("nearbyId", needPlayerid);
            GameAuxiliary.sendDataWait(jc, roleChatBrake);
        }
    }

    /// <summary>
    /// 获取附近的人的回调
    /// </summary>
    public bool roleChatBrake(ReceiveData data)
    {
        // needPlayerInit runs only on success, and the same success flag is returned to
        // sendDataWait.
        if (data.isSuccess())
        {
            Log.log("附近的人");
            needPlayerInit();
        }
        return data.isSuccess();
    }

    public void sendAddFriends(int id)
    {
        JsonCommand jc = new JsonCommand("team.addFriends");
        jc.appendParam("id", id);
        GameAuxiliary.sendDataWait(jc, sendAddFriendsBreak);
    }

    /// <summary>
    /// 发送添加好友的回调
    /// </summary>
    public bool sendAddFriendsBreak(ReceiveData data)
    {
        // On success, the friend list is rebuilt through create if a friendCon exists, and the
        // panel closes with the usual click sound.
        if (data.isSuccess())
        {
            friendCon cc = UnityEngine.Object.FindObjectOfType<friendCon>();
            if(cc != null)
            {
                cc.create();
            }
            closeButtonInit();
        }
        return data.isSuccess();
    }
}
