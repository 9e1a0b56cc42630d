/*
 * Holds one row with a name, a model number and a minimum role level, read by column name, with
 * the id copied into the inherited infoID.
 */
namespace WW
{
	public class info_goods_pet_count:WWObject, IReadSql {
		private int id;//物品的编号
		private string name;	//名称
		private int model;	//模型
		private int minRoleLevel;	//最小携带角色等级

    	public int Id {
     		get { return id;}
        	set { id = value;}
        }

    	public string Name {
     		get { return name;}
        	set { name = value;}
        }

    	public int Model {
     		get { return model;}
        	set { model = value;}
        }

    	public int MinRoleLevel {
     		get { return minRoleLevel;}
        	set { minRoleLevel = value;}
        }

		public void readFromReader(Mono.Data.Sqlite.SqliteDataReader read){
			// Writes the fields directly; the setters would store the same values, since they only
			// assign.
			id = read.GetInt32(read.GetOrdinal ("id"));
			infoID = id;
			name = read.GetString(read.GetOrdinal ("name"));
			model = read.GetInt32(read.GetOrdinal ("model"));
			minRoleLevel = read.GetInt32(read.GetOrdinal ("minRoleLevel"));
		}
	}
}
