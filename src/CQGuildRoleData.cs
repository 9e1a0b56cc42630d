/*
 * Holds one guild member parsed from a server JSON object. The keys roleId, roleName, level, job,
 * position, power, mapId and online are copied into plain properties.
 */
using ICSharpCode.SharpZipLib;
using LitJson;
using WW;

/// <summary>
/// 成员列表
/// </summary>
public class CQGuildRoleData
{
    int roleId;
    string name_;
    int level;
    int job;
    int pos;
    int ce;
    int mapId;
    int online;

    /**
	 * 构造参数：数据
	 */
    public CQGuildRoleData()
    {

    }
    /// <summary>
    /// JSON keys differ from property names here: roleName feeds Name_, position feeds Pos and
    /// power feeds Ce.
    /// </summary>
    public CQGuildRoleData(JsonData data)
    {
        this.roleId = UtilJson.getInt(data, "roleId");
        this.name_ = UtilJson.getStr(data, "roleName");
        this.level = UtilJson.getInt(data, "level");
        this.job = UtilJson.getInt(data, "job");
        this.pos = UtilJson.getInt(data, "position");
        this.ce = UtilJson.getInt(data, "power");
        this.mapId = UtilJson.getInt(data, "mapId");
        this.online = UtilJson.getInt(data, "online");


    }
    public string Name_
    {
        get { return name_; }
        set { name_ = value; }
    }
    public int Level
    {
        get { return level; }
        set { level = value; }
    }
    public int Job
    {
        get { return job; }
        set { job = value; }
    }
    /// <summary>
    /// Read-only. The stored number is cast to cqGuildPosEnum and its name is returned, so a number
    /// with no matching member comes back as its digits in text.
    /// </summary>
    public string Pos
    {
        //由于后端返回来的职位是数字 要返回该枚举值给客户端
        get { return ((cqGuildPosEnum)pos).ToString(); }
    }
    public int Ce
    {
        get { return ce; }
        set { ce = value; }
    }
    public int MapId
    {
        get { return mapId; }
        set { mapId = value; }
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
    public int Online
    {
        get
        {
            return online;
        }

        set
        {
            online = value;
        }
    }
}
