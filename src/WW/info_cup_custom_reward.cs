/*
 * Holds one row of info_cup_custom_reward: integer bounds minNum and maxNum, two ids, and the
 * rewards and rewardDesc columns. readFromReader keeps those two columns as raw strings in
 * RewardsStr and RewardDescStr. The List<TypeValue> properties Rewards and RewardDesc are set only
 * through their setters.
 */
using UnityEngine;
using Mono.Data.Sqlite;
using System.Data.Common;
using System.Collections.Generic;
using LitJson;
namespace WW
{
	/// <summary>
	/// Infotable info_cup_custom_reward 自定义杯赛玩法
	/// </summary>
	public class info_cup_custom_reward : WWObject ,IReadSql
	{		
		private int id;		
		private int minNum;		
		private int maxNum;		
		private int customInfoId;		
		/// <summary>
		/// These lists start null and are independent of the Str fields, so changing one does not
		/// change the other.
		/// </summary>
		private List<TypeValue> rewardDesc;		
		private List<TypeValue> rewards;		
		private string rewardDescStr; 		
		private string rewardsStr;	
		private int customId;		
		
		public int Id {
			get {
				return this.id;
			}
			set {
				id = value;
			}
		}

		public int MinNum {
			get {
				return minNum;
			}
			set {
				minNum = value;
			}
		}

		public int MaxNum {
			get {
				return maxNum;
			}
			set {
				maxNum = value;
			}
		}

		public int CustomInfoId {
			get {
				return customInfoId;
			}
			set {
				customInfoId = value;
			}
		}

		public List<TypeValue> RewardDesc {
			get {
				return rewardDesc;
			}
			set {
				rewardDesc = value;
			}
		}

		public List<TypeValue> Rewards {
			get {
				return rewards;
			}
			set {
				rewards = value;
			}
		}

		public string RewardDescStr {
			get {
				return rewardDescStr;
			}
			set {
				rewardDescStr = value;
			}
		}

		public string RewardsStr {
			get {
				return rewardsStr;
			}
			set {
				rewardsStr = value;
			}
		}

		public int CustomId {
			get {
				return customId;
			}
			set {
				customId = value;
			}
		}

        public void readFromReader(SqliteDataReader read)
        {
            this.Id = read.GetInt32(read.GetOrdinal("id"));
            // Reads the field id that was just set through Id; the setter only stores, so infoID
            // gets the row id.
            this.infoID = id;
            this.MinNum = read.GetInt32(read.GetOrdinal("minNum"));
            this.MaxNum = read.GetInt32(read.GetOrdinal("maxNum"));
            this.CustomInfoId = read.GetInt32(read.GetOrdinal("customInfoId"));
            // rewards is read before rewardDesc, and both are stored unparsed.
            this.RewardsStr = read.GetString(read.GetOrdinal("rewards"));
            this.RewardDescStr = read.GetString(read.GetOrdinal("rewardDesc"));
            this.CustomId = read.GetInt32(read.GetOrdinal("customId"));
        }
	}
}
