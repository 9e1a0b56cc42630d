/*
 * Holds one guild join request read from server JSON: the request id, its time text, the
 * applicant's nickname, and the guild and role ids.
 */
using UnityEngine;

namespace WW
{
	public class GuildApply : DataSet<RolerBase>
	{
		private string timeStr;
		private int applyId;
		private string nickName;
		private int guildId;
		private int roleId;


		public GuildApply (){
			
		}

		/// <summary>
		/// Reads the keys id, datetimeStr, nickName, guildId and roleId, with id going to ApplyId;
		/// the parameterless constructor leaves every field at its default.
		/// </summary>
		public GuildApply(LitJson.JsonData jsonData){
			applyId = UtilJson.getInt(jsonData,"id");
			// The time is kept as the text the server sent and is not parsed.
			timeStr = UtilJson.getStr(jsonData,"datetimeStr");
			nickName = UtilJson.getStr(jsonData,"nickName");
			this.guildId = UtilJson.getInt(jsonData,"guildId");
			this.roleId = UtilJson.getInt(jsonData,"roleId");
		}



		public int ApplyId {
			get {
				return this.applyId;
			}
			set {
				applyId = value;
			}
		}

		public string TimeStr {
			get {
				return this.timeStr;
			}
			set {
				timeStr = value;
			}
		}

		public string NickName {
			get {
				return this.nickName;
			}
			set {
				nickName = value;
			}
		}

		public int GuildId {
			get {
				return this.guildId;
			}
			set {
				guildId = value;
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
	}
}
