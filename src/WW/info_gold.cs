/*
 * Holds one currency row: a name, an int resourceWord, an icon string and a resourceSave number.
 * Each is read by column name, and the id is copied into the inherited infoID.
 */
namespace WW
{
	public class info_gold:WWObject, IReadSql {
		private int id;//物品的编号
		private string resourceName;	//货币名称
		/// <summary>
		/// Read as an int column, not as text.
		/// </summary>
		private int resourceWord;	//货币文字描述
		private string resourceIcon;	
		/// <summary>
		/// Plain int from the resourceSave column; this class gives its value no meaning.
		/// </summary>
		private int resourceSave;
    	public int Id {
     		get { return id;}
        	set { id = value;}
        }

    	public string ResourceName {
     		get { return resourceName;}
        	set { resourceName = value;}
        }

    	public int ResourceWord {
     		get { return resourceWord;}
        	set { resourceWord = value;}
        }

    	public string ResourceIcon {
     		get { return resourceIcon;}
        	set { resourceIcon = value;}
        }

    	public int ResourceSave {
     		get { return resourceSave;}
        	set { resourceSave = value;}
        }



		public void readFromReader(Mono.Data.Sqlite.SqliteDataReader read){
			id = read.GetInt32(read.GetOrdinal ("id"));
			infoID = id;
			resourceName = read.GetString(read.GetOrdinal ("resourceName"));
			resourceWord = read.GetInt32(read.GetOrdinal ("resourceWord"));
			resourceIcon = read.GetString(read.GetOrdinal ("resourceIcon"));
			resourceSave = read.GetInt32(read.GetOrdinal ("resourceSave"));
		}
	}
}
