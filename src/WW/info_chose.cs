/*
 * Holds one row of the info_chose table: a name and its nameid, plus pic, locking, tips and bg
 * values. readFromReader fills them by column name from the current row.
 */
using UnityEngine;
using Mono.Data.Sqlite;
using System.Data.Common;
using LitJson;
namespace WW
{
	/// <summary>
	/// infotable info_chose  选择
	/// </summary>
	public class info_chose : WWObject ,IReadSql
	{		
		private int id;		
		private string name;
		private int nameid;
		private string pic;		
		private int locking;		
		private string tips;		
		private string bg;
		
		public int Id {
			get {
				return this.id;
			}
			set {
				id = value;
			}
		}

		public string Name {
			get {
				return this.name;
			}
			set {
				name = value;
			}
		}

		public string Pic {
			get {
				return this.pic;
			}
			set {
				pic = value;
			}
		}

		public int Locking {
			get {
				return locking;
			}
			set {
				locking = value;
			}
		}

		public string Tips {
			get {
				return tips;
			}
			set {
				tips = value;
			}
		}
		
		public string Bg {
			get {
				return bg;
			}
			set {
				bg = value;
			}
		}

		public int Nameid {
			get {
				return nameid;
			}
			set {
				nameid = value;
			}
		}

        /// <summary>
        /// Assigns through the public setters rather than the fields; the setters only store, so
        /// the effect is the same as writing the fields directly. Id is set before infoID reads it
        /// back, so infoID gets the row id.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            this.Id = read.GetInt32(read.GetOrdinal("id"));
            this.infoID = this.Id;
            this.Name = read.GetString(read.GetOrdinal("name"));
            this.Pic = read.GetString(read.GetOrdinal("pic"));
            this.Locking = read.GetInt32(read.GetOrdinal("locking"));
            this.Tips = read.GetString(read.GetOrdinal("tips"));
            this.Bg = read.GetString(read.GetOrdinal("bg"));
            this.Nameid = read.GetInt32(read.GetOrdinal("nameid"));
        }
	}
}
