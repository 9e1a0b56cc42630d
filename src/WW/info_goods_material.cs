/*
 * Material item type that adds limit settings and an effect range to PropProto, all held as
 * strings.
 */
namespace WW
{
	public class info_goods_material : PropProto, IReadSql
	{
		private string limitType;	//上限类型，0无限制、1角色财富表、2Vip等级
		private string limitValue;	//上限值，不限0表示不能使用，例如2020表示累计2020元
		private string goodsEffect;	//加成的值域

		public string LimitType {
			get {
				return limitType;
			}
			set {
				limitType = value;
			}
		}
		public string LimitValue {
			get {
				return limitValue;
			}
			set {
				limitValue = value;
			}
		}
		public string GoodsEffect {
			get {
				return goodsEffect;
			}
			set {
				goodsEffect = value;
			}	
		}

		public override void readFromReaderExtra(Mono.Data.Sqlite.SqliteDataReader read)
		{
			// Fills the inherited sellPrice from this table, then reads goodsEffect as raw text.
			sellPrice = read.GetString(read.GetOrdinal ("sellPrice"));
			goodsEffect = read.GetString(read.GetOrdinal ("goodsEffect"));
		}
	}
}
