/*
 * Holds one row of the info_cup_custom table: display text and ids, a moneyType and moneys pair,
 * max and min reward arrays, match counts and timings, and coldTime stored as a long.
 * readFromReader copies most columns by name through the property setters and turns the two reward
 * columns into int arrays with UtilTools.splitInts on '#'. The properties only store and return
 * values, so the reward arrays are handed out by reference.
 */
using UnityEngine;
using Mono.Data.Sqlite;
using System;
using System.Data.Common;
using LitJson;
namespace WW
{
	/// <summary>
	/// Infotable info_cup_custom  自定义杯赛玩法
	/// </summary>
	public class info_cup_custom : WWObject ,IReadSql
	{		
		private int id; 		
		private string name;
		private string desc;
		private int nameID;
		private int descID;
		private string pic;		
		private int moneyType;		
		private int moneys;		
		private int[] maxReward;
		private int[] minReward;		
		private int macthPlayNum;		
		private int matchTime;		
		private int readyTime;		
		private int tips;		
		private int times;		
		/// <summary>
		/// times and nameNum are separate integer columns, and nothing in this class relates them
		/// to each other.
		/// </summary>
		private int nameNum; 	
		private int openLv; 	
		private int sceneID; 
		private int maxRewardNum;	
		/// <summary>
		/// coldTime is a long but is loaded through GetInt32, so a loaded value never exceeds the
		/// int range.
		/// </summary>
		private long coldTime;	
		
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

		public string Desc {
			get {
				return this.desc;
			}
			set {
				desc = value;
			}
		}

		public int NameID {
			get {
				return nameID;
			}
			set {
				nameID = value;
			}
		}

		public int DescID {
			get {
				return descID;
			}
			set {
				descID = value;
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

		public int MoneyType {
			get {
				return moneyType;
			}
			set {
				moneyType = value;
			}
		}

		public int Moneys {
			get {
				return moneys;
			}
			set {
				moneys = value;
			}
		}

		public int MacthPlayNum {
			get {
				return macthPlayNum;
			}
			set {
				macthPlayNum = value;
			}
		}

		public int MatchTime {
			get {
				return matchTime;
			}
			set {
				matchTime = value;
			}
		}

		public int ReadyTime {
			get {
				return readyTime;
			}
			set {
				readyTime = value;
			}
		}

		public int Tips {
			get {
				return tips;
			}
			set {
				tips = value;
			}
		}

		public int[] MaxReward {
			get {
				return maxReward;
			}
			set {
				maxReward = value;
			}
		}

		public int[] MinReward {
			get {
				return minReward;
			}
			set {
				minReward = value;
			}
		}

		public int Times {
			get {
				return times;
			}
			set {
				times = value;
			}
		}

		public int NameNum {
			get {
				return nameNum;
			}
			set {
				nameNum = value;
			}
		}

		public int OpenLv {
			get {
				return openLv;
			}
			set {
				openLv = value;
			}
		}

		public int SceneID {
			get {
				return sceneID;
			}
			set {
				sceneID = value;
			}
		}

		public int MaxRewardNum {
			get {
				return maxRewardNum;
			}
			set {
				maxRewardNum = value;
			}
		}

		public long ColdTime {
			get {
				return coldTime;
			}
			set {
				coldTime = value;
			}
		}

        /// <summary>
        /// The reader must already be on a row. Id is set before infoID copies it; the other reads
        /// depend on nothing earlier, because each column is located by name.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            Id = read.GetInt32(read.GetOrdinal("id"));
            this.infoID = Id;
            Name = read.GetString(read.GetOrdinal("name"));
            Desc = read.GetString(read.GetOrdinal("desc"));
            NameID = read.GetInt32(read.GetOrdinal("nameID"));
            DescID = read.GetInt32(read.GetOrdinal("descID"));
            Pic = read.GetString(read.GetOrdinal("pic"));
            MoneyType = read.GetInt32(read.GetOrdinal("moneyType"));
            Moneys = read.GetInt32(read.GetOrdinal("moneys"));
            // Both reward columns go to splitInts with '#' and RemoveEmptyEntries, the same way
            // info_cup reads its reward columns.
            MaxReward = UtilTools.splitInts(read.GetString(read.GetOrdinal("maxReward")), '#', StringSplitOptions.RemoveEmptyEntries);
            MinReward = UtilTools.splitInts(read.GetString(read.GetOrdinal("minReward")), '#', StringSplitOptions.RemoveEmptyEntries);
            MacthPlayNum = read.GetInt32(read.GetOrdinal("macthPlayNum"));
            MatchTime = read.GetInt32(read.GetOrdinal("matchTime"));
            ReadyTime = read.GetInt32(read.GetOrdinal("readyTime"));
            Tips = read.GetInt32(read.GetOrdinal("tips"));
            Times = read.GetInt32(read.GetOrdinal("times"));
            // OpenLv is read before NameNum although it is declared after it; order does not
            // matter among these by-name reads.
            OpenLv = read.GetInt32(read.GetOrdinal("openLv"));
            NameNum = read.GetInt32(read.GetOrdinal("nameNum"));
            // maxRewardNum is a plain integer column, separate from the MaxReward array parsed
            // above.
            MaxRewardNum = read.GetInt32(read.GetOrdinal("maxRewardNum"));
            // The int from GetInt32 is widened to long without any cast for ColdTime.
            ColdTime = read.GetInt32(read.GetOrdinal("coldTime"));
        }
	}
}
