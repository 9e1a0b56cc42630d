/*
 * Describes another player's entry, built from server JSON. The JSON constructor copies roleId,
 * memberType, nickname, matchScore, modify_time and giveOtherNum into fields and also builds a
 * full RolerBase from the same JSON. With null JSON every field, data included, stays at its
 * default. Online and ListSortScore are recomputed on every read from the server clock and the
 * guild position.
 */
using UnityEngine;
using LitJson;
using WW;

namespace WW
{
	public class roleOtherBase:DataSet<RolerBase>
	{
		private int playerID;
		private string palyerName;//名字
		private int guildPosition;//	职位
		private int guildDonation;//	贡献值
		/// <summary>
		/// Not filled by the JSON constructor, so it stays 0 unless set.
		/// </summary>
		private int playerLeven;//	玩家等级
		private int score;//周天梯积分

		private int listSortScore;
		private long modify_time;//最后修改时间
		private bool online;//是否在线
		

		public roleOtherBase ()
		{
			this.data = new RolerBase ();
		}

		public roleOtherBase(LitJson.JsonData jsonData){
			if(jsonData != null){
				this.playerID = WW.UtilJson.getInt(jsonData,"roleId");
				this.guildPosition = UtilJson.getInt(jsonData,"memberType");
				this.palyerName = UtilJson.getStr(jsonData,"nickname");
				this.data = new RolerBase(jsonData);
				// Score takes matchScore without the negative clamp that RolerBase applies, so
				// Score and Data.MatchScore can differ.
				this.Score = UtilJson.getInt(jsonData,"matchScore");

				this.modify_time = UtilJson.getLong(jsonData,"modify_time");
				this.guildDonation = UtilJson.getInt(jsonData,"giveOtherNum");
			}
		}


		public int PlayerID {
			get {
				return this.playerID;
			}
			set {
				playerID = value;
			}
		}

		public string PalyerName {
			get {
				return this.palyerName;
			}
			set {
				palyerName = value;
			}
		}

		public int GuildPosition {
			get {
				return this.guildPosition;
			}
			set {
				guildPosition = value;
			}
		}

		public int GuildDonation {
			get {
				return this.guildDonation;
			}
			set {
				guildDonation = value;
			}
		}

		public int PlayerLeven {
			get {
				return this.playerLeven;
			}
			set {
				playerLeven = value;
			}
		}

		public int ListSortScore {
			get {
				// Ranks by Data.MatchScore plus 50000 for GuildPosition 1 or 30000 for position 2,
				// with 10000 more when Online. For example, position 2 with a score of 1200 while
				// online gives 41200.
				if (GuildPosition == 1) {
					listSortScore = Data.MatchScore + 50000;
				} else if (GuildPosition == 2) {
					listSortScore = Data.MatchScore + 30000;
				} else {
					listSortScore = Data.MatchScore;
				}
				if (Online) {
					listSortScore += 10000;
				}

				return listSortScore;
			}
		}

		public bool Online {
			get {
				// Offline once the server date is more than 120 past Modify_time; a gap of exactly
				// 120 still counts as online.
				if (GameVariable.getServerCurrentDate () - this.Modify_time > 120) {
					online = false;
				} else {
					online = true;
				}
				return this.online;
			}
		}

		public int Score {
			get {
				return this.score;
			}
			set {
				score = value;
			}
		}

		public long Modify_time {
			get {
				// Returns the stored value divided by 1000 with integer division, so 5000999 gives
				// 5000; Online compares against this value, not the raw one.
				return this.modify_time/1000;
			}
		}
	}
}
