/*
 * Holds one text row: readFromReader reads id, name and desc from the reader's current row and
 * copies id into the inherited InfoID.
 */
using Mono.Data.Sqlite;
using System.Data;
using UnityEngine;

namespace WW
{
    public class cq_info_activity_word : WWObject, IReadSql
    {

        private int id;

        /// <summary>
        /// 活动名称
        /// </summary>
        private string name;

        /// <summary>
        /// 文案描述
        /// </summary>
        private string desc;

        public int Id { get => id; set => id = value; }
        public string Name { get => name; set => name = value; }
        public string Desc { get => desc; set => desc = value; }

        /// <summary>
        /// Lookups are by column name, so the query's column order does not matter.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            Id = read.GetInt32(read.GetOrdinal("id"));
            this.InfoID = Id;
            Name = read.GetString(read.GetOrdinal("name"));
            Desc = read.GetString(read.GetOrdinal("desc"));
        }

    }
}
