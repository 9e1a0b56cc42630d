/*
 * Maps one row of the title-word table, a key with its text and font size. readFromReader copies
 * each column by name and sets the inherited infoID to id.
 */
using Mono.Data.Sqlite;
using System;

namespace WW
{
    /// <summary>
    /// 系统_标题词语实体
    /// </summary>
    public class system_title : WWObject, IReadSql
    {
        //编号
        private Int32 id;
        //键
        private String key;
        //内容
        private String desc;
        //字体大小
        private int fontSize;

        public Int32 Id
        {
            get { return id; }
            set { id = value; }
        }

        public String Key
        {
            get { return key; }
            set { key = value; }
        }

        public String Desc
        {
            get { return desc; }
            set { desc = value; }
        }

        public int FontSize
        {
            get { return fontSize; }
            set { fontSize = value; }
        }

        /// <summary>
        /// fontSize is read as an integer with no range check, so a zero or negative size passes
        /// through as stored.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            id = read.GetInt32(read.GetOrdinal("id"));
            infoID = id;
            key = read.GetString(read.GetOrdinal("key"));
            desc = read.GetString(read.GetOrdinal("desc"));
            fontSize = read.GetInt32(read.GetOrdinal("fontSize"));
        }
    }
}
