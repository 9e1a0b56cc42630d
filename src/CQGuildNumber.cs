/*
 * Drives the guild member panel. Enabling it requests the member list from the server. The success
 * callback writes the online count and then calls Init, which fills rows under chengyuanParent
 * from CQGameVariable.myCQGuildData. It reuses child rows, hides the surplus and instantiates
 * chengyuanguild prefabs for any shortfall. The auto-accept toggle is seeded from AutoAgree before
 * its listener is attached, and each later change is sent with guild.autoAgree. Leaving goes
 * through the confirmation object tuiliObj, whose child buttons either close it or call exitGuild.
 */
using System;
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using WW;

public class CQGuildNumber : MonoSingleton<CQGuildNumber>
{
    public Button tuoliBut;
    public Toggle zidongTongyi;
    public Text zaixianNum;
    public Text xuanyan;
    public GameObject chengyuanParent;
    public GameObject chaKanchengYuan;
    /// <summary>
    /// Auto-accept flag in the 1/0 form the server uses: 1 when the toggle is on, 0 when off. Only
    /// OnToggleClick writes it.
    /// </summary>
    private int zidongjieshou;
    public GameObject applyObj;

    public GameObject chengyuan;
    public GameObject tuiliObj;
    /// <summary>
    /// Scratch reference to the row prefab being created inside Init's loops.
    /// </summary>
    private GameObject tempChengyuan;

    public void Start()
    {
        tuoliBut.onClick.AddListener(TuoLiBUT);
        // The toggle is set before onValueChanged gets its listener, so seeding it from saved data
        // does not call OnToggleClick and resend guild.autoAgree.
        if (CQGameVariable.myCQGuildData.AutoAgree == 1)
        {
            zidongTongyi.isOn = true;
        }
        else
        {
            zidongTongyi.isOn = false;
        }
        zidongTongyi.onValueChanged.AddListener((bool value) => { OnToggleClick(value); });
        Log.error("进来");
        // Child indices are fixed by the prefab: child 3 dismisses the leave confirmation, and
        // child 2 confirms it and calls exitGuild.
        tuiliObj.transform.GetChild(3).GetComponent<Button>().onClick.AddListener(() =>
        {
            BriraTroHelper.instance.PlaySound(1);
            tuiliObj.SetActive(false);
        });
        tuiliObj.transform.GetChild(2).GetComponent<Button>().onClick.AddListener(() =>
        {
            BriraTroHelper.instance.PlaySound(1);
            exitGuild();
        });
    }

    public void OnEnable()
    {
        // Hides the leave confirmation on every reopen so it does not reappear from an earlier
        // visit, then requests a fresh member list.
        tuiliObj.SetActive(false);
        if (this.gameObject.activeSelf == true)
        {
            getGuildMumbers();
        }
    }

    public void OnToggleClick(bool value)
    {
        BriraTroHelper.instance.PlaySound(1);
        // Converts the toggle state to 1 or 0 before autoAgree reads the field.
        zidongjieshou = value == true ? 1 : 0;
        autoAgree();

        Debug.Log("toggle change " + (value == true ? "On" : "Off") + zidongjieshou);
    }

    public void applyListBUT()
    {
        applyObj.SetActive(true);
    }

    public void ZhaoMuBUT()
    {
        inviteJoin();
    }

    public void TuoLiBUT() 
    {
        BriraTroHelper.instance.PlaySound(1);
        tuiliObj.SetActive(true);
    }

    /// <summary>
    /// Pairs rows with members by index. With 5 rows and 3 members, rows 0-2 are filled and rows
    /// 3-4 are hidden. With 2 rows and 5 members, rows 0-1 are refilled and three new prefabs are
    /// created for members 2-4.
    /// </summary>
    public void Init()
    {

        // Reveals the second button on the CQGuild panel when the player's own position string
        // equals this literal.
        if (CQGameVariable.getSelfGuildRolePos() == "会长")
        {
            MonoSingleton<CQGuild>.Instance.But2.gameObject.SetActive(true);
        }

        if (CQGameVariable.myCQGuildData != null)
        {
            xuanyan.text = CQGameVariable.myCQGuildData.Guild_XuanYan;
            // Enough rows already exist: one row is filled per member and the rest are hidden, so
            // rows from a larger earlier list do not stay visible.
            if (chengyuanParent.transform.childCount >= CQGameVariable.myCQGuildData.cqguildRoleList.Count)
            {
                int index = 0;
                for (int i = 0; i < CQGameVariable.myCQGuildData.cqguildRoleList.Count; i++)
                {
                    chengyuanParent.transform.GetChild(index).gameObject.SetActive(true);
                    chengyuanParent.transform.GetChild(index).GetComponent<chengyuanguild>().Init(CQGameVariable.myCQGuildData.cqguildRoleList[i]);
                    index++;
                }
                for (int i = CQGameVariable.myCQGuildData.cqguildRoleList.Count; i < chengyuanParent.transform.childCount; i++)
                {
                    chengyuanParent.transform.GetChild(i).gameObject.SetActive(false);
                }
            }
            else
            {
                // No rows yet, so one prefab is created per member. SetParent with one argument
                // keeps the world transform, which is why localScale is reset to one afterwards.
                if (chengyuanParent.transform.childCount == 0)
                {
                    for (int i = 0; i < CQGameVariable.myCQGuildData.cqguildRoleList.Count; i++)
                    {
                        tempChengyuan = GameAuxiliary.getPrefabUI_Guild("chengyuanguild");
                        tempChengyuan.transform.SetParent(chengyuanParent.transform);
                        tempChengyuan.transform.localScale = Vector3.one;
                        tempChengyuan.GetComponent<chengyuanguild>().Init(CQGameVariable.myCQGuildData.cqguildRoleList[i]);
                    }
                }
                else {
                    // Some rows exist but too few. Every existing row is refilled first, then rows
                    // are created for the remaining members, starting at the old child count.
                    for (int i = 0; i < chengyuanParent.transform.childCount; i++)
                    {
                        chengyuanParent.transform.GetChild(i).gameObject.SetActive(true);
                        chengyuanParent.transform.GetChild(i).GetComponent<chengyuanguild>().Init(CQGameVariable.myCQGuildData.cqguildRoleList[i]);
                    }
                    for (int i = chengyuanParent.transform.childCount; i < CQGameVariable.myCQGuildData.cqguildRoleList.Count; i++)
                    {
                        tempChengyuan = GameAuxiliary.getPrefabUI_Guild("chengyuanguild");
                        tempChengyuan.transform.SetParent(chengyuanParent.transform);
                        tempChengyuan.transform.localScale = Vector3.one;
                        tempChengyuan.GetComponent<chengyuanguild>().Init(CQGameVariable.myCQGuildData.cqguildRoleList[i]);
                    }
                }

            }
        }
    }

    #region 获取在线人数、成员信息，主菜单
    public void getGuildMumbers()
    {
        // The server's reply is handled by getGuildMumbers_BlackCall.
        GameAuxiliary.sendDataWait(new JsonCommand("guild.getGuildMumbers"), getGuildMumbers_BlackCall);
    }

    /// <summary>
    /// Refreshes only when the reply has a mumbers node. Init takes the rows from
    /// CQGameVariable.myCQGuildData, not from this reply. The count reads as online/capacity, e.g.
    /// 12/50, with capacity from guild base record 1. Returns whether the reply succeeded.
    /// </summary>
    public bool getGuildMumbers_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonReceiveData js = data as JsonReceiveData;
            if (UtilJson.hasNode(js.Data, "mumbers"))
            {
                int onLineCount = UtilJson.getInt(js.Data, "onlineCount");
                zaixianNum.text = onLineCount.ToString() + "/" + BriraTroHelper.getcq_info_guildbase(1).MemberNum;
                Init();
            }

            return true;
        }
        return false;
    }
    #endregion

    #region 退出公会

    /// <summary>
    /// Hides the parent panel right after sending, without waiting for the reply; on success the
    /// callback hides the same parent again.
    /// </summary>
    public void exitGuild()
    {
        GameAuxiliary.sendDataWait(new JsonCommand("guild.exitGuild"), exitGuild_BlackCall);
        transform.parent.gameObject.SetActive(false);
    }

    private bool exitGuild_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonReceiveData js = data as JsonReceiveData;
            UtilJson.getData(js.Data, "mumbers");
            transform.parent.gameObject.SetActive(false);
            return true;
        }
        return false;
    }
    #endregion

    #region 自动同意加入公会
    /// <summary>
    /// Writes the flag into the local guild data before sending, so myCQGuildData.AutoAgree matches
    /// the toggle even if the request then fails.
    /// </summary>
    public void autoAgree()
    {
        JsonCommand cmd = new JsonCommand("guild.autoAgree");
        cmd.appendParam("isAutoIn", zidongjieshou);
        CQGameVariable.myCQGuildData.AutoAgree = zidongjieshou;
        GameAuxiliary.sendDataWait(cmd, autoAgree_BlackCall);
    }

    private bool autoAgree_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonReceiveData js = data as JsonReceiveData;
            UtilJson.getData(js.Data, "mumbers");
            return true;
        }
        return false;
    }
    #endregion

    #region 邀请加入公会
    /// <summary>
    /// Sends guild.inviteJoin with no parameters; the callback only reports success.
    /// </summary>
    public void inviteJoin()
    {
        GameAuxiliary.sendDataWait(new JsonCommand("guild.inviteJoin"), inviteJoin_BlackCall);
    }

    private bool inviteJoin_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonReceiveData js = data as JsonReceiveData;
            return true;
        }
        return false;
    }
    #endregion
}
