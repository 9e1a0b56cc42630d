/*
 * Holds one entry of the fight-power ranking as a MonoBehaviour. initTeamGuildRkData copies the
 * role id, name, job, guild name and power value out of a JSON node, and the properties read or
 * overwrite them.
 */
using UnityEngine;
using LitJson;
using WW;

//排行榜战力公会类
public class TeamGuildRkData : MonoBehaviour
{
    //战力
    int fightValue;

    //职业
    int job;

    //角色名
    string name1;

    //公会名
    string gongHuiName;

    //角色Id
    int roleId;

    //初始化数据
    public void initTeamGuildRkData(JsonData trueData)
    {
        // The power value is read from the "level" key, not from a key named after power.
        fightValue = UtilJson.getInt(trueData, "level");
        job = UtilJson.getInt(trueData, "job");
        name1 = UtilJson.getStr(trueData, "name");
        gongHuiName = UtilJson.getStr(trueData, "guildName");
        roleId =   UtilJson.getInt(trueData, "roleId");

    }

    public int Job
    {
        get
        {
            return job;
        }
        set
        {
            job = value;
        }
    }

    public string Name
    {
        get
        {
            return name1;
        }
        set
        {
            name1 = value;
        }
    }

    public string GongHuiName
    {
        get
        {
            return gongHuiName;
        }
        set
        {
            gongHuiName = value;
        }
    }

    public int RoleId
    {
        get
        {
            return roleId;
        }
        set
        {
            roleId = value;
        }
    }

    /// <summary>
    /// Returns the value that was stored from the "level" key.
    /// </summary>
    public int FightValue
    {
        get
        {
            return fightValue;
        }
        set
        {
            fightValue = value;
        }
    }
}
