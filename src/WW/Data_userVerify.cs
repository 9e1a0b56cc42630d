/*
 * Plain data holder for a user's mail verification state: an id, the mail address, an integer
 * status, a verification code type and a long named MailVerifyCodeTimeLose, each behind an
 * unchecked get/set property.
 */
namespace WW{
    public class Data_userVerify:WWObject
	{
		private int id;

		public int Id {
			get {
				return this.id;
			}
			set {
				id = value;
			}
		}

		private string mailAddress;

		public string MailAddress {
			get {
				return this.mailAddress;
			}
			set {
				mailAddress = value;
			}
		}

		private int mailStatus;

		public int MailStatus {
			get {
				return this.mailStatus;
			}
			set {
				mailStatus = value;
			}
		}

		private long mailVerifyCodeTimeLose;

		public long MailVerifyCodeTimeLose {
			get {
				return this.mailVerifyCodeTimeLose;
			}
			set {
				mailVerifyCodeTimeLose = value;
			}
		}

		private int mailVerifyCodeType;

		public int MailVerifyCodeType {
			get {
				return this.mailVerifyCodeType;
			}
			set {
				mailVerifyCodeType = value;
			}
		}
	}
}
