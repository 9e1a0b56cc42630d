/*
 * Holds one bead type's row: its icon, the hero it belongs to, and its energy, heal and per-bead
 * count values. readFromReader fills the fields by column name from the current SqliteDataReader
 * row and mirrors the id into the base InfoID.
 */
using System.Data;
using Mono.Data.Sqlite;

namespace WW{
	public class pad_bead : WWObject, IReadSql
		{
		private int id ; //编号

		private string icon ; //图标

		private int heroid ; //对应英雄编号

		private int energy ; //散珠获得能量大小（技能能量）

		private int heal ; //珠子治疗血量

		private int count ; //消除一个珠子所获得大小

		
		public  int Id {
			get {
				return id;
			}
			set {
				id = value;
			}
		}
		public  string Icon {
			get {
				return icon;
			}
			set {
				icon = value;
			}
		}
		
		public  int Heroid {
			get {
				return heroid;
			}
			set {
				heroid = value;
			}
		}
		
		public  int Energy {
			get {
				return energy;
			}
			set {
				energy = value;
			}
		}
		
		public  int Heal {
			get {
				return heal;
			}
			set {
				heal = value;
			}
		}
		
		public  int Count {
			get {
				return count;
			}
			set {
				count = value;
			}
		}


		#region IReadSql implementation
		public void readFromReader (SqliteDataReader read){
			this.id = read.GetInt32 (read.GetOrdinal ("id"));
            // InfoID is assigned through the base property right after the id is read, so both
            // hold the same number.
            InfoID = id;
			this.icon = read.GetString (read.GetOrdinal ("icon"));
			this.heroid = read.GetInt32 (read.GetOrdinal ("heroid"));
			this.energy = read.GetInt32 (read.GetOrdinal ("energy"));
			this.heal = read.GetInt32 (read.GetOrdinal ("heal"));
			this.count = read.GetInt32 (read.GetOrdinal ("count"));
		}
		#endregion
	}
}
