/*
 * Maps one row of the card star table onto five integer properties. readFromReader fills them by
 * column name from the current row and copies id into infoID.
 */
using UnityEngine;
using Mono.Data.Sqlite;
using System.Data.Common;
using LitJson;
namespace WW
{
	/// <summary>
	/// Infotable info_card		卡牌升星属性 
	/// </summary>
	public class info_card_star : WWObject ,IReadSql
	{
		private int id;			
		private int starLv;		
		private int quality;		
		private int num;		
		private int gold;				

		public int Id {
			get {
				return this.id;
			}
			set {
				id = value;
			}
		}

		public int StarLv {
			get {
				return starLv;
			}
			set {
				starLv = value;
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

        /// <summary>
        /// Each lookup uses GetOrdinal by name, so column order in the query does not matter; the
        /// caller positions the reader on a row first.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            this.id = read.GetInt32(read.GetOrdinal("id"));
            this.infoID = this.id;
            this.starLv = read.GetInt32(read.GetOrdinal("starLv"));
            this.quality = read.GetInt32(read.GetOrdinal("quality"));
            this.num = read.GetInt32(read.GetOrdinal("num"));
            this.gold = read.GetInt32(read.GetOrdinal("gold"));
        }
	}
}
