/*
 * Holds one row of the rune slot table read from SQLite. equip and runeNum are read as integers,
 * while runeLevel and openPrice are text parsed into single TypeValueFloat values with '|' as
 * separator. Id is mirrored into the inherited infoID.
 */
using Mono.Data.Sqlite;

namespace WW
{
	//1	id	id	id	int		1	1
	//2	equip	符石孔类型	1、生命孔	string		1	2
	//3	runeNum	符石个数	string		1	3
	//4	runeLevel	对应开孔显示符石等级	string		1	4
	//5	openPrice	开孔价格	string		1	5
	public class info_rune_equip : WWObject, IReadSql
	{
		private int id;
		private int equip;
		private int runeNum;
		private TypeValueFloat runeLevel;
		private TypeValueFloat openPrice;

		public int Id {
			get{ return id; }
			set{ id = value;}
		}
		public int Equip {
			get{ return equip; }
			set{ equip = value;}
		}
		public int RuneNum {
			get{ return runeNum; }
			set{ runeNum = value;}
		}
		public TypeValueFloat RuneLevel {
			get{ return runeLevel; }
			set{ runeLevel = value;}
		}
		public TypeValueFloat OpenPrice {
			get{ return openPrice; }
			set{ openPrice = value;}
		}

		public void readFromReader (SqliteDataReader read)
		{
			Id = read.GetInt32 (read.GetOrdinal ("id"));
			infoID = Id;
			Equip = read.GetInt32 (read.GetOrdinal ("equip"));
			RuneNum = read.GetInt32 (read.GetOrdinal ("runeNum"));
			RuneLevel = UtilTools.splitTypeValueFloatSingle (read.GetString (read.GetOrdinal ("runeLevel")), '|');
			OpenPrice = UtilTools.splitTypeValueFloatSingle (read.GetString (read.GetOrdinal ("openPrice")), '|');
		}

	}
}
