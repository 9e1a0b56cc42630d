/*
 * Holds one row of the info_cup table: display text and ids, a moneyType and moneys pair, max and
 * min reward arrays, match limits, card limits, three further type and num integer pairs, and
 * coldTime. readFromReader copies the plain columns with GetInt32 or GetString. It turns three
 * text columns into structured values through UtilTools: maxReward and minReward become int
 * arrays, and cardLimit becomes a list of TypeValue. The properties only store and return their
 * fields, so a caller that changes an element of a returned array or list changes the stored one.
 */
using UnityEngine;
using Mono.Data.Sqlite;
using System;
using System.Data.Common;
using System.Collections.Generic;
using LitJson;
namespace WW
{
	/// <summary>
	/// Infotable info_cup  锦标赛
	/// </summary>
	public class info_cup : WWObject ,IReadSql
	{				
		private int id;		
		private string name;		
		private string desc;
		private int nameID;
		private int descID;		
		private string pic;		
		private string wins;		
		private int moneyType;		
		private int moneys;		
		/// <summary>
		/// maxReward and minReward are filled from '#'-separated column text through
		/// UtilTools.splitInts.
		/// </summary>
		private int[] maxReward;
		private int[] minReward;
		private int endLose;		
		private int maxMatch;
		private int openLevel;
		private int macthTime;
		/// <summary>
		/// cardLimit is built from its column text by UtilTools.splitTypeValue, with '|' and '#'
		/// passed as separators.
		/// </summary>
		private List<TypeValue> cardLimit;
		private int baseLimit;
		/// <summary>
		/// tips is an int here, unlike the string tips in info_chose.
		/// </summary>
		private int	tips;
		private int sceneID;
		/// <summary>
		/// The _o pair, the unsuffixed min pair and the _t pair are three separate type and num
		/// pairs, each read from its own column.
		/// </summary>
		private int maxmoneyType_o;
		private int maxmoneyNum_o;
		private int minmoneyType;
		private int minmoneyNum;
		private int maxmoneyType_t;
		private int maxmoneyNum_t;
		/// <summary>
		/// coldTime is a long, but readFromReader fills it from GetInt32, so a loaded value always
		/// lies within the 32-bit int range.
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
				return desc;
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

		public string Wins {
			get {
				return this.wins;
			}
			set {
				wins = value;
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

		public int EndLose {
			get {
				return endLose;
			}
			set {
				endLose = value;
			}
		}

		public int MaxMatch {
			get {
				return maxMatch;
			}
			set {
				maxMatch = value;
			}
		}

		public int OpenLevel {
			get {
				return openLevel;
			}
			set {
				openLevel = value;
			}
		}

		public int MacthTime {
			get {
				return macthTime;
			}
			set {
				macthTime = value;
			}
		}

		public List<TypeValue> CardLimit {
			get {
				return cardLimit;
			}
			set {
				cardLimit = value;
			}
		}

		public int BaseLimit {
			get {
				return baseLimit;
			}
			set {
				baseLimit = value;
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

		public int SceneID {
			get {
				return sceneID;
			}
			set {
				sceneID = value;
			}
		}

		public int MaxmoneyType_o {
			get {
				return maxmoneyType_o;
			}
			set {
				maxmoneyType_o = value;
			}
		}

		public int MaxmoneyNum_o {
			get {
				return maxmoneyNum_o;
			}
			set {
				maxmoneyNum_o = value;
			}
		}

		public int MinmoneyType {
			get {
				return minmoneyType;
			}
			set {
				minmoneyType = value;
			}
		}

		public int MinmoneyNum {
			get {
				return minmoneyNum;
			}
			set {
				minmoneyNum = value;
			}
		}

		public int MaxmoneyType_t {
			get {
				return maxmoneyType_t;
			}
			set {
				maxmoneyType_t = value;
			}
		}

		public int MaxmoneyNum_t {
			get {
				return maxmoneyNum_t;
			}
			set {
				maxmoneyNum_t = value;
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
        /// Expects the reader to be on a row already. Id is assigned first so that infoID can copy
        /// it; the rest of the order is free because each column is located by name.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            Id = read.GetInt32(read.GetOrdinal("id"));
            infoID = Id;
            Name = read.GetString(read.GetOrdinal("name"));
            Desc = read.GetString(read.GetOrdinal("desc"));
            NameID = read.GetInt32(read.GetOrdinal("nameID"));
            DescID = read.GetInt32(read.GetOrdinal("descID"));
            Pic = read.GetString(read.GetOrdinal("pic"));
            Wins = read.GetString(read.GetOrdinal("wins"));
            MoneyType = read.GetInt32(read.GetOrdinal("moneyType"));
            Moneys = read.GetInt32(read.GetOrdinal("moneys"));

            // StringSplitOptions.RemoveEmptyEntries is passed along with the '#' separator, and
            // each result replaces whatever array the property held before.
            MaxReward = UtilTools.splitInts(read.GetString(read.GetOrdinal("maxReward")), '#', StringSplitOptions.RemoveEmptyEntries);
            MinReward = UtilTools.splitInts(read.GetString(read.GetOrdinal("minReward")), '#', StringSplitOptions.RemoveEmptyEntries);

            EndLose = read.GetInt32(read.GetOrdinal("endLose"));
            MaxMatch = read.GetInt32(read.GetOrdinal("maxMatch"));
            OpenLevel = read.GetInt32(read.GetOrdinal("openLevel"));
            MacthTime = read.GetInt32(read.GetOrdinal("macthTime"));

            // The type argument List<TypeValue> sets the collection type that splitTypeValue
            // returns; '|' and '#' are passed in that order.
            CardLimit = UtilTools.splitTypeValue<List<TypeValue>>(read.GetString(read.GetOrdinal("cardLimit")), '|', '#');
            BaseLimit = read.GetInt32(read.GetOrdinal("baseLimit"));
            Tips = read.GetInt32(read.GetOrdinal("tips"));
            SceneID = read.GetInt32(read.GetOrdinal("sceneID"));
            MaxmoneyType_o = read.GetInt32(read.GetOrdinal("maxmoneyType_o"));
            MaxmoneyNum_o = read.GetInt32(read.GetOrdinal("maxmoneyNum_o"));
            MinmoneyType = read.GetInt32(read.GetOrdinal("minmoneyType"));
            MinmoneyNum = read.GetInt32(read.GetOrdinal("minmoneyNum"));
            MaxmoneyType_t = read.GetInt32(read.GetOrdinal("maxmoneyType_t"));
            MaxmoneyNum_t = read.GetInt32(read.GetOrdinal("maxmoneyNum_t"));
            // The int from GetInt32 is widened to long without any cast for ColdTime.
            ColdTime = read.GetInt32(read.GetOrdinal("coldTime"));
        }
	}
}
