using UnityEngine;
using WW;
/// <summary>
/// 等级累计充值表
/// </summary>
public class Activity_level : MonoBehaviour
{

    /// <summary>
    /// 活动ID
    /// </summary>
    private int id;

    /// <summary>
    /// 活动类型，1= 阶段活动 {0}2= 长期活动{1}
    /// </summary>
    private int type;

    /// <summary>
    /// 活动的小类型， 1= 矿场{0}2= 日常{1}         
    /// </summary>
    private int smallType;

    /// <summary>
    /// 标题
    /// </summary>
    private int title;

    /// <summary>
    /// 内容
    /// </summary>
    private int content;

    /// <summary>
    /// 等级
    /// </summary>
    private int level;

    /// <summary>
    /// 奖励条件
    /// </summary>
    private TypeValueFloat reward;

    /// <summary>
    /// 客户端红点显示
    /// </summary>
    private string clientTipPic;



    /// <summary>
    /// 是否是 0= 长期有效  1=阶段性时间
    /// </summary>
    private int timeType;



    /// <summary>
    /// 活动ID
    /// </summary>
    public int Id { get => id; set => id = value; }
    /// <summary>
    /// 活动类型，1= 阶段活动 {0}2= 长期活动{1} 
    /// </summary>
    public int Type { get => type; set => type = value; }
    /// <summary>
    /// 活动的小类型， 1= 矿场{0}2= 日常{1}      
    /// </summary>
    public int SmallType { get => smallType; set => smallType = value; }
    /// <summary>
    /// 标题
    /// </summary>
    public int Title { get => title; set => title = value; }
    /// <summary>
    /// 内容
    /// </summary>
    public int Content { get => content; set => content = value; }
    /// <summary>
    /// 等级
    /// </summary>
    public int Level { get => level; set => level = value; }
    /// <summary>
    /// 奖励条件 
    /// </summary>
    public TypeValueFloat Reward { get => reward; set => reward = value; }



    /// <summary>
    /// 客户端红点显示
    /// </summary>
    public string ClientTipPic { get => clientTipPic; set => clientTipPic = value; }
    /// <summary>
    /// 是否是 0= 长期有效  1=阶段性时间
    /// </summary>
    public int TimeType { get => timeType; set => timeType = value; }

}
