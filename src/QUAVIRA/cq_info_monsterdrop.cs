/*
 * Holds one drop-table row from SQLite; readFromReader reads id, desc and dropList by column name
 * and copies id into the inherited InfoID.
 */
using Mono.Data.Sqlite;
using System.Text;
using UnityEngine;

namespace QUAVIRA
{
    public class cq_info_monsterdrop : WWObject, IReadSql
    {
        private int id;
        private string desc;
        private int num;
        private int cardNum;
        /// <summary>
        /// Kept as the raw column text; this class does not parse it into individual drops.
        /// </summary>
        private string dropList;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public string Desc
        {
            get { return desc; }
            set { desc = value; }
        }
        public int Num
        {
            get { return num; }
            set { num = value; }
        }
        public int CardNum
        {
            get { return cardNum; }
            set { cardNum = value; }
        }
        public string DropList
        {
            get { return dropList; }
            set { dropList = value; }
        }
        /// <summary>
        /// Columns are looked up by name, so their order in the table does not matter.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            id = read.GetInt32(read.GetOrdinal("id"));
            this.InfoID = id;
            desc = read.GetString(read.GetOrdinal("desc"));
            dropList = read.GetString(read.GetOrdinal("dropList"));
        }
    }
}
