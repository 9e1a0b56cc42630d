/*
 * Maps one row of the tips table, a key with its description text and an integer type.
 * readFromReader copies each column by name and sets the inherited infoID to id.
 */
using Mono.Data.Sqlite;
using System;

namespace WW
{
    /// <summary>
    /// 系统_提示描述对象
    /// </summary>
    public class system_tips : WWObject, IReadSql
    {
        // id,key,desc,type
 
        //编号
        private Int32 id;
        //键
        private String key;
        //内容
        private String desc;
        //类型
        private int type;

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

        public int Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// After this runs, Id and the inherited infoID hold the same row id.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            id = read.GetInt32(read.GetOrdinal("id"));
            infoID = id;
            key = read.GetString(read.GetOrdinal("key"));
            desc = read.GetString(read.GetOrdinal("desc"));
            type = read.GetInt32(read.GetOrdinal("type"));
        }
    }
}
