using System.Collections.Generic;
using UnityEngine;
using WW;

/// <summary>
/// Configuration record for one event; plain fields with pass-through properties and no checks.
/// </summary>
public class Activity
{
    /// <summary>
    /// 活动ID
    /// </summary>
    private int id;

    /// <summary>
    /// 标题
    /// </summary>
    private int title;

    /// <summary>
    /// 内容
    /// </summary>
    private int content;

    /// <summary>
    /// 活动类型，1={0}2={1}
    /// </summary>
    private int type;

    /// <summary>
    /// 活动的小类型， 1= 矿场{0}2= 日常{1}
    /// </summary>
    private int smallType;

    /// <summary>
    /// 活动奖励条件及活动条件,
    /// </summary>
    private TypeValueFloat rewardConditionText;

    /// <summary>
    /// 结束条件
    /// </summary>
    private string endCondition;

    /// <summary>
    /// 奖励
    /// </summary>
    private TypeValueFloat reward;

    /// <summary>
    /// 公告时间,
    /// </summary>
    private string noticeTime;


    /// <summary>
    /// 开始时间
    /// </summary>
    private string beginTime;

    /// <summary>
    /// "结束时间"
    /// </summary>
    private string endTime;

    /// <summary>
    /// 开启时间
    /// </summary>
    private string beginTimeHour;

    /// <summary>
    /// "结束时间(0)",
    /// </summary>
    private string endTimeHour;

    /// <summary>
    /// 是否是 0= 长期有效  1=阶段性时间
    /// </summary>
    private int timeType;

    /// <summary>
    /// 开服后 first天数开启/X1,X2,X3      
    /// </summary>
    private int serversDay;

    /// <summary>
    /// 对应serverGroup.xml中的id"
    /// </summary>
    private int serverGroupID;

    /// <summary>
    /// 指定服务器id列表X1,X2,X3
    /// </summary>
    private int serverID;

    /// <summary>
    /// 排序（相同类型活动）内排序（1<n）
    /// </summary>
    private int sort;

    /// <summary>
    /// 活动是否显示 0=关闭  1=显示
    /// </summary>
    private int isShow;

    /// <summary>
    /// 小红点图片
    /// </summary>
    private string clientTipPic;

    /// <summary>
    /// 活动开启的crrrent ID
    /// </summary>
    private string taskOpen;

    /// <summary>
    /// 多个条件，最多三个
    /// </summary>
    private List<TypeValueFloat> conditionList;

    /// <summary>
    /// 表示是否是灰色。当时间超过结束时间时
    /// </summary>
    private bool isGray;

    /// <summary>
    /// 活动ID
    /// </summary>
    public int Id { get => id; set => id = value; }
    /// <summary>
    /// 标题
    /// </summary> 
    public int Title { get => title; set => title = value; }
    /// <summary>
    /// 内容
    /// </summary>
    public int Content { get => content; set => content = value; }
    /// <summary>
    /// 活动类型，1= 阶段活动 {0}2= 长期活动{1}
    /// </summary>
    public int Type { get => type; set => type = value; }
    /// <summary>
    /// 活动的小类型， 1= 矿场{0}2= 日常{1}
    /// </summary>
    public int SmallType { get => smallType; set => smallType = value; }
    /// <summary>
    /// 活动奖励条件及活动条件,
    /// </summary> 
    public TypeValueFloat RewardConditionText { get => rewardConditionText; set => rewardConditionText = value; }
    /// <summary>
    /// 结束条件
    /// </summary>
    public string EndCondition { get => endCondition; set => endCondition = value; }
    /// <summary>
    /// 奖励
    /// </summary>
    public TypeValueFloat Reward { get => reward; set => reward = value; }
    /// <summary>
    /// 公告时间,
    /// </summary>
    public string NoticeTime { get => noticeTime; set => noticeTime = value; }
    /// <summary>
    /// 开始时间
    /// </summary>
    public string BeginTime { get => beginTime; set => beginTime = value; }
    /// <summary>
    /// "结束时间"
    /// </summary>
    public string EndTime { get => endTime; set => endTime = value; }
    /// <summary>
    /// 开启时间
    /// </summary>
    public string BeginTimeHour { get => beginTimeHour; set => beginTimeHour = value; }
    /// <summary>
    /// "结束时间(0)",
    /// </summary>
    public string EndTimeHour { get => endTimeHour; set => endTimeHour = value; }

    /// <summary>
    /// 是否是 0= 长期有效  1=阶段性时间
    /// </summary>
    public int TimeType { get => timeType; set => timeType = value; }

    /// <summary>
    /// 开服后 first天数开启/X1,X2,X3      
    /// </summary>
    public int ServersDay { get => serversDay; set => serversDay = value; }

    /// <summary>
    /// 对应serverGroup.xml中的id"
    /// </summary>
    public int ServerGroupID { get => serverGroupID; set => serverGroupID = value; }

    /// <summary>
    /// 指定服务器id列表X1,X2,X3
    /// </summary>
    public int ServerID { get => serverID; set => serverID = value; }
    /// <summary>
    /// 排序（相同类型活动）内排序（1<n）
    /// </summary>
    public int Sort { get => sort; set => sort = value; }
    /// <summary>
    /// 活动是否显示 0=关闭  1=显示
    /// </summary> 
    public int IsShow { get => isShow; set => isShow = value; }
    /// <summary>
    /// 小红点图片
    /// </summary>
    public string ClientTipPic { get => clientTipPic; set => clientTipPic = value; }
    /// <summary>
    /// 活动开启的crrrent ID
    /// </summary>
    public string TaskOpen { get => taskOpen; set => taskOpen = value; }
    /// <summary>
    /// 多个条件，最多三个
    /// </summary>
    public List<TypeValueFloat> ConditionList { get => conditionList; set => conditionList = value; }

    /// <summary>
    /// 表示是否是灰色。当时间超过结束时间时
    /// </summary>
    public bool IsGray { get => isGray; set => isGray = value; }
}
