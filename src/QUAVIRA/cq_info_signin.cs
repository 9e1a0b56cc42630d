/*
 * Holds one sign-in reward row read from SQLite. It keeps type, day, start time and end time as
 * text and price and receiveOrder as ints, and readFromReader copies id into InfoID after setting
 * it.
 */
using Mono.Data.Sqlite;
using System;
using System.Text;
using UnityEngine;

namespace QUAVIRA
{
    public class cq_info_signin : WWObject, IReadSql
    {
        private int id;
        /// <summary>
        /// type and day are strings even though price is an int, so the table must store these two
        /// as text for GetString to read them.
        /// </summary>
        private string type;
        private string day;
        private int price;
        private string startTime;
        private string endTime;
        private int receiveOrder;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

         public string Day
        {
            get { return day; }
            set { day = value; }
        }

        public int Price
        {
            get { return price; }
            set { price = value; }
        }

        public string StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }

        public string EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }

        public int ReceiveOrder
        {
            get { return receiveOrder; }
            set { receiveOrder = value; }
        }

        public void readFromReader(SqliteDataReader read)
        {
            Id = read.GetInt32(read.GetOrdinal("id"));
            // Reads the backing field id, which the Id setter has just assigned, so it holds the
            // column value.
            InfoID = id;
            type = read.GetString(read.GetOrdinal("type"));
            day = read.GetString(read.GetOrdinal("day"));
            price = read.GetInt32(read.GetOrdinal("price"));
            startTime = read.GetString(read.GetOrdinal("startTime"));
            endTime = read.GetString(read.GetOrdinal("endTime"));
            receiveOrder = read.GetInt32(read.GetOrdinal("receiveOrder"));
        }
    }

}
