using System.Collections.Generic;
using WW;
using UnityEngine;

/// <summary>
/// 接受数据返回公共类
/// </summary>
public class ReceiveData
{
    public int Code
    {
        get
        {
            return code;
        }
    }

    public string Service
    {
        get {
            return service;
        }
    }

    private int code = 0;
    private string service = "";



    public bool isData()
    {
        return (data == null) ? false : true;
    }

    public string errMsg = "";

    /// <summary>
    /// Success means data exists and err is missing, or zero, or a list whose first entry is 0. A
    /// non-zero list code also records the code and, if present, the third entry as the message.
    /// </summary>
    public bool isSuccess()
    {
        if (this.isData())
        {

            // A reply with no "err" key leaves err null.
            object err;
            data.TryGetValue("err", out err);

            if (err != null && err is List<object>)
            {
                List<object> a = (List<object>)err;
                code = int.Parse(a[0].ToString());
                if (code != 0)//网络返回的数据为非0
                {
                    if (a.Count > 2)
                    {
                        errMsg = (string)a[2];
                    }
                    return false;
                }
            }
            else
            {
                if (err != null && err is int)
                {
                    int a = (int)err;
                    if (a != 0)//网络返回的数据为非0
                    {
                        return false;
                    }
                }
            }

            return true;
        }
        return false;
    }



    /// <summary>
    /// 获取错误的提示语句
    /// </summary>
    /// <param name="">/**返回提示语句*/</param>
    /// <returns></returns>
    public string getResponseStr()
    {
        Log.log(data);
        if (data != null)
        {
            // Expects "err" to be a list with at least two entries, or a plain code.
            List<object> list = data["err"] as List<object>;
            if (list == null)
                return "Request Error code = " + data["err"];
            string info = "Request Error code = " + list[0] + ",err = " + list[1];
            return info;
        }
        return "";
    }

    /// <summary>
    /// 获取返回的数据
    /// </summary>
    /// <param name="">/**返回提示语句*/</param>
    /// <returns></returns>
    public Dictionary<string, object> getResultData()
    {
        if (data == null)
            return null;

        return data;
    }
    /// <summary>
    /// 获取返回的数组
    /// </summary>
    /// <param name="">/**返回提示语句*/</param>
    /// <returns></returns>
    public List<object> getListData()
    {
        if (data == null)
            return null;

        // Throws if "body" is missing or is not a list.
        return (List<object>)data["body"];
    }


    private Dictionary<string, object> data = null;
    public ReceiveData(int code,string service,Dictionary<string,object> data )
    {
        this.code = code;
        this.service = service;
        this.data = data;
    }

    public override string ToString()
    {
        return UtilJson.toJson(data);
    }

}

/// <summary>
/// 注册广播接口的接口
/// </summary>
/// <param name="nm"></param>
public delegate void ReceiveNotify(ReceiveData nm);
public delegate void NetPingNotify(float timer);

/// <summary>
/// 指令分发器的接口
/// </summary>
public interface ICommandDispatcher
{
    /// <summary>
    /// 广播接口
    /// </summary>
    event ReceiveNotify receiveNotify;

    /// <summary>
    /// 派发数据函数
    /// </summary>
    /// <param name="eventDicts"></param>
    void dispatch(Dictionary<string, object> eventDicts,bool isNotifyImme = false);
}
