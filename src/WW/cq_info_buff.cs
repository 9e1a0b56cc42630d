/*
 * Holds one buff row. readFromReader reads every column of the reader's current row straight into
 * the backing fields, except name, which goes through its property. It also copies id into the
 * inherited InfoID. Since every property is a plain get/set, writing the field or the property has
 * the same effect. Duration, effect type, the first three attributes, buff type, effect size and
 * priority are ints. Position, colour, propTime and attribute4 stay raw strings for other code to
 * read.
 */
using Mono.Data.Sqlite;
using System.Data;
using UnityEngine;

namespace WW
{
    public class cq_info_buff : WWObject, IReadSql
    {
        private int id;
        private string name;

        /// <summary>
        /// 动画
        /// </summary>
        private string animation;

        /// <summary>
        /// 持续时间
        /// </summary>
        private int time;

        /// <summary>
        /// 特效类型
        /// </summary>
        private int effectType;

        /// <summary>
        /// 属性1
        /// </summary>
        private int attribute1;

        /// <summary>
        /// 属性2
        /// </summary>
        private int attribute2;

        /// <summary>
        /// 属性3
        /// </summary>
        private int attribute3;

        /// <summary>
        /// buff类型
        /// </summary>
        private int buffType;

        /// <summary>
        /// 位置（枚举值）
        /// </summary>
        private string position;

        /// <summary>
        /// 光效名称
        /// </summary>
        private string bufferName;

        /// <summary>
        /// 光效位置
        /// </summary>
        private string bufferPosion;

        /// <summary>
        /// 光效大小
        /// </summary>
        private int bufferSize;

        /// <summary>
        /// 表现颜色
        /// </summary>
        private string color;

        /// <summary>
        /// Read as text, unlike the int duration in time.
        /// </summary>
        private string propTime;
        /// <summary>
        /// The fourth attribute is a string, while attributes 1 to 3 are ints.
        /// </summary>
        private string attribute4;
        /// <summary>
        /// 优先级buff类型
        /// </summary>
        private int priorityBuff;


        public int Id { get => id; set => id = value; }
        public int PriorityBuff { get => priorityBuff; set => priorityBuff = value; }
        public string Name { get => name; set => name = value; }
        public string Animation { get => animation; set => animation = value; }
        public int Time { get => time; set => time = value; }
        public int EffectType { get => effectType; set => effectType = value; }
        public int Attribute1 { get => attribute1; set => attribute1 = value; }
        public int Attribute2 { get => attribute2; set => attribute2 = value; }
        public int Attribute3 { get => attribute3; set => attribute3 = value; }
        public int BuffType { get => buffType; set => buffType = value; }
        public string Position { get => position; set => position = value; }
        public string BufferName { get => bufferName; set => bufferName = value; }
        public string BufferPosion { get => bufferPosion; set => bufferPosion = value; }
        public int BufferSize { get => bufferSize; set => bufferSize = value; }
        public string Color { get => color; set => color = value; }
        public string PropTime { get => propTime; set => propTime = value; }
        public string Attribute4 { get => attribute4; set => attribute4 = value; }

        /// <summary>
        /// Each column is fetched by name, so the query's column order does not matter. Assignment
        /// runs top to bottom, so a failing lookup leaves the fields after it unchanged.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {

            id = read.GetInt32(read.GetOrdinal("id"));
            // Copy the key into the base class so InfoID matches Id.
            this.InfoID = id;
            Name = read.GetString(read.GetOrdinal("name"));
            animation = read.GetString(read.GetOrdinal("animation"));
            time = read.GetInt32(read.GetOrdinal("time"));
            effectType = read.GetInt32(read.GetOrdinal("effectType"));
            attribute1 = read.GetInt32(read.GetOrdinal("attribute1"));
            attribute2 = read.GetInt32(read.GetOrdinal("attribute2"));
            attribute3 = read.GetInt32(read.GetOrdinal("attribute3"));
            buffType = read.GetInt32(read.GetOrdinal("buffType"));
            position = read.GetString(read.GetOrdinal("position"));
            bufferName = read.GetString(read.GetOrdinal("bufferName"));
            bufferPosion = read.GetString(read.GetOrdinal("bufferPosion"));
            bufferSize = read.GetInt32(read.GetOrdinal("bufferSize"));
            color = read.GetString(read.GetOrdinal("color"));
            propTime = read.GetString(read.GetOrdinal("propTime"));
            attribute4 = read.GetString(read.GetOrdinal("attribute4"));
            priorityBuff = read.GetInt32(read.GetOrdinal("priorityBuff"));
        }
    }
}
