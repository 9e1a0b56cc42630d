/*
 * Equipment soul item type that adds three text columns to PropProto: an effect range, material
 * info ids and a price.
 */
namespace WW
{
	public class info_goods_equip_soul : PropProto, IReadSql
	{
		private string goodsEffect;	//加成的值域
		private string useGoodsInfoID;	//使用材料需要的信息id
		private string usePrice;	//需要的货币价格

		public string GoodsEffect {
			get {
				return goodsEffect;
			}
			set {
				goodsEffect = value;
			}
		}
		public string UseGoodsInfoID {
			get {
				return useGoodsInfoID;
			}
			set {
				useGoodsInfoID = value;
			}
		}
		public string UsePrice {
			get {
				return usePrice;
			}
			set {
				usePrice = value;
			}
		}
		/// <summary>
		/// Keeps all three columns as raw strings; nothing here parses them into numbers or lists.
		/// </summary>
		public override void readFromReaderExtra(Mono.Data.Sqlite.SqliteDataReader read)
		{
			goodsEffect = read.GetString(read.GetOrdinal ("goodsEffect"));
			useGoodsInfoID = read.GetString(read.GetOrdinal ("useGoodsInfoID"));
			usePrice = read.GetString(read.GetOrdinal ("usePrice"));
		}

	}
}
