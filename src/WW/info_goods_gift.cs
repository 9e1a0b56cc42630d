/*
 * Gift pack item type that adds a limit type, a limit value and a gift list to PropProto.
 */
namespace WW
{
	public class info_goods_gift : PropProto, IReadSql
	{
		private int limitType;	//上限类型，0无限制、1角色财富表、2Vip等级
		private int limitValue;	//上限值，不限0表示不能使用，例如2020表示累计2020元
		private string giftList;	//礼包内容

		public int LimitType {
			get {
				return limitType;
			}
			set {
				limitType = value;
			}
		}
		public int LimitValue {
			get {
				return limitValue;
			}
			set {
				limitValue = value;
			}
		}
		public string GiftList {
			get {
				return giftList;
			}
			set {
				giftList = value;
			}
		}

		public override void readFromReaderExtra(Mono.Data.Sqlite.SqliteDataReader read)
		{
			// Fills the inherited sellPrice and isUsing from this table before reading its own
			// giftList text.
			sellPrice = read.GetString(read.GetOrdinal ("sellPrice"));
			isUsing = read.GetInt32(read.GetOrdinal ("isUsing"));
			giftList = read.GetString(read.GetOrdinal ("giftList"));
		}
	}
}
