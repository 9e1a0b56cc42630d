/*
 * String keys naming character states; state managers register states and switch between them by
 * these values.
 */
using UnityEngine;

public class CharStateEnum : BaseStateEnum
{
    //移动
    public const string IDLE = "idle";
    public const string WALK = "walk";
    public const string DIE = "die";
    public const string Follow = "follow";
    public const string Run = "run";
    public const string Attack = "attack";

    public const string Patol = "Patol";

    public const string BEHIT = "BEHIT";
    public const string INTERVAL = "INTERVAL";
}
