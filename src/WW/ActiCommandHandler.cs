/*
 * Turns server replies to activity, announcement and sign-in commands into client state. Every
 * handler returns receiveData.isSuccess() and changes state only when that flag is true.
 * shabaGoods, getShabaData and shabaApply each replace CQGameVariable.myCityInfoData with a new
 * cityInfoData built from the "cityInfo" node. shabaAttackList instead refills the guild list
 * inside the existing object, so myCityInfoData must already be set, for example by one of those
 * three. announcementRec builds a table-driven notice and routes it by the row's Place field, and
 * getSignIn stores a fresh signInData globally.
 */
using System;
using LitJson;
using UnityEngine;

namespace WW
{
public class ActiCommandHandler : IJsonCommandHandler
{
    #region Activity
    public bool shabaGoods(JsonReceiveData receiveData)
    {
        if (receiveData.isSuccess())
        {
            // The shared object is replaced rather than updated, so code still holding the
            // previous cityInfoData reference no longer sees the current data.
            global::CQGameVariable.myCityInfoData = new cityInfoData(UtilJson.getData(receiveData.Data, "cityInfo"));
        }
        return receiveData.isSuccess();
    }

    public bool shabaAttackList(JsonReceiveData receiveData)
    {
        if (receiveData.isSuccess())
        {
            JsonData a = UtilJson.getData(receiveData.Data, "guildList");
            // Clearing first makes the list hold only this reply's guilds. This line dereferences
            // the existing myCityInfoData, so it throws if no city-info reply has set it yet.
            global::CQGameVariable.myCityInfoData.MyInfoGuildDataList.Clear();
            for (int i = 0; i < a.Count; i++)
            {
                cityInfoGuildData b = new cityInfoGuildData(a[i]);
                // Entries are keyed by each guild's own Count value, not by the loop index i.
                global::CQGameVariable.myCityInfoData.MyInfoGuildDataList.Add(b.Count, b);
            }
        }
        return receiveData.isSuccess();
    }

    public bool getShabaData(JsonReceiveData receiveData)
    {
        if (receiveData.isSuccess())
        {
            global::CQGameVariable.myCityInfoData = new cityInfoData(UtilJson.getData(receiveData.Data, "cityInfo"));
        }
        return receiveData.isSuccess();
    }

    public bool shabaApply(JsonReceiveData receiveData)
    {
        if (receiveData.isSuccess())
        {
            // Handled the same way as shabaGoods and getShabaData: the whole city-info object is
            // rebuilt from "cityInfo".
            global::CQGameVariable.myCityInfoData = new cityInfoData(UtilJson.getData(receiveData.Data, "cityInfo"));
        }
        return receiveData.isSuccess();
    }

    /// <summary>
    /// 查看活动次数
    /// </summary>
    /// <param name="receiveData"></param>
    /// <returns></returns>
    public bool viewActivityNum(JsonReceiveData receiveData)
    {
        if (receiveData.isSuccess())
        {
            JsonData data = receiveData.Data;
        }
        return receiveData.isSuccess();
    }

    /// <summary>
    /// 领取活跃奖励
    /// </summary>
    /// <param name="receiveData"></param>
    /// <returns></returns>
    public bool rewardActivity(JsonReceiveData receiveData)
    {
        if (receiveData.isSuccess())
        {
            JsonData data = receiveData.Data;
        }
        return receiveData.isSuccess();
    }

    public bool getActiInfo(JsonReceiveData receiveData)
    {
        if (receiveData.isSuccess())
        {
            JsonData data = receiveData.Data;
        }
        return receiveData.isSuccess();
    }


    #endregion
    /// <summary>
    /// 公告
    /// </summary>
    /// <param name="receiveData"></param>
    /// <returns></returns>
    public bool announcementRec(JsonReceiveData receiveData)
    {
        if (receiveData.isSuccess())
        {
            Log.error("收到announcementRec命令");
            JsonData data = receiveData.Data;
            JsonData _strlist = UtilJson.getData(receiveData.Data, "strList");

            // strList is looked up a second time here only to size the array; the loop below reads
            // from the node already fetched into _strlist.
            int acount = UtilJson.getData(receiveData.Data, "strList").Count;
            // Each strList entry is copied into a plain string array for ReplaceValue. An empty
            // strList gives a zero-length array.
            string[] strlist = new string[acount];
            for (int i = 0; i < acount; i++)
            {
                strlist[i] = (string)_strlist[i];
            }
            // The id selects a row of the cq_info_announcement table. That row's Desc is the text
            // template and its Place decides where the notice appears.
            int id = UtilJson.getInt(receiveData.Data, "id");
            cq_info_announcement cq_announcement = GameData.getInstance.getTableByID<cq_info_announcement>(TABLE_NAME.cq_info_announcement, id);
            // Passes the template, the reply's strings and the key "value" to ReplaceValue.
            string noticeValue = global::CQGameSet.ReplaceValue(cq_announcement.Desc, strlist, "value");
            // A null or empty result shows nothing anywhere.
            if (noticeValue != "" && noticeValue != null)
            {
                // Place is tested by substring and the two tests are independent. A Place of "12"
                // matches both "1" and "2", so the notice goes to system chat and to AddPaoMaDeng.
                if (cq_announcement.Place.IndexOf("2") != -1)
                {
                    global::CQGameSet.addSysTemChat(noticeValue);
                }
                if (cq_announcement.Place.IndexOf("1") != -1)
                {
                    global::CQGameSet.AddPaoMaDeng(noticeValue);
                }
            }
        }
        return receiveData.isSuccess();
    }

    public bool getGuildRole(JsonReceiveData receiveData)
    {
        if (receiveData.isSuccess())
        {
            JsonData data = receiveData.Data;
        }
        return receiveData.isSuccess();
    }

    public bool getLoginNotice(JsonReceiveData receiveData)
    {
        if (receiveData.isSuccess())
        {
            JsonData data = receiveData.Data;
        }
        return receiveData.isSuccess();
    }

    /// <summary>
    /// 获取签到数据
    /// 已经签到天数、是否签到
    /// </summary>
    /// <param name="receiveData"></param>
    /// <returns></returns>
    public bool getSignIn(JsonReceiveData receiveData)
    {
        if (receiveData.isSuccess())
        {
            // The sign-in state sits under "cqRoleActi", while signType is read from the top level
            // of Data.
            JsonData data = UtilJson.getData(receiveData.Data, "cqRoleActi");
            string signType = UtilJson.getStr(receiveData.Data, "signType");

            signInData signIn = new signInData();

            bool currentSignIn = UtilJson.getBool(data, "sign");//是否签到
            int amountDay = UtilJson.getInt(data, "signNum");//已签到天数

            signIn.CurrentSignIn = currentSignIn;
            signIn.AmountDay = amountDay;
            signIn.Type = signType;
            // Each reply replaces the global sign-in object instead of editing the old one.
            global::CQGameVariable.mySignInData = signIn;
        }
        return receiveData.isSuccess();
    }

    /// <summary>
    /// 许愿签到
    /// </summary>
    /// <param name="receiveData"></param>
    /// <returns></returns>
    public bool confirmSignIn(JsonReceiveData receiveData)
    {
        if (receiveData.isSuccess()) 
        {
            return receiveData.isSuccess();
        }
        return receiveData.isSuccess();

    }



    //活动列表开启
    public bool actiOpenRec(JsonReceiveData receiveData)
    {
        if (receiveData.isSuccess())
        {
            JsonData data = receiveData.Data;
        }
        return receiveData.isSuccess();
    }

    //活动列表结束
    public bool actiEndRec(JsonReceiveData receiveData)
    {
        if (receiveData.isSuccess())
        {
            JsonData data = receiveData.Data;
        }
        return receiveData.isSuccess();
    }
}
}
