using UnityEngine;
using LitJson;
using WW;
using DG.Tweening;

/// <summary>
/// 其他玩家对象脚本
/// </summary>
public class ZS_OtherPlayer : OtherPlayer {
}
