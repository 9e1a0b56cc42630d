/*
 * Holds one application record parsed from a LitJson object. The constructor reads userId, jobsId
 * and applyTime as longs and applyType as an int through UtilJson, and the properties expose them
 * for reading and replacing.
 */
using LitJson;

namespace WW {
	public class JobsApplyInfo{
		
		private long userId;
		private long jobsId;
		private long applyTime;
		private int applyType;
		public long UserId {
			set {
				userId = value;
			}
			get {
				return userId;
			}
		}
		public long JobsId {
			set {
				jobsId = value;
			}
			get {
				return jobsId;
			}
		}
		public long ApplyTime {
			set {
				applyTime = value;
			}
			get {
				return applyTime;
			}
		}
		public int ApplyType {
			set {
				applyType = value;
			}
			get {
				return applyType;
			}
		}

		public JobsApplyInfo(JsonData data){
			userId=UtilJson.getLong(data,"userId");
			JobsId=UtilJson.getLong(data,"jobsId");
			applyTime=UtilJson.getLong(data,"applyTime");
			applyType=UtilJson.getInt(data,"applyType");
		}
	}
}
