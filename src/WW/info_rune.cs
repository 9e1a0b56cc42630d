using Mono.Data.Sqlite;

namespace WW
{
	//符石配置表
	//生命石	生命石	生命石	string		生命石
	//1	id	id	id	int		1	1
	//2	name	名字	名字	string		1	2
	//3	equip	类型	1、生命石Hp	string		1	3
	//4	prop	符石加成值	符石加成值	string		1	4
	//5	type	符石类型	1、物理2、法术3、操作	string		1	5
	//6	operaType	操作	1附加属性	string		1	6
	//7	level	符石等级	string		1	7
	//8	pic	图标	string		1	8
	//9	price	回收价格	string		1	9
	public class info_rune : WWObject, IReadSql
	{
		private int id;
		private string name;
		private int equip;
		private TypeValueFloat type;
		private TypeValueFloat prop;
		private int level;
		private string pic;
		private int price;
		/// <summary>
		/// buyPrice is written by the setter but never read; BuyPrice always reads the price from
		/// infoShop.
		/// </summary>
		private int buyPrice;
		/// <summary>
		/// runeDisID and infoShop are not filled by readFromReader and have to be set elsewhere.
		/// </summary>
		private int runeDisID;
		//需要
		public info_shop infoShop;
		public int Id {
			get{ return id; }
			set{ id = value;}
		}

		public string Name{
			get{ return name; }
			set{ name = value;}
		}

		public int Equip{
			get{ return equip; }
			set{ equip = value;}
		}

		public int Level {
			get{ return level; }
			set{ level = value;}
		}


		public string Pic{
			get{ return pic; }
			set{ pic = value;}
		}


		public int Price {
			get{ return price; }
			set{ price = value;}
		}

		public TypeValueFloat Prop {
			get{ return prop; }
			set{ prop = value;}
		}

		public TypeValueFloat Type{
			get{ return type; }
			set{ type = value;}
		}

		public int BuyPrice {
			// Throws NullReferenceException while infoShop has not been assigned.
			get{ return infoShop.Price; }
			set{ buyPrice = value;}
		}

		public int RuneDisID {
			get{ return runeDisID; }
			set{ runeDisID = value;}
		}

		/// <summary>
		/// Prop and Type keep only the first '|' part of their columns.
		/// </summary>
		public void readFromReader (SqliteDataReader read)
		{
			Id = read.GetInt32 (read.GetOrdinal ("id"));
			infoID = Id;
			Name = read.GetString (read.GetOrdinal ("name"));
			Equip = read.GetInt32 (read.GetOrdinal ("equip"));
			Prop = UtilTools.splitTypeValueFloatSingle (read.GetString (read.GetOrdinal ("prop")), '|');
			Type = UtilTools.splitTypeValueFloatSingle (read.GetString (read.GetOrdinal ("type")), '|');
			Level = read.GetInt32 (read.GetOrdinal ("level"));
			Pic = read.GetString (read.GetOrdinal ("pic"));
			Price = read.GetInt32 (read.GetOrdinal ("price"));
		}
	}
}
