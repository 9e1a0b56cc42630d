/*
 * Holds one SQLite row as a WWObject. readFromReader writes all ten private fields straight from
 * the reader and copies the id into the inherited infoID. The list-like columns equipId, suitNum
 * and attribute1 to attribute5 stay raw strings. No property here splits or converts them, so any
 * parsing is left to the code that reads them.
 */
using Mono.Data.Sqlite;
using WW;

public class cq_info_suit:WWObject,IReadSql
{
    private int id;
    private string name;
    private string equipId;
    private string suitNum;
    private int suitProbMax;
    private string attribute1;
    private string attribute2;
    private string attribute3;
    private string attribute4;
    private string attribute5;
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

    public string EquipId
    {
        get
        {
            return equipId;
        }

        set
        {
            equipId = value;
        }
    }

    public string SuitNum
    {
        get
        {
            return suitNum;
        }

        set
        {
            suitNum = value;
        }
    }

    public int SuitProbMax
    {
        get
        {
            return suitProbMax;
        }

        set
        {
            suitProbMax = value;
        }
    }

    public string Attribute1
    {
        get
        {
            return attribute1;
        }

        set
        {
            attribute1 = value;
        }
    }

    public string Attribute2
    {
        get
        {
            return attribute2;
        }

        set
        {
            attribute2 = value;
        }
    }

    public string Attribute3
    {
        get
        {
            return attribute3;
        }

        set
        {
            attribute3 = value;
        }
    }

    public string Attribute4
    {
        get
        {
            return attribute4;
        }

        set
        {
            attribute4 = value;
        }
    }

    public string Attribute5
    {
        get
        {
            return attribute5;
        }

        set
        {
            attribute5 = value;
        }
    }
    /// <summary>
    /// Columns are found by name with GetOrdinal, so column order is free but each name must be
    /// present. Unlike some readers, this one assigns to fields rather than properties, which skips
    /// the setters; here they only store the value.
    /// </summary>
    public void readFromReader(SqliteDataReader read)
    {
        this.id = read.GetInt32(read.GetOrdinal("id"));
        // infoID is inherited from WWObject and takes the row id so the base object is keyed the
        // same way.
        infoID = this.id;
        this.name = read.GetString(read.GetOrdinal("name"));
        // The equipment ids and the suit count are kept exactly as the database text; they are not
        // parsed here.
        this.equipId = read.GetString(read.GetOrdinal("equipId"));
        this.suitNum = read.GetString(read.GetOrdinal("suitNum"));
        // suitProbMax is the only numeric column besides id and is read with GetInt32.
        this.suitProbMax = read.GetInt32(read.GetOrdinal("suitProbMax"));
        // The five attribute columns are stored one-to-one, each as raw text.
        this.attribute1 = read.GetString(read.GetOrdinal("attribute1"));
        this.attribute2 = read.GetString(read.GetOrdinal("attribute2"));
        this.attribute3 = read.GetString(read.GetOrdinal("attribute3"));
        this.attribute4 = read.GetString(read.GetOrdinal("attribute4"));
        this.attribute5 = read.GetString(read.GetOrdinal("attribute5"));
    }
    // End readFromReader
}
// End class
