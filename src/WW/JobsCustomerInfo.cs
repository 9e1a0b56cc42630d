/*
 * Holds a customer contact record. The JsonData constructor reads id as an int and the three
 * contact strings by their snake_case keys, while the empty constructor leaves id at 0 and the
 * strings null for the setters to fill.
 */
using LitJson;

namespace WW {
	public class JobsCustomerInfo{



		private int id;
		private string customer_qq;
		private string customer_mail;
		private string customer_go;

		public int Id {
			get {
				return id;
			}
			set {
				id = value;
			}
		}

		public string Customer_qq {
			get {
				return customer_qq;
			}
			set {
				customer_qq = value;
			}
		}

		public string Customer_mail {
			get {
				return customer_mail;
			}
			set {
				customer_mail = value;
			}
		}

		public string Customer_go {
			get {
				return customer_go;
			}
			set {
				customer_go = value;
			}
		}


		public JobsCustomerInfo(){

		}

		public JobsCustomerInfo(JsonData data){
			
			id=UtilJson.getInt(data,"id");
			customer_qq=UtilJson.getStr(data,"customer_qq");
			customer_mail=UtilJson.getStr(data,"customer_mail");
			customer_go=UtilJson.getStr(data,"customer_go");
		}
	}
}
