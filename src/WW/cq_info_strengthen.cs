/*
 * Maps one row of the strengthen table from a SQLite reader, reading each column by name through
 * GetOrdinal. Every column is required and none has a fallback, so a missing or unreadable column
 * throws out of readFromReader and leaves the later fields unset.
 */
using System.Data;
using UnityEngine;
using System.Text;
using Mono.Data.Sqlite;

namespace WW
{
    /// <summary>
    /// Cq_info_strengthen. 强化显示参数
    /// </summary>
    public class cq_info_strengthen : WW.WWObject, IReadSql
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
        private string childType;
        public string ChildType
        {
            get
            {
                return childType;
            }
            set
            {
                childType = value;
            }
        }
        private int strProp;
        public int StrProp
        {
            get
            {
                return strProp;
            }
            set
            {
                strProp = value;
            }
        }
        /// <summary>
        /// cost is kept as the raw string from the table and is not split or converted here.
        /// </summary>
        private string cost;
        public string Cost
        {
            get
            {
                return cost;
            }
            set
            {
                cost = value;
            }
        }
        private int needLevel;
        public int NeedLevel
        {
            get
            {
                return needLevel;
            }
            set
            {
                needLevel = value;
            }
        }
        private int strLevel;
        public int StrLevel
        {
            get
            {
                return strLevel;
            }
            set
            {
                strLevel = value;
            }
        }
        private int strRate;
        public int StrRate
        {
            get
            {
                return strRate;
            }
            set
            {
                strRate = value;
            }
        }



        /// <summary>
        /// The reads run in a different order from the declarations. That is harmless, because each
        /// value is found by column name rather than position.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            this.Id = read.GetInt32(read.GetOrdinal("id"));
            // The id is copied into the inherited infoID right after it is read, so the key is set
            // even if a later column fails.
            this.infoID = Id;
            this.childType = read.GetString(read.GetOrdinal("childType"));
            this.strProp = read.GetInt32(read.GetOrdinal("strProp"));
            this.strLevel = read.GetInt32(read.GetOrdinal("strLevel"));
            this.needLevel = read.GetInt32(read.GetOrdinal("needLevel"));
            this.cost = read.GetString(read.GetOrdinal("cost"));
            this.strRate = read.GetInt32(read.GetOrdinal("strRate"));

        }
    }
}
