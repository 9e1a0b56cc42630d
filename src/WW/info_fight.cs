/*
 * Holds one battle settings row: a name, a round limit, two wait times and two switches. Each is
 * read by name from a SQLite reader and exposed through a plain property.
 */
namespace WW
{
	public class info_fight:WWObject, IReadSql {
		private int id;
		private string name;
		private int maxRound;
		private int controlWaitTime;
		private int autoWaitTime;
		private bool isPartner;
		private bool isMedicine;
    	public int Id {
     		get { return id;}
        	set { id = value;}
        }

    	public string Name {
     		get { return name;}
        	set { name = value;}
        }

    	public int MaxRound {
     		get { return maxRound;}
        	set { maxRound = value;}
        }

    	public int ControlWaitTime {
     		get { return controlWaitTime;}
        	set { controlWaitTime = value;}
        }

    	public int AutoWaitTime {
     		get { return autoWaitTime;}
        	set { autoWaitTime = value;}
        }

    	public bool IsPartner {
     		get { return isPartner;}
        	set { isPartner = value;}
        }

    	public bool IsMedicine {
     		get { return isMedicine;}
        	set { isMedicine = value;}
        }



		/// <summary>
		/// Writes the private fields directly; because the setters only assign, the result is the
		/// same as going through the properties.
		/// </summary>
		public void readFromReader(Mono.Data.Sqlite.SqliteDataReader read){
			id = read.GetInt32(read.GetOrdinal ("id"));
			infoID = id;
			name = read.GetString(read.GetOrdinal ("name"));
			maxRound = read.GetInt32(read.GetOrdinal ("maxRound"));
			controlWaitTime = read.GetInt32(read.GetOrdinal ("controlWaitTime"));
			autoWaitTime = read.GetInt32(read.GetOrdinal ("autoWaitTime"));
			// Both flags are read with GetBoolean, so these columns must hold values the reader
			// can turn into bool.
			isPartner = read.GetBoolean(read.GetOrdinal ("isPartner"));
			isMedicine = read.GetBoolean(read.GetOrdinal ("isMedicine"));

		}
	}
}
