/*
 * Holds one SQLite row of three text columns plus an id as a WWObject. readFromReader fills the
 * fields through the property setters and mirrors the id into the inherited infoID.
 */
using Mono.Data.Sqlite;
using WW;

public class cq_info_suiname:WWObject,IReadSql
{
    private int id;
    private string surname;
    private string malename;
    private string womenname;
    public int Id
    {
        get
        {
            return id;
        }

        set
        {
            id = value;
        }
    }

    public string Surname
    {
        get
        {
            return surname;
        }

        set
        {
            surname = value;
        }
    }

    public string Malename
    {
        get
        {
            return malename;
        }

        set
        {
            malename = value;
        }
    }

    public string Womenname
    {
        get
        {
            return womenname;
        }

        set
        {
            womenname = value;
        }
    }

    /// <summary>
    /// Looks up each column by name with GetOrdinal, so every named column must exist in the result
    /// set. It reads only the row the reader is currently on.
    /// </summary>
    public void readFromReader(SqliteDataReader read)
    {
        this.Id=read.GetInt32(read.GetOrdinal("id"));
		// infoID comes from WWObject and is given the row id, so both keys always match after a
		// read.
		infoID = this.Id;
        this.Surname=read.GetString(read.GetOrdinal("surname"));
        this.Malename=read.GetString(read.GetOrdinal("malename"));
        this.Womenname=read.GetString(read.GetOrdinal("womenname"));
    }
        // End readFromReader
}
// End class
