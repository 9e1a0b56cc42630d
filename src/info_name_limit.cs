/*
 * Holds one name-restriction entry. readFromReader sets Id and the inherited infoID from the same
 * id column and copies the wordLimit text unchanged.
 */
using Mono.Data.Sqlite;

using WW;
public class info_name_limit : WWObject, IReadSql
{
    private int id;
    public int Id
    {
        get { return id; }
        set { id = value; }
    }
    private string wordLimit;
    public string WordLimit
    {
        get { return wordLimit; }
        set { wordLimit = value; }
    }
    public void readFromReader(SqliteDataReader read)
    {

        this.Id = read.GetInt32(read.GetOrdinal("id"));
        this.infoID = read.GetInt32(read.GetOrdinal("id"));
        wordLimit = read.GetString(read.GetOrdinal("wordLimit"));
    }
}
