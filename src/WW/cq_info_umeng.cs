/*
 * Maps one table row from a SQLite reader into id, name, desc and isfirst, reading each column by
 * name with no fallback.
 */
using System.Data;
using UnityEngine;
using System.Text;
using Mono.Data.Sqlite;

namespace WW
{
    /// <summary>
    /// 友盟埋点表
    /// </summary>
    public class cq_info_umeng : WW.WWObject, IReadSql
    {
        private int id;
        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        private string name;
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        private string desc;
        public string Desc
        {
            get
            {
                return desc;
            }
            set
            {
                desc = value;
            }
        }

        /// <summary>
        /// isfirst is kept as the raw int from the table, not converted to bool.
        /// </summary>
        private int isfirst;
        public int Isfirst
        {
            get
            {
                return isfirst;
            }
            set
            {
                isfirst = value;
            }
        }

        public void readFromReader(SqliteDataReader read)
        {
            this.Id = read.GetInt32(read.GetOrdinal("id"));
            // The key is written through the inherited InfoID property, whereas several other row
            // types assign the infoID field directly.
            this.InfoID = Id;
            this.Name = read.GetString(read.GetOrdinal("name"));
            this.Desc = read.GetString(read.GetOrdinal("desc"));
            this.Isfirst = read.GetInt32(read.GetOrdinal("isfirst"));
        }
    }
}
