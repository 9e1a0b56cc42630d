/*
 * Carries the static data of one skill as read from SQLite: ids, targeting and damage codes,
 * energy and HP costs, animation names with their timings, and display strings. readFromReader
 * copies each column it names into the matching property and mirrors id into the inherited infoID.
 * Strings such as Position, SkillNameposition, SkillNameSize and HitColor are kept as raw text, so
 * any splitting or colour conversion happens in the code that consumes them.
 */
using System;

/********************行为（技能）基本属性头文件***************************/

namespace WW
{
    public class info_skill : WWObject, IReadSql
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Desc { get; set; }

        /// <summary>
        /// Type, EffectTarget, EffectObject, EffectType, HurtType and DamageType are stored as
        /// plain integers; this class gives them no meaning beyond the number.
        /// </summary>
        public int Type { get; set; }

        public int EffectTarget { get; set; }

        public int EffectObject { get; set; }

        public int EffectType { get; set; }

        public int HurtType { get; set; }
        
        public int HpCost { get; set; }

        public int DamageType { get; set; }

        /// <summary>
        /// Damage1 and Damage2 come from the separate damage1 and damage2 columns and are not
        /// combined here.
        /// </summary>
        public int Damage1 { get; set; }

        public int Damage2 { get; set; }

        /// <summary>
        /// *****************消耗的蓝值*********
        /// </summary>
        public int Energy { get; set; }

        /// <summary>
        /// 动画1
        /// </summary>
        public string SelfAnimation { get; set; }

        /// <summary>
        /// 被攻击方动画 动画2
        /// </summary>
        public string TargetAnimation { get; set; }

        /// <summary>
        /// 目标受击动画持续时间
        /// </summary>
        public float TargetAnimationTime { get; set; }

        /// <summary>
        /// 数字1 模型偏离角色中心位置，数字2 远程模型偏离中的坐标
        /// </summary>
        public string Position { get; set; }

        /// <summary>
        /// ContrailDelayTime, ContrailSpeed and DropHPTime are read with GetFloat from columns of
        /// the same names, with no conversion.
        /// </summary>
        public float ContrailDelayTime { get; set; }


        public float ContrailSpeed { get; set; }

        public float DropHPTime { get; set; }

        /// <summary>
        /// *******************攻击动作锁定持续时间*************
        /// </summary>
        public float SelfAnimationTime { get; set; }

        /// <summary>
        /// 释放的肉体效果
        /// </summary>
        public int ReleaseBody { get; set; }

        /// <summary>
        /// 技能简介的卡id
        /// </summary>
        public int DescId { get; set; }

        /// <summary>
        /// 技能名字的卡id
        /// </summary>
        public int ShowNameId { get; set; }

        /// <summary>
        /// *************释放技能时出现的特写**************
        /// </summary>
        public string SkillNameposition { get; set; }

        /// <summary>
        /// Kept as raw text; no parsing happens on load.
        /// </summary>
        public string SkillNameSize { get; set; }
        public string HitColor { get; set; }

        public string SkillPic { get; set; }

        /// <summary>
        /// Read right after SelfAnimation in readFromReader, even though it is declared down here.
        /// The read order has no effect, because each column is found by name.
        /// </summary>
        public string ContrailAnimation { get; set; }

        public float IntervalTime { get; set; }

        /// <summary>
        /// Each value is found with GetOrdinal on a column name, so the column order in the table
        /// does not matter. Each named column must exist and hold a type its getter can read:
        /// integers for GetInt32, floating values for GetFloat and text for GetString.
        /// </summary>
        public void readFromReader(Mono.Data.Sqlite.SqliteDataReader read)
        {
            Id = read.GetInt32(read.GetOrdinal("id"));
            infoID = Id;
            Desc = read.GetString(read.GetOrdinal("desc"));
            Type = read.GetInt32(read.GetOrdinal("type"));
            EffectTarget = read.GetInt32(read.GetOrdinal("effectTarget"));
            EffectObject = read.GetInt32(read.GetOrdinal("effectObject"));
            EffectType = read.GetInt32(read.GetOrdinal("effectType"));
            HurtType = read.GetInt32(read.GetOrdinal("hurtType"));
            HpCost = read.GetInt32(read.GetOrdinal("hpCost"));
            DamageType = read.GetInt32(read.GetOrdinal("damageType"));
            Damage1 = read.GetInt32(read.GetOrdinal("damage1"));
            Damage2 = read.GetInt32(read.GetOrdinal("damage2"));
            Energy = read.GetInt32(read.GetOrdinal("energy"));
            SelfAnimation = read.GetString(read.GetOrdinal("selfAnimation"));
            ContrailAnimation = read.GetString(read.GetOrdinal("contrailAnimation"));
            TargetAnimation = read.GetString(read.GetOrdinal("targetAnimation"));
            TargetAnimationTime = read.GetFloat(read.GetOrdinal("targetAnimationTime"));
            Position = read.GetString(read.GetOrdinal("position"));
            ContrailDelayTime = read.GetFloat(read.GetOrdinal("contrailDelayTime"));
            ContrailSpeed = read.GetFloat(read.GetOrdinal("contrailSpeed"));
            DropHPTime = read.GetFloat(read.GetOrdinal("dropHPTime"));
            SelfAnimationTime = read.GetFloat(read.GetOrdinal("selfAnimationTime"));
            ReleaseBody = read.GetInt32(read.GetOrdinal("releaseBody"));
            DescId = read.GetInt32(read.GetOrdinal("descId"));
            ShowNameId = read.GetInt32(read.GetOrdinal("showNameId"));
            SkillNameposition = read.GetString(read.GetOrdinal("skillNameposition"));
            SkillNameSize = read.GetString(read.GetOrdinal("skillNameSize"));
            HitColor = read.GetString(read.GetOrdinal("hitColor"));
            SkillPic = read.GetString(read.GetOrdinal("skillPic"));
            IntervalTime = read.GetFloat(read.GetOrdinal("intervalTime"));
        }
    }
}
