/*
 * Maps one row of the sensitive-word table, an id and the word kept in name. readFromReader copies
 * both columns and sets the inherited infoID to id.
 */
using Mono.Data.Sqlite;
using System;

namespace WW
{
    /// <summary>
    /// 系统_敏感词实体
    /// </summary>
    public class system_word_sensitive : WWObject, IReadSql
    {
        private Int32 id;

        private String name;

        public Int32 Id
        {
            get { return id; }
            set { id = value; }
        }

        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        public void readFromReader(SqliteDataReader read)
        {
            id = read.GetInt32(read.GetOrdinal("id"));
            infoID = id;
            name = read.GetString(read.GetOrdinal("name"));
        }
    }
}
