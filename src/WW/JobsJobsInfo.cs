/*
 * Holds one job listing parsed from a LitJson object. The only constructor takes JsonData, so
 * every instance starts from parsed data. Ids and endDate come through UtilJson.getLong, the
 * descriptive text through getStr, and the flag and ordering fields through getInt. The properties
 * are plain get/set pairs with no checks, so callers may overwrite any value after parsing.
 */
using LitJson;

namespace WW {
	public class JobsJobsInfo{
		

		private long jobsId ;
		private long companyId;
		private string name;
		private string  moneyInfo;
		private string tipsInfo;
		private string jobsTime;
		private string jobsLocation;
		private string jobsContent;
		private long endDate;
		/// <summary>
		/// isOpen, isJingXuan, isFrist, isTop and isWeekTop are ints, not bools, and nothing here
		/// limits them to 0 or 1, so callers compare them as numbers.
		/// </summary>
		private int isOpen;
		private string pic;
		private int jobsType;
		private int isJingXuan;
		private int isFrist;
		private int isTop;
		private int isWeekTop;
		/// <summary>
		/// sort is stored as read; this class applies no ordering with it.
		/// </summary>
		private int sort;

		public long JobsId {
			get {
				return jobsId;
			}
			set {
				jobsId = value;
			}
		}
		public long CompanyId {
			get {
				return companyId;
			}
			set {
				companyId = value;
			}
		}

		public string Name {
			get {
				return name;
			}
			set {
				name = value;
			}
		}
		public string MoneyInfo {
			get {
				return moneyInfo;
			}
			set {
				moneyInfo = value;
			}
		}

		public string TipsInfo {
			get {
				return tipsInfo;
			}
			set {
				tipsInfo = value;
			}
		}

		public string JobsTime {
			get {
				return jobsTime;
			}
			set {
				jobsTime = value;
			}
		}

		public string JobsLocation {
			get {
				return jobsLocation;
			}
			set {
				jobsLocation = value;
			}
		}

		public string JobsContent {
			get {
				return jobsContent;
			}
			set {
				jobsContent = value;
			}
		}
		public long EndDate {
			get {
				return endDate;
			}
			set {
				endDate = value;
			}
		}
		public int IsOpen {
			get {
				return isOpen;
			}
			set {
				isOpen = value;
			}
		}

		public string Pic {
			get {
				return pic;
			}
			set {
				pic = value;
			}
		}

		public int JobsType {
			get {
				return jobsType;
			}
			set {
				jobsType = value;
			}
		}

		public int IsJingXuan {
			get {
				return isJingXuan;
			}
			set {
				isJingXuan = value;
			}
		}
		public int IsTop {
			get {
				return isTop;
			}
			set {
				isTop = value;
			}
		}

		public int IsWeekTop {
			get {
				return isWeekTop;
			}
			set {
				isWeekTop = value;
			}
		}

		public int Sort {
			get {
				return sort;
			}
			set {
				sort = value;
			}
		}

		public int IsFrist {
			get {
				return isFrist;
			}
			set {
				isFrist = value;
			}
		}


		public JobsJobsInfo(JsonData data){
			
			// Each key is looked up by the exact string shown, including the spellings isFrist and
			// isJingXuan, so the JSON names must match them character for character.
			jobsId=UtilJson.getLong(data,"jobsId");
			CompanyId=UtilJson.getLong(data,"companyId");
			endDate=UtilJson.getLong(data,"endDate");
			Name=UtilJson.getStr(data,"name");
			moneyInfo=UtilJson.getStr(data,"moneyInfo");
			tipsInfo=UtilJson.getStr(data,"tipsInfo");
			jobsTime=UtilJson.getStr(data,"jobsTime");
			jobsLocation=UtilJson.getStr(data,"jobsLocation");
			jobsContent=UtilJson.getStr(data,"jobsContent");
			isOpen=UtilJson.getInt(data,"isOpen");
			pic=UtilJson.getStr(data,"pic");
			jobsType=UtilJson.getInt(data,"jobsType");
			isJingXuan=UtilJson.getInt(data,"isJingXuan");
			isTop=UtilJson.getInt(data,"isTop");
			isWeekTop=UtilJson.getInt(data,"isWeekTop");
			sort=UtilJson.getInt(data,"sort");
			isFrist=UtilJson.getInt(data,"isFrist");
		}


	}
}
