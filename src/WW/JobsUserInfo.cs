/*
 * Holds a user profile filled in two steps. The JsonData constructor reads the account fields:
 * ids, creation time, nickname, phone, platform values and weChatBind. JobsUserInfoExpain later
 * adds the personal fields from a second JsonData: sex, education, jobs, job status, names, school
 * and explanations. Until that second call those fields stay 0 or null, so SexStr and EducationStr
 * give their fallback text.
 */
using LitJson;

namespace WW {
	public class JobsUserInfo{
	
		private long userId;
		private long createTime ;
		private string nickname ;
		private string mobilePhone;
		private int platformType;
		private string platformUserId;
		private string weChatBind;
		private string realName;
		private int sex;
		private string brithDay;
		private int education;
		private string school;
		private int jobs;
		private int jobStatus;
		private string jobExplain;
		private string userExplain;

		public long CreateTime {
			set {
				createTime = value;
			}
			get {
				return createTime;
			}
		}

		public string Nickname {
			set {
				nickname = value;
			}
			get {
				return nickname;
			}
		}

		public string MobilePhone {
			set {
				mobilePhone = value;
			}
			get {
				return mobilePhone;
			}
		}

		public int PlatformType {
			set {
				platformType = value;
			}
			get {
				return platformType;
			}
		}

		public string PlatformUserId {
			set {
				platformUserId = value;
			}
			get {
				return platformUserId;
			}
		}

		public string WeChatBind {
			set {
				weChatBind = value;
			}
			get {
				return weChatBind;
			}
		}

		public string RealName {
			get {
				return realName;
			}
			set {
				realName = value;
			}
		}

		public int Sex {
			get {
				return sex;
			}
			set {
				sex = value;
			}
		}
		/// <summary>
		/// Value 2 has its own string. Every other value, including 1 and the default 0 before
		/// JobsUserInfoExpain runs, returns the same text.
		/// </summary>
		public string SexStr(){
			if (sex == 1) {
				return "女";
			} else if (sex == 2) {
				return "男";
			} else {
				return "女";
			}


		}
		public string BrithDay {
			get {
				return brithDay;
			}
			set {
				brithDay = value;
			}
		}

		public int Education {
			get {
				return education;
			}
			set {
				education = value;
			}
		}
		/// <summary>
		/// Codes 1 to 5 map to labels in ascending order. 0 (not yet set) or anything above 5
		/// returns "", so the UI shows nothing.
		/// </summary>
		public string EducationStr(){
			if (education == 1) {
				return "高中";
			} else if (education == 2) {
				return "专科";
			} else if (education == 3) {
				return "本科";
			} else if (education == 4) {
				return "研究生";
			} else if (education == 5) {
				return "博士";
			} else {
				return "";
			}


		}

		public string School {
			get {
				return school;
			}
			set {
				school = value;
			}
		}

		public int Jobs {
			get {
				return jobs;
			}
			set {
				jobs = value;
			}
		}

		public int JobStatus {
			get {
				return jobStatus;
			}
			set {
				jobStatus = value;
			}
		}

		public string JobExplain {
			get {
				return jobExplain;
			}
			set {
				jobExplain = value;
			}
		}

		public string UserExplain {
			get {
				return userExplain;
			}
			set {
				userExplain = value;
			}
		}

		public long UserId {
			get {
				return userId;
			}
			set {
				userId = value;
			}
		}

		public JobsUserInfo(){
			
		}
		/// <summary>
		/// Reads only the seven account keys and leaves the profile keys for JobsUserInfoExpain, so
		/// a JSON object holding both still needs both calls.
		/// </summary>
		public JobsUserInfo(JsonData data){

			UserId=UtilJson.getLong(data,"userId");
			createTime=UtilJson.getLong(data,"createTime");
			nickname=UtilJson.getStr(data,"nickname");
			mobilePhone=UtilJson.getStr(data,"mobilePhone");
			platformType=UtilJson.getInt(data,"platformType");
			platformUserId=UtilJson.getStr(data,"platformUserId");
			weChatBind=UtilJson.getStr(data,"weChatBind");
		}

		/// <summary>
		/// Writes the nine profile keys straight to the fields. It can be called again to refresh
		/// them, and each call replaces all nine values.
		/// </summary>
		public void JobsUserInfoExpain(JsonData data){
			
			sex=UtilJson.getInt(data,"sex");
			education=UtilJson.getInt(data,"education");
			jobs=UtilJson.getInt(data,"jobs");
			jobStatus=UtilJson.getInt(data,"jobStatus");
			realName=UtilJson.getStr(data,"realName");
			brithDay=UtilJson.getStr(data,"brithDay");
			school=UtilJson.getStr(data,"school");
			jobExplain=UtilJson.getStr(data,"jobExplain");
			userExplain=UtilJson.getStr(data,"userExplain");
		}
	}
}
