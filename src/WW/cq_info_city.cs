/*
 * Holds one city siege row. readFromReader reads title, content, the first day, the attack and
 * apply time pairs, the fixed reward items for master and member, cost, map id and the reward
 * reset time. It writes them straight into the fields through this, and sets the id through Id and
 * then InfoID. All times and the cost stay as raw strings. FirstDay, goodsMaster, goodsMember and
 * mapId are ints, so parsing times or costs is left to other code.
 */
using Mono.Data.Sqlite;
using System.Data;
using UnityEngine;

namespace WW
{
    public class cq_info_city : WWObject, IReadSql
    {
        private int id;
        /// <summary>
        /// 宣战主题
        /// </summary>
        private string title;

        /// <summary>
        /// 宣战描述
        /// </summary>
        private string content;

        /// <summary>
        /// 开始攻城时间第几天(神圣战场)
        /// </summary>
        private int firstDay;

        /// <summary>
        /// 攻城开始时间
        /// </summary>
        private string attackBegin;

        /// <summary>
        /// 攻城结束时间
        /// </summary>
        private string attackEnd;

        /// <summary>
        /// 申请开始时间
        /// </summary>
        private string applyBegin;

        /// <summary>
        /// 申请结束时间
        /// </summary>
        private string applyEnd;

        /// <summary>
        /// 必得物品(会长)
        /// </summary>
        private int goodsMaster;

        /// <summary>
        /// 必得物品(成员)
        /// </summary>
        private int goodsMember;

        /// <summary>
        /// Cost text from the cost column, kept unparsed.
        /// </summary>
        private string cost;

        /// <summary>
        /// 攻城地图
        /// </summary>
        private int mapId;

        /// <summary>
        /// 奖励重置时间
        /// </summary>
        private string goodsResetTime;

        public int Id { get => id; set => id = value; }
        public string Title { get => title; set => title = value; }
        public string Content { get => content; set => content = value; }
        public int FirstDay { get => firstDay; set => firstDay = value; }
        public string AttackBegin { get => attackBegin; set => attackBegin = value; }
        public string AttackEnd { get => attackEnd; set => attackEnd = value; }
        public string ApplyBegin { get => applyBegin; set => applyBegin = value; }
        public string ApplyEnd { get => applyEnd; set => applyEnd = value; }
        public int GoodsMaster { get => goodsMaster; set => goodsMaster = value; }
        public int GoodsMember { get => goodsMember; set => goodsMember = value; }
        public string Cost { get => cost; set => cost = value; }
        public int MapId { get => mapId; set => mapId = value; }
        public string GoodsResetTime { get => goodsResetTime; set => goodsResetTime = value; }

        /// <summary>
        /// Columns are fetched by name, so their order in the query does not matter. The fields are
        /// assigned top to bottom, so a failing lookup leaves the later fields as they were.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            Id = read.GetInt32(read.GetOrdinal("id"));
            // Copy the key into the inherited InfoID so it matches Id.
            this.InfoID = Id;
            this.title = read.GetString(read.GetOrdinal("title"));
            this.content = read.GetString(read.GetOrdinal("content"));
            this.firstDay = read.GetInt32(read.GetOrdinal("firstDay"));
            // The attack window and the apply window below are separate begin/end string pairs.
            this.attackBegin = read.GetString(read.GetOrdinal("attackBegin"));
            this.attackEnd = read.GetString(read.GetOrdinal("attackEnd"));
            this.applyBegin = read.GetString(read.GetOrdinal("applyBegin"));
            this.applyEnd = read.GetString(read.GetOrdinal("applyEnd"));
            this.goodsMaster = read.GetInt32(read.GetOrdinal("goodsMaster"));
            this.goodsMember = read.GetInt32(read.GetOrdinal("goodsMember"));
            this.cost = read.GetString(read.GetOrdinal("cost"));
            // Map id from the mapId column, read as an int.
            this.mapId = read.GetInt32(read.GetOrdinal("mapId"));
            this.goodsResetTime = read.GetString(read.GetOrdinal("goodsResetTime"));
        }
    }
}
