/*
 * Holds one row of a SQLite table as a WWObject that implements IReadSql. readFromReader fills the
 * six private fields from the current reader row and copies the id into the inherited infoID.
 * After that, the properties simply read or overwrite those fields.
 */
using Mono.Data.Sqlite;
using WW;

public class cq_info_spebrumap : WWObject, IReadSql
{
    private int id;
    private string name;
    private string bossname;
    private string equipname;
    private string conditiondes;
    private int telid;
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

    public string Name
    {
        get
        {
            return name;
        }

        set
        {
            name = value;
        }
    }

    public string Bossname
    {
        get
        {
            return bossname;
        }

        set
        {
            bossname = value;
        }
    }

    public string Equipname
    {
        get
        {
            return equipname;
        }

        set
        {
            equipname = value;
        }
    }

    public string Conditiondes
    {
        get
        {
            return conditiondes;
        }

        set
        {
            conditiondes = value;
        }
    }

    public int Telid
    {
        get
        {
            return telid;
        }

        set
        {
            telid = value;
        }
    }

    /// <summary>
    /// Each column is found by name through GetOrdinal, so the order of columns in the query does
    /// not matter, but every named column must be in the result set. The reader must already be
    /// positioned on a row.
    /// </summary>
    public void readFromReader(SqliteDataReader read)
    {
        this.Id = read.GetInt32(read.GetOrdinal("id"));
        // infoID is not declared here, so it comes from WWObject; it is given the row id so that
        // the base object carries the same key.
        infoID = this.Id;
        this.Name = read.GetString(read.GetOrdinal("name"));
        this.Bossname = read.GetString(read.GetOrdinal("bossname"));
        this.Equipname = read.GetString(read.GetOrdinal("equipname"));
        this.Conditiondes = read.GetString(read.GetOrdinal("conditiondes"));
        // This assigns the field directly, without going through the Telid setter; both end in the
        // same field.
        this.telid = read.GetInt32(read.GetOrdinal("telid"));
    }
    // End readFromReader
}
// End class
