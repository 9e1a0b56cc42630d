/*
 * Holds a player's base profile fields, parsed from server JSON through UtilJson under keys such
 * as roleId, nickname and matchScore. The JSON constructor fills every field except guildPosition
 * and onLine, which stay 0 until they are set. The parameterless constructor leaves all fields at
 * their defaults. GuildPosition ignores its stored value on read and asks MonoHelper.isHasPower
 * each time.
 */
using LitJson;
using UnityEngine;

namespace WW
{
	public class RolerBase : WWObject
	{
		private int roleId;
		private string nickname;//昵称
		private long login_time;//最后登录时间
		private string head_pic;//头像
		private string guild_name;//帮会
		private int sex;//性别
		private int level;
		private int exp;
		private int matchScore;//积分	天梯竞技的积分 分数越高天梯排名越高
		private int userId;
		private int macthLevel;//天梯段位
		private int guildPosition;
		private int onLine;

		public RolerBase ()
		{
		}

		public RolerBase (LitJson.JsonData jsonData)
		{
			this.roleId = WW.UtilJson.getInt (jsonData, "roleId");
			this.nickname = UtilJson.getStr (jsonData, "nickname");
			this.login_time = UtilJson.getLong (jsonData, "login_time");
			this.head_pic = UtilJson.getStr (jsonData, "head_pic");
			this.guild_name = UtilJson.getStr (jsonData, "guild_name");
			this.sex = UtilJson.getInt (jsonData, "sex");
			this.level = UtilJson.getInt (jsonData, "level");
			this.exp = UtilJson.getInt (jsonData, "exp");
			this.matchScore = UtilJson.getInt (jsonData, "matchScore");
			// A negative matchScore from the JSON is clamped to 0, so -15 becomes 0; the
			// MatchScore setter applies no such clamp.
			if (matchScore < 0) {//有时候会是负数，我也不知道为什么？？
				matchScore = 0;
			}
			this.userId = UtilJson.getInt (jsonData, "userId");
			// The JSON key is spelled macthLevel, matching the field; changing the spelling on
			// only one side would stop this value being read.
			this.macthLevel = UtilJson.getInt (jsonData, "macthLevel");
		}

		public string Nickname {
			get {
				return this.nickname;
			}
			set {
				nickname = value;
			}
		}

		/// <summary>
		/// 获取最后登录时间
		/// </summary>
		/// <value>The login time.</value>
		public long Login_time {
			get {
				return this.login_time;
			}
			set {
				login_time = value;
			}
		}

		public string Head_pic {
			get {
				return this.head_pic;
			}
			set {
				head_pic = value;
			}
		}

		public string Guild_name {
			get {
				return this.guild_name;
			}
			set {
				guild_name = value;
			}
		}

		public int Sex {
			get {
				return this.sex;
			}
			set {
				sex = value;
			}
		}

		public int Level {
			get {
				return this.level;
			}
			set {
				level = value;
			}
		}

		public int Exp {
			get {
				return this.exp;
			}
			set {
				exp = value;
			}
		}

		public int MatchScore {
			get {
				return this.matchScore;
			}
			set {
				matchScore = value;
			}
		}

		public int UserId {
			get {
				return this.userId;
			}
			set {
				userId = value;
			}
		}

		public int RoleId {
			get {
				return this.roleId;
			}
			set {
				roleId = value;
			}
		}

		public int MacthLevel {
			get {
				return this.macthLevel;
			}
			set {
				macthLevel = value;
			}
		}

		/// <summary>
		/// Gets the guild position.获取自己的职位
		/// </summary>
		/// <value>The guild position.</value>
		public int GuildPosition {
			get {
				// Each read overwrites the field with MonoHelper.isHasPower(roleId), so a value
				// written through the setter is lost on the next get.
				guildPosition = MonoHelper.isHasPower (this.roleId);
				return this.guildPosition;
			}
			set {
				guildPosition = value;
			}
		}

		public int OnLine {
			get {
				return this.onLine;
			}
			set {
				onLine = value;
			}
		}
	}
}
