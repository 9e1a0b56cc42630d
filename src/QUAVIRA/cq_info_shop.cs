/*
 * Holds one shop listing row from SQLite: readFromReader fills the id, type, goods id, sell window
 * strings, sell type and sell count, and copies id into InfoID.
 */
using Mono.Data.Sqlite;
using System;
using System.Text;
using UnityEngine;

namespace QUAVIRA
{
    public class cq_info_shop : WWObject, IReadSql
    {
        private int id;
        private int type;
        private int goodsId;
        /// <summary>
        /// The sell begin and end times stay raw strings; nothing here parses them or checks that
        /// the begin time comes before the end time.
        /// </summary>
        private string sellBeginTime;
        private string sellEndTime;
        private int sellType;
        private int sellNum;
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
        public int GoodsId
        {
            get { return goodsId; }
            set { goodsId = value; }
        }
        public string SellBeginTime
        {
            get { return sellBeginTime; }
            set { sellBeginTime = value; }
        }
        public string SellEndTime
        {
            get { return sellEndTime; }
            set { sellEndTime = value; }
        }
        public int SellType
        {
            get { return sellType; }
            set { sellType = value; }
        }
        public int SellNum
        {
            get { return sellNum; }
            set { sellNum = value; }
        }

        /// <summary>
        /// Only Id goes through its setter; the other columns are written straight to fields, which
        /// is equivalent only while every setter is a plain assignment.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            Id = read.GetInt32(read.GetOrdinal("id"));
            this.InfoID = Id;
            type = read.GetInt32(read.GetOrdinal("type"));
            goodsId = read.GetInt32(read.GetOrdinal("goodsId"));
            sellBeginTime = read.GetString(read.GetOrdinal("sellBeginTime"));
            sellEndTime = read.GetString(read.GetOrdinal("sellEndTime"));
            sellType = read.GetInt32(read.GetOrdinal("sellType"));
            sellNum = read.GetInt32(read.GetOrdinal("sellNum"));
        }
    }

}
