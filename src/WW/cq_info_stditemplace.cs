/*
 * Maps one row of the item-place table from a SQLite reader through IReadSql.readFromReader,
 * reading each column by name. The id is also copied into the inherited infoID. The private field
 * StdMode is exposed under the property name StdMode1.
 */
using Mono.Data.Sqlite;
using System.Data;
using UnityEngine;
using System.Text;


namespace WW
{
    /// <summary>
    /// Cq_info_stditemplace. 掉落地点
    /// </summary>
    public class cq_info_stditemplace : WW.WWObject, IReadSql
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
        private string placeName;
        public string PlaceName
        {
            get
            {
                return placeName;
            }
            set
            {
                placeName = value;
            }
        }
        private int StdMode;
        public int StdMode1
        {
            get
            {
                return StdMode;
            }
            set
            {
                StdMode = value;
            }
        }

        /// <summary>
        /// Each GetOrdinal call finds its column by name, so a renamed or missing column makes the
        /// call throw and stops the read.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            this.Id = read.GetInt32(read.GetOrdinal("id"));
            this.infoID = Id;
            this.placeName = read.GetString(read.GetOrdinal("placeName"));
            this.StdMode = read.GetInt32(read.GetOrdinal("stdMode"));
        }
    }
}
