/*
 * Plain data class for one ranking entry. initTeamLevelRkData copies the guild, job, name, role,
 * top id, top value and type fields out of a JSON node, and the properties read or overwrite them.
 * ScrollIndexCallback1 shows TopValues as the value column and treats GongHuiId 0 as no guild.
 */
using UnityEngine;
using LitJson;

using WW;

/// <summary>
/// 公会等级排行榜
/// </summary>
public class TeamLevelRkData {

    //公会id
    int gongHuiId;

    //职业
    int job;

    //角色名
    string name;

    //角色Id
    int roleId;

    //最高等级的实例Id
    int topId;

    //等级
    int topValues;

    //排行类型
    int types;

    //公会名
    string gongHuiName;
	public int GongHuiId{
		set{gongHuiId=value;}
		get{return gongHuiId;}
	}
	public int Job{
		set{job=value;}
		get{return job;}
	}
	public string Name{
		set{name=value;}
		get{return name;}
	}
	public int RoleId{
		set{roleId=value;}
		get{return roleId;}
	}
	public int TopId{
		set{topId=value;}
		get{return topId;}
	}
	public int TopValues{
		set{topValues=value;}
		get{return topValues;}
	}
	public int Types{
		set{types=value;}
		get{return types;}
	}
	public string GongHuiName{
		set{gongHuiName=value;}
		get{return gongHuiName;}
	}

    public void initTeamLevelRkData(JsonData trueData)
    {
        // The guild name is only read when its key exists; otherwise the field keeps its previous
        // value, which is null on a fresh instance.
        if (UtilJson.hasNode(trueData, "gongHuiName"))
        {
            gongHuiName = UtilJson.getStr(trueData, "gongHuiName");
        }
        gongHuiId = UtilJson.getInt(trueData, "gongHuiId");
        job = UtilJson.getInt(trueData, "job");
        name = UtilJson.getStr(trueData, "name");
        roleId =UtilJson.getInt(trueData, "roleId");
        topId = UtilJson.getInt(trueData, "topId");
        topValues = UtilJson.getInt(trueData, "topValues");
        types = UtilJson.getInt(trueData, "types");
    }
}
