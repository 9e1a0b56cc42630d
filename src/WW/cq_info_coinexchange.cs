/*
 * Holds one coin exchange row. readFromReader reads id, the tip text, the cost text, the button
 * text, the int reward and the int daojuid from the reader's current row. It copies id into the
 * inherited InfoID. Cost stays a raw string while the reward is read as a whole number.
 */
using Mono.Data.Sqlite;
using System.Data;
using UnityEngine;

namespace WW
{
    public class cq_info_coinexchange : WWObject, IReadSql
    {

        private int id;
        /// <summary>
        /// 提示文本
        /// </summary>
        private string tipsWord;
        /// <summary>
        /// 消费
        /// </summary>
        private string cost;
        /// <summary>
        /// 按钮文字
        /// </summary>
        private string buttonWord;
        /// <summary>
        /// 奖励金币数
        /// </summary>
        private int reward;
        /// <summary>
        /// 道具id
        /// </summary>
        private int daojuid;


        public int Id { get => id; set => id = value; }
        public string TipsWord { get => tipsWord; set => tipsWord = value; }
        public string Cost { get => cost; set => cost = value; }
        public string ButtonWord { get => buttonWord; set => buttonWord = value; }
        public int Reward { get => reward; set => reward = value; }
        public int Daojuid { get => daojuid; set => daojuid = value; }

        /// <summary>
        /// Lookups are by column name, each with the getter for its field type.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            Id = read.GetInt32(read.GetOrdinal("id"));
            // Copy the key into the base class so InfoID equals Id.
            this.InfoID = Id;
            TipsWord = read.GetString(read.GetOrdinal("tipsWord"));
            Cost = read.GetString(read.GetOrdinal("cost"));
            ButtonWord = read.GetString(read.GetOrdinal("buttonWord"));
            Reward = read.GetInt32(read.GetOrdinal("reward"));
            Daojuid = read.GetInt32(read.GetOrdinal("daojuid"));
        }

    }
}
