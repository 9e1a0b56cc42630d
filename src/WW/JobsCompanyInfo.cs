/*
 * Holds one company record. The JsonData constructor copies eight keys through UtilJson: getLong
 * for the id and creation time, getInt for isCert, starNum and connectType, and getStr for the
 * text fields. The parameterless constructor leaves every field at 0 or null for the setters to
 * fill.
 */
using LitJson;

namespace WW {
	public class JobsCompanyInfo{

		private long companyId;
		private string  name;
		private int  isCert;
		private long createTime;
		private int starNum;
		private int connectType;
		private string connectContent;
		private string pic;

		public long CompanyId {
			set {
				companyId = value;
			}
			get {
				return companyId;
			}
		}

		public string Name {
			set {
				name = value;
			}
			get {
				return name;
			}
		}

		public int IsCert {
			set {
				isCert = value;
			}
			get {
				return isCert;
			}
		}

		public long CreateTime {
			set {
				createTime = value;
			}
			get {
				return createTime;
			}
		}

		public int StarNum {
			get {
				return starNum;
			}
			set {
				starNum = value;
			}
		}

		public int ConnectType {
			get {
				return connectType;
			}
			set {
				connectType = value;
			}
		}

		public string ConnectContent {
			get {
				return connectContent;
			}
			set {
				connectContent = value;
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


		public JobsCompanyInfo(){
				
		}
		public JobsCompanyInfo(JsonData data){

			// Some keys go through property setters and others go straight to fields. The setters
			// only assign, so both routes give the same result.
			CompanyId=UtilJson.getLong(data,"companyId");
			CreateTime=UtilJson.getLong(data,"createTime");
			Name=UtilJson.getStr(data,"name");
			connectType=UtilJson.getInt(data,"connectType");
			connectContent=UtilJson.getStr(data,"connectContent");
			IsCert=UtilJson.getInt(data,"isCert");
			StarNum=UtilJson.getInt(data,"starNum");
			pic=UtilJson.getStr(data,"pic");
		}

	}
}
