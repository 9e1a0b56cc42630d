/*
 * Plain data holders for log, drop, combat and task event records. Each class has only public
 * fields and no constructors or methods, so every field keeps its default (0, 0.0 or null) until
 * something assigns it.
 */
namespace WW
{
    public class RoleLoginTimeInfo
    {
        public string createTime;
    }
    public class DropAchieveLogContentInfo
    {
        public int Drop_log_id;
        public int Log_type;
        public int Player_id;
        public int achieveGoodsType;
        public int Log_id;
        public int Item_id;
        public int Db_id;
        public int Num;
        public int Log_time;
    }
    public class DropBossGetLogInfo
    {
        public int DropLogBossType;
        public int DropLogId;
        public int DropType;
        public int bossId;
        public int MapID;
        public int ItemId;
        public int Num;
        public int RoleLevel;
        public string RoleName;
        public long Time;
    }
    /// <summary>
    /// Keeps a time both as a long in TimeStramp and as text in TimeString. Nothing in the class
    /// ties the two together.
    /// </summary>
    public class FightCriticalHitLogInfo
    {
        public int AttackerID;
        public double AttackerX;
        public double AttackerY;
        public double DefenderX;
        public double DefenderY;
        public int MapID;
        public string Name;
        public long TimeStramp;
        public string TimeString;
        public int action;
        public int attackedHp;
        public int beatHp;
        public string buffName;
        public int damageType;
        public int doubleDie;
        public int effectId;
        public int id;
        public int level;
        public int targetID;
        public int type;
    }
    /// <summary>
    /// task_event_log holds no fields of its own. It only scopes the nested RoleTaskEventTab, which
    /// callers reach as task_event_log.RoleTaskEventTab.
    /// </summary>
    public class task_event_log
    {
        public class RoleTaskEventTab
        {
            public int acceptCount;
            public int eventType;
            public int finishCount;
            public int id;
            public int num;
            public int useAcceptCount;
            public int useFinishCount;
        }
    }
}
