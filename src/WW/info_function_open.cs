/*
 * Holds one row with a function name and a level, read from the id, function and level columns,
 * with the id copied into infoID.
 */
namespace WW
{
	public class info_function_open:WWObject, IReadSql {
		private int id;//物品的编号
		private string function;
		private int level;
    	public int Id {
     		get { return id;}
        	set { id = value;}
        }

    	public string Function {
     		get { return function;}
        	set { function = value;}
        }

    	public int Level {
     		get { return level;}
        	set { level = value;}
        }



		public void readFromReader(Mono.Data.Sqlite.SqliteDataReader read){
			Id = read.GetInt32(read.GetOrdinal ("id"));
			infoID = Id;
			Function = read.GetString(read.GetOrdinal ("function"));
			Level = read.GetInt32(read.GetOrdinal ("level"));
		}
	}
}
