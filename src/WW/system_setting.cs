/*
 * Maps one row of the settings table: a key with its value text, description, type and clasz, all
 * read as strings except id. readFromReader copies each column by name and sets the inherited
 * infoID to id.
 */
using Mono.Data.Sqlite;
using System;

namespace WW
{
    /// <summary>
    /// 系统_设置_游戏功能类
    /// </summary>
    public class system_setting : WWObject, IReadSql
    {
        //  id,key,Values,desc,type,clasz
        //编号
        private Int32 id;
        //键
        private String key;
        //内容
        private String values;
        //描述
        private String desc;
        //类型
        private String type;
        //类型


        private String clasz;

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

        /// <summary>
        /// Kept as raw text; this class converts it to no other type.
        /// </summary>
        public String Values
        {
            get { return values; }
            set { values = value; }
        }

        public String Desc
        {
            get { return desc; }
            set { desc = value; }
        }

        public String Type
        {
            get { return type; }
            set { type = value; }
        }
        public String Clasz
        {
            get { return clasz; }
            set { clasz = value; }
        }

        /// <summary>
        /// desc, type and clasz are read without IsDBNull checks, so each row is expected to fill
        /// them.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            id = read.GetInt32(read.GetOrdinal("id"));
            infoID = id;
            key = read.GetString(read.GetOrdinal("key"));
            values = read.GetString(read.GetOrdinal("values"));
            desc = read.GetString(read.GetOrdinal("desc"));
            type = read.GetString(read.GetOrdinal("type"));
            clasz = read.GetString(read.GetOrdinal("clasz"));
        }
    }
}
