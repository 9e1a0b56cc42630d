/*
 * Holds one SQLite row, an id and a text description, as a WWObject.
 */
using Mono.Data.Sqlite;
using WW;

public class cq_info_word:WWObject, IReadSql
{
    private int id;
    private string desc;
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

    public string Desc
    {
        get
        {
            return desc;
        }

        set
        {
            desc = value;
        }
    }

    /// <summary>
    /// Reads both columns by name and copies the id into InfoID, which is inherited from WWObject.
    /// </summary>
    public void readFromReader(SqliteDataReader read)
    {
        this.id=read.GetInt32(read.GetOrdinal("id"));
        this.InfoID = this.id;
        this.desc=read.GetString(read.GetOrdinal("desc"));
    }
} // End class
