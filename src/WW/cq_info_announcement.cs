/*
 * Holds one announcement row. readFromReader reads id, condition, desc, variableNum and place from
 * the reader's current row and copies id into the inherited InfoID. Condition and place stay
 * unparsed strings. VariableNum is read from its own column rather than counted from desc, so the
 * two are only in step if the table keeps them so.
 */
using Mono.Data.Sqlite;
using System.Data;
using UnityEngine;

namespace WW
{
    public class cq_info_announcement : WWObject, IReadSql
    {
        private int id;
        /// <summary>
        /// Raw text of the condition column, stored as read.
        /// </summary>
        private string condition;
        /// <summary>
        /// 说明
        /// </summary>
        private string desc;

        /// <summary>
        /// 记录描述中的变量数量
        /// </summary>
        private int variableNum;

        /// <summary>
        /// 传闻位置
        /// </summary>
        private string place;

        public int Id { get => id; set => id = value; }
        public string Desc { get => desc; set => desc = value; }
        public int VariableNum { get => variableNum; set => variableNum = value; }
        public string Place { get => place; set => place = value; }
        public string Condition { get => condition; set => condition = value; }

        /// <summary>
        /// Values are fetched by column name, each with the getter matching its field type.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            Id = read.GetInt32(read.GetOrdinal("id"));
            this.InfoID = Id;
            Condition = read.GetString(read.GetOrdinal("condition"));
            Desc = read.GetString(read.GetOrdinal("desc"));
            VariableNum = read.GetInt32(read.GetOrdinal("variableNum"));
            Place = read.GetString(read.GetOrdinal("place"));
        }
    }
}
