/*
 * Holds one row of the discount activity table. Each non-id column, repeat included, is read as
 * text with GetString and parsed into one TypeValueFloat with '|' as separator. Id is mirrored
 * into the inherited infoID.
 */
using LitJson;
using Mono.Data.Sqlite;

namespace WW
{
	//info_activity_discounted
	//1	价格	价格	价格	int		1	1
	//2	ID	ID	ID	int		1	2
	//3	discountNum	价格折扣	#D2#10#	string		1	3
	//4	repeat	是否重复购买	1代表可以重复购买	int		1	4
	public class info_activity_discounted : WWObject, IReadSql
	{
		private int id;
		private TypeValueFloat itemId;
		private TypeValueFloat discountNum;
		private TypeValueFloat repeat;

		public int Id {
			get{ return id; }
			set{ id = value;}
		}
		public TypeValueFloat ItemId {
			get{ return itemId; }
			set{ itemId = value;}
		}
		public TypeValueFloat DiscountNum {
			get{ return discountNum; }
			set{ discountNum = value;}
		}
		public TypeValueFloat Repeat {
			get{ return repeat; }
			set{ repeat = value;}
		}
		public void readFromReader (SqliteDataReader read)
		{
			Id = read.GetInt32 (read.GetOrdinal ("id"));
			infoID = Id;
			ItemId = UtilTools.splitTypeValueFloatSingle (read.GetString(read.GetOrdinal("itemId")), '|');
			DiscountNum = UtilTools.splitTypeValueFloatSingle (read.GetString(read.GetOrdinal("discountNum")), '|');
			Repeat = UtilTools.splitTypeValueFloatSingle (read.GetString(read.GetOrdinal("repeat")), '|');
		}
	}
}
