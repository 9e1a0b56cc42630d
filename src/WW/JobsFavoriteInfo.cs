/*
 * Holds one favorite record built from a LitJson object. The two ids and favoriteTime are read as
 * longs and favoriteType as an int through UtilJson, then exposed through plain get/set
 * properties.
 */
using LitJson;

namespace WW {
	public class JobsFavoriteInfo{
		
		private long userId;
		private long jobsId;
		private long favoriteTime;
		private int favoriteType;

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
		public long FavoriteTime {
			set {
				favoriteTime = value;
			}
			get {
				return favoriteTime;
			}
		}
		public int FavoriteType {
			set {
				favoriteType = value;
			}
			get {
				return favoriteType;
			}
		}

		public JobsFavoriteInfo(JsonData data){
		
			UserId=UtilJson.getLong(data,"userId");
			JobsId=UtilJson.getLong(data,"jobsId");
			favoriteTime=UtilJson.getLong(data,"favoriteTime");
			favoriteType=UtilJson.getInt(data,"favoriteType");
		}

	}
}
