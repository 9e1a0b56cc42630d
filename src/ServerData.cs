/*
 * Holds one server entry read from a LitJson object: the constructor copies each value through
 * UtilJson getters into private fields, and the public properties later read or overwrite them.
 */
using LitJson;
using UnityEngine.UI;
using WW;

//服务器信息的结构体
public class ServerData
{
    /// <summary>
    /// Each value is looked up by a string key that matches its field name, so renaming a key in
    /// the server data means changing the matching string here.
    /// </summary>
    public ServerData(JsonData user)
    {
        Log.error("jige");
        areaName = UtilJson.getStr(user, "areaName");
        id = UtilJson.getInt(user, "id");
        isNew = UtilJson.getInt(user, "isNew");
        isTest = UtilJson.getInt(user, "isTest");
        lanIp = UtilJson.getStr(user, "lanIp");
        port = UtilJson.getInt(user, "port");
        name = UtilJson.getStr(user, "name");
        prompt = UtilJson.getStr(user, "prompt");
        status = UtilJson.getInt(user, "status");
        url = UtilJson.getStr(user, "url");
        version = UtilJson.getStr(user, "version");
    }

    private string areaName;
    private int id;
    /// <summary>
    /// isNew, isTest and status stay plain ints as read; this class does not turn them into bools
    /// or enums.
    /// </summary>
    private int isNew;
    private int isTest;
    /// <summary>
    /// lanIp and port are kept as separate fields, and nothing here joins them into one address.
    /// </summary>
    private string lanIp;
    private int port;
    private string name;
    private string prompt;
    private int status;
    private string url;
    private string version;

    public string AreaName
    {
        get { return areaName; }
        set { areaName = value; }
    }

    public int Id
    {
        get { return id; }
        set { id = value; }
    }

    public int IsNew
    {
        get { return isNew; }
        set { isNew = value; }
    }

    public int IsTest
    {
        get { return isTest; }
        set { isTest = value; }
    }

    public string Name
    {
        get { return name; }
        set { name = value; }
    }

    public string Prompt
    {
        get { return prompt; }
        set { prompt = value; }
    }

    public int Status
    {
        get { return status; }
        set { status = value; }
    }

    public string Url
    {
        get { return url; }
        set { url = value; }
    }

    public string Version
    {
        get { return version; }
        set { version = value; }
    }

    public string LanIp
    {
        get
        {
            return lanIp;
        }

        set
        {
            lanIp = value;
        }
    }

    public int Port
    {
        get
        {
            return port;
        }

        set
        {
            port = value;
        }
    }
}
