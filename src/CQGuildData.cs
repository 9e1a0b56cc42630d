/*
 * Data holder for one guild's summary. The JSON constructor copies keys from a server reply into
 * private fields, for instance "deaconRoleId" into the leader id, "score" into ce and "isAutoIn"
 * into autoAgree. Each property below is a plain get/set over one field. cqguildRoleList starts
 * empty, and neither constructor fills it.
 */
using System.Collections.Generic;
using UnityEngine;

public class CQGuildData
{
    //行会ID
    int id;
    //行会名称
    string guild_name;
    //行会图标
    string pic;
    //行会宣言
    string guild_XuanYan;
    //会长ID
    int huiZhang_roleId;
    //会长名字
    string huiZhang_name;
    //人员数量
    int total;
    //在线人数
    int count;
    //战斗力
    int ce;
    //自动通过
    int autoAgree;

    public List<CQGuildRoleData> cqguildRoleList = new List<CQGuildRoleData>();

    /// <summary>
    /// Leaves every field at its default, 0 for ints and null for strings.
    /// </summary>
    public CQGuildData()
    {

    }

    public CQGuildData(LitJson.JsonData data)
    {

        id = WW.UtilJson.getInt(data, "guildId");

        guild_name = WW.UtilJson.getStr(data, "guildName");

        pic = WW.UtilJson.getStr(data, "pic");

        guild_XuanYan = WW.UtilJson.getStr(data, "guildDesc");

        // Assigned through the property, which writes huiZhang_roleId just as a direct field write
        // would.
        HuiZhang_roleId = WW.UtilJson.getInt(data, "deaconRoleId");

        huiZhang_name = WW.UtilJson.getStr(data, "deaconName");

        total = WW.UtilJson.getInt(data, "total");

        count = WW.UtilJson.getInt(data, "count");

        ce = WW.UtilJson.getInt(data, "score");

        autoAgree = WW.UtilJson.getInt(data, "isAutoIn");

       
    }

    public int Id { get { return id; } set { id = value; } }

    public string Guild_name { get { return guild_name; } set { guild_name = value; } }

    public string Pic { get { return pic; } set { pic = value; } }

    public string Guild_XuanYan { get { return guild_XuanYan; } set { guild_XuanYan = value; } }

    public string HuiZhang_name { get { return huiZhang_name; } set { huiZhang_name = value; } }

    public int Total { get { return total; } set { total = value; } }

    public int Count { get { return count; } set { count = value; } }

    public int CE { get { return ce; } set { ce = value; } }

    public int AutoAgree { get { return autoAgree; } set { autoAgree = value; } }

    /// <summary>
    /// chengyuanguild compares this value with the local role id to decide whether the player leads
    /// the guild.
    /// </summary>
    public int HuiZhang_roleId { get { return huiZhang_roleId; } set { huiZhang_roleId = value; } }

}
