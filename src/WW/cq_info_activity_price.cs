/*
 * Holds one reward row. readFromReader reads id, coins, items, equips and jobsEquips from the
 * reader's current row and copies id into the inherited InfoID. The four reward columns stay raw
 * strings, so splitting them into amounts or item ids is left to callers. Equipment that is the
 * same for every job and equipment that varies by job come from separate columns.
 */
using Mono.Data.Sqlite;
using System.Data;
using UnityEngine;

namespace WW
{
    public class cq_info_activity_price : WWObject, IReadSql
    {
        private int id;

        /// <summary>
        /// 奖励内容-金币
        /// </summary>
        private string coins;

        /// <summary>
        /// 奖励内容-物品
        /// </summary>
        private string items;

        /// <summary>
        /// 奖励内容-装备不分职业
        /// </summary>
        private string equips;

        /// <summary>
        /// 奖励内容-装备分职业
        /// </summary>
        private string jobsEquips;

        public int Id { get => id; set => id = value; }
        public string Coins { get => coins; set => coins = value; }
        public string Items { get => items; set => items = value; }
        public string Equips { get => equips; set => equips = value; }
        public string JobsEquips { get => jobsEquips; set => jobsEquips = value; }

        /// <summary>
        /// Columns are found by name, so they may come back in any order.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            Id = read.GetInt32(read.GetOrdinal("id"));
            this.InfoID = Id;
            Coins = read.GetString(read.GetOrdinal("coins"));
            Items = read.GetString(read.GetOrdinal("items"));
            Equips = read.GetString(read.GetOrdinal("equips"));
            JobsEquips = read.GetString(read.GetOrdinal("jobsEquips"));
        }
    }
}
