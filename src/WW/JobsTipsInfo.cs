/*
 * Holds five long values read from a LitJson object: id, tipsId, jobsId, beginDate and endDate.
 * Each is read through UtilJson.getLong in the constructor and exposed unchanged through get/set
 * properties.
 */
using LitJson;

namespace WW {
	public class JobsTipsInfo{

		private long id;
		private long tipsId;
		private long jobsId;
		private long beginDate;
		private long endDate;

		public long Id {
			get {
				return id;
			}
			set {
				id = value;
			}
		}

		public long TipsId {
			get {
				return tipsId;
			}
			set {
				tipsId = value;
			}
		}

		public long JobsId {
			get {
				return jobsId;
			}
			set {
				jobsId = value;
			}
		}

		public long BeginDate {
			get {
				return beginDate;
			}
			set {
				beginDate = value;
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


		public JobsTipsInfo(JsonData data){
			
			id=UtilJson.getLong(data,"id");
			tipsId=UtilJson.getLong(data,"tipsId");
			jobsId=UtilJson.getLong(data,"jobsId");
			beginDate=UtilJson.getLong(data,"beginDate");
			endDate=UtilJson.getLong(data,"endDate");
		}

	}
}
