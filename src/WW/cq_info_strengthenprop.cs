/*
 * Maps one row of the strengthen-property table from a SQLite reader. It reads id, equipPosition,
 * limitLevel and addProp by column name with no fallback, so any missing column throws.
 */
using System.Data;
using UnityEngine;
using System.Text;
using Mono.Data.Sqlite;

namespace WW
{
    /// <summary>
    /// Cq_info_strengthenprop. 强化代码
    /// </summary>
    public class cq_info_strengthenprop : WW.WWObject, IReadSql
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
        private int equipPosition;
        public int EquipPosition
        {
            get
            {
                return equipPosition;
            }
            set
            {
                equipPosition = value;
            }
        }
        private int limitLevel;
        public int LimitLevel
        {
            get
            {
                return limitLevel;
            }
            set
            {
                limitLevel = value;
            }
        }
        /// <summary>
        /// addProp stays the raw string from the table; nothing here splits it into separate
        /// properties.
        /// </summary>
        private string addProp;
        public string AddProp
        {
            get
            {
                return addProp;
            }
            set
            {
                addProp = value;
            }
        }

        public void readFromReader(SqliteDataReader read)
        {
            this.Id = read.GetInt32(read.GetOrdinal("id"));
            // The id is copied into the inherited infoID before the other columns are read, so the
            // key is in place even if a later read throws.
            this.infoID = Id;
            this.equipPosition = read.GetInt32(read.GetOrdinal("equipPosition"));
            this.limitLevel = read.GetInt32(read.GetOrdinal("limitLevel"));
            this.addProp = read.GetString(read.GetOrdinal("addProp"));

        }
    }
}
