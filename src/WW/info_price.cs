/*
 * Holds one row of the price table. The priceType column is read twice: PriceType keeps the raw
 * text and Rewardlist holds it split by '|' and '#'. Id is mirrored into infoID.
 */
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace WW
{
	//info_price
	//价格
	//1	id	id	id	int		1	1
	//2	priceType	价格类型	1代表钻石	string		1	2
	public class info_price : WWObject, IReadSql
	{
		private int id;
		private string priceType;
		private List<TypeValueFloat> rewardlist;

		public int Id {
			get{ return id; }
			set{ id = value;}
		}
		public string PriceType{
			get{ return priceType; }
			set{ priceType = value;}
		}

		public List<TypeValueFloat> Rewardlist {
			get{ return rewardlist; }
			set{ rewardlist = value;}
		}

		public void readFromReader (SqliteDataReader read)
		{
			Id = read.GetInt32 (read.GetOrdinal ("id"));
			infoID = Id;
			PriceType = read.GetString (read.GetOrdinal ("priceType"));
			Rewardlist = UtilTools.splitTypeValueFloat(read.GetString(read.GetOrdinal("priceType")), '|', '#');
		}
	}
}
