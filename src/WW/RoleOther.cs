/*
 * Extends the other-player data with guild membership and match statistics. It only stores values:
 * each field is private with a plain getter and setter, nothing is derived or checked, and nothing
 * here parses JSON, so every value comes from whoever assigns it. Unassigned fields stay at their
 * defaults, which are 0, null strings and null arrays.
 */
using UnityEngine;
using WW;
using LitJson;

namespace WW
{
	public class roleOther :  DataRoleOtherBase<roleOtherBase>
	{
		private int isJoinGuild;		//是否加入了帮会
		private string guildIcon;
		private string guildName;

		private int theArenaNum;//	比赛场数	The Arena
		private int winsNum;//胜利场数	Wins
		private string oftenCardName;//常用出牌	Often Card
		/// <summary>
		/// Unlike the int counts around it, this is a string, so it needs parsing before any
		/// arithmetic.
		/// </summary>
		private string threePeatNum;//三连胜	Threepeat
		private string collectCard;//收集的卡牌	Collect Card
		private int maxTrophyNum;//历史最高奖杯	Max Trophy
		private int donationNum;//捐赠的卡牌数量	Donation
		private int mostWinsNum;//最多的胜率卡	Most Wins Card&%
		private int winsCardNum;//获胜时剩余卡牌张数	Wins Card

		//常用出牌,数组3个元素，分别带表前3次出牌的退组ID
		private int[] playCardGroupList;//	playCardGroupList
		private int kingTowerLife;//	主塔剩余多少血
		private int barracksLife;//兵营剩余多少血
		private int[] barracksCardGroupLis;

		public string GuildIcon {
			get {
				return this.guildIcon;
			}
			set {
				guildIcon = value;
			}
		}

		public string GuildName {
			get {
				return this.guildName;
			}
			set {
				guildName = value;
			}
		}

		public int TheArenaNum {
			get {
				return this.theArenaNum;
			}
			set {
				theArenaNum = value;
			}
		}

		public int WinsNum {
			get {
				return this.winsNum;
			}
			set {
				winsNum = value;
			}
		}

		public string OftenCardName {
			get {
				return this.oftenCardName;
			}
			set {
				oftenCardName = value;
			}
		}

		public string ThreePeatNum {
			get {
				return this.threePeatNum;
			}
			set {
				threePeatNum = value;
			}
		}

		public string CollectCard {
			get {
				return this.collectCard;
			}
			set {
				collectCard = value;
			}
		}

		public int MaxTrophyNum {
			get {
				return this.maxTrophyNum;
			}
			set {
				maxTrophyNum = value;
			}
		}

		public int DonationNum {
			get {
				return this.donationNum;
			}
			set {
				donationNum = value;
			}
		}

		public int MostWinsNum {
			get {
				return this.mostWinsNum;
			}
			set {
				mostWinsNum = value;
			}
		}

		public int WinsCardNum {
			get {
				return this.winsCardNum;
			}
			set {
				winsCardNum = value;
			}
		}

		/// <summary>
		/// The getter returns the stored array itself, so a caller editing its elements changes
		/// this object's data too.
		/// </summary>
		public int[] PlayCardGroupList {
			get {
				return this.playCardGroupList;
			}
			set {
				playCardGroupList = value;
			}
		}

		public int KingTowerLife {
			get {
				return this.kingTowerLife;
			}
			set {
				kingTowerLife = value;
			}
		}

		public int BarracksLife {
			get {
				return this.barracksLife;
			}
			set {
				barracksLife = value;
			}
		}

		/// <summary>
		/// The getter returns the array itself, so callers share it with this object, the same as
		/// PlayCardGroupList.
		/// </summary>
		public int[] BarracksCardGroupLis {
			get {
				return this.barracksCardGroupLis;
			}
			set {
				barracksCardGroupLis = value;
			}
		}

		public int IsJoinGuild {
			get {
				return this.isJoinGuild;
			}
			set {
				isJoinGuild = value;
			}
		}
	}
}
