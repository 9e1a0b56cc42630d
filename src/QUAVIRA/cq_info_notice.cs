/*
 * Holds one notice row: readFromReader reads id, title and desc by column name and copies id into
 * the inherited InfoID.
 */
using Mono.Data.Sqlite;
using System.Text;
using UnityEngine;
namespace QUAVIRA
{
    /// <summary>
    /// 系统公告
    /// </summary>
    public class cq_info_notice : WWObject, IReadSql
    {
        private int id;
        private string title;
        private string desc;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public string Desc
        {
            get { return desc; }
            set { desc = value; }
        }

        /// <summary>
        /// Title and desc are read with GetString and stored as they are, with no trimming or
        /// length limit, and all three values go through their property setters.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            Id = read.GetInt32(read.GetOrdinal("id"));
            this.InfoID = Id;
            Title = read.GetString(read.GetOrdinal("title"));
            Desc = read.GetString(read.GetOrdinal("desc"));
        }
    }

}
