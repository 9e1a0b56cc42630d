/*
 * Represents one row of the card strengthening table: level, quality, num, gold and addRoleExp as
 * integers keyed by id. readFromReader copies each column by name from the current row and mirrors
 * id into infoID. The properties only store and return values.
 */
using UnityEngine;
using Mono.Data.Sqlite;
using System.Data.Common;
using LitJson;
namespace WW
{
	/// <summary>
	/// Infotable info_card_uplevel  卡牌强化
	/// </summary>
	public class info_card_uplevel : WWObject ,IReadSql
	{		
		private int id;
		private int level;
		private int quality;
		private int num;
		private int gold;
		private int addRoleExp;
		
		public int Id {
			get {
				return this.id;
			}
			set {
				id = value;
			}
		}

		public int Level {
			get {
				return level;
			}
			set {
				level = value;
			}
		}

		public int Quality {
			get {
				return quality;
			}
			set {
				quality = value;
			}
		}

		public int Num {
			get {
				return num;
			}
			set {
				num = value;
			}
		}

		public int Gold {
			get {
				return gold;
			}
			set {
				gold = value;
			}
		}

		public int AddRoleExp {
			get {
				return addRoleExp;
			}
			set {
				addRoleExp = value;
			}
		}

        /// <summary>
        /// Writes the fields directly rather than through the properties; since the setters only
        /// store, either route gives the same result.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            this.id = read.GetInt32(read.GetOrdinal("id"));
            this.infoID = this.id;
            this.level = read.GetInt32(read.GetOrdinal("level"));
            this.quality = read.GetInt32(read.GetOrdinal("quality"));
            this.num = read.GetInt32(read.GetOrdinal("num"));
            this.gold = read.GetInt32(read.GetOrdinal("gold"));
            this.addRoleExp = read.GetInt32(read.GetOrdinal("addRoleExp"));
        }
	}
}
