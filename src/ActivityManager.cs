using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 活动数据管理类
/// </summary>
public class ActivityManager : MonoBehaviour
{
    /// <summary>
    /// 实例化管理数据
    /// </summary>
    public static ActivityManager _instance;
    /// <summary>
    /// 活动的游戏表
    /// </summary>
    public Dictionary<int, Activity> ActivityDict = new Dictionary<int, Activity>();





    private void Awake()
    {
        // The most recently awoken instance replaces any earlier one.
        _instance = this;
        WW.Log.log("活动读取本地数据");
    }

}
