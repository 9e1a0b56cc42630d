/*
 * Holds one row pairing a type and an item id with their display words and a cost string.
 * readFromReader reads each column by name through the property setters and copies id into InfoID.
 */
using Mono.Data.Sqlite;
using System;
using System.Text;
using UnityEngine;
namespace QUAVIRA
{
    public class cq_info_specialring : WWObject, IReadSql
    {
        private int id;
        private int type;
        private string typeWord;
        private int itemId;
        private string itemWord;
        /// <summary>
        /// Cost is stored as raw text; nothing here splits it into amounts, so its format is
        /// decided by the code that reads Cost.
        /// </summary>
        private string cost;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public int Type
        {
            get { return type; }
            set { type = value; }
        }
        public string TypeWord
        {
            get { return typeWord; }
            set { typeWord = value; }
        }
        public int ItemId
        {
            get { return itemId; }
            set { itemId = value; }
        }
        public string ItemWord
        {
            get { return itemWord; }
            set { itemWord = value; }
        }
        public string Cost
        {
            get { return cost; }
            set { cost = value; }
        }

        /// <summary>
        /// Every value passes through its setter, so adding logic to a setter also changes what
        /// happens during loading.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            this.Id = read.GetInt32(read.GetOrdinal("id"));
            this.InfoID = Id;
            this.Type = read.GetInt32(read.GetOrdinal("type"));
            this.TypeWord = read.GetString(read.GetOrdinal("typeWord"));
            this.ItemId = read.GetInt32(read.GetOrdinal("itemId"));
            this.ItemWord = read.GetString(read.GetOrdinal("itemWord"));
            this.Cost = read.GetString(read.GetOrdinal("cost"));
        }
    }
}
