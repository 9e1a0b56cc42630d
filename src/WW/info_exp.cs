/*
 * Holds one experience row: an exp_type, a level, and the exp and totalExp values read for it. The
 * row is keyed through infoID by the id column, which has no field of its own.
 */
namespace WW
{
	public class info_exp:WWObject, IReadSql {
		private exp_type type;
		private int level;
		private int exp;
		private int totalExp;

    	public exp_type Type {
     		get { return type;}
        	set { type = value;}
        }

    	public int Level {
     		get { return level;}
        	set { level = value;}
        }

    	public int Exp {
     		get { return exp;}
        	set { exp = value;}
        }

    	public int TotalExp {
     		get { return totalExp;}
        	set { totalExp = value;}
        }



		public void readFromReader(Mono.Data.Sqlite.SqliteDataReader read){
			infoID = read.GetInt32(read.GetOrdinal ("id"));
			// The int is cast straight to exp_type, so a number with no matching enum member is
			// kept as an unnamed value instead of failing.
			type = (exp_type)read.GetInt32(read.GetOrdinal ("type"));
			level = read.GetInt32(read.GetOrdinal ("level"));
			exp = read.GetInt32(read.GetOrdinal ("exp"));
			totalExp = read.GetInt32(read.GetOrdinal ("totalExp"));
		}
	}
}
