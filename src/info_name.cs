/*
 * Holds the name-length rule for one id. readFromReader fills Id and the inherited infoID from the
 * same column and reads the word-count limit.
 */
using Mono.Data.Sqlite;

using WW;
public class info_name : WWObject, IReadSql
{
    private int id;
    public int Id
    {
        get { return id; }
        set { id = value; }
    }
    private int wordNumLimit;//字数限制
    public int WordNumLimit
    {
        get { return wordNumLimit; }
        set { wordNumLimit = value; }
    }
    public void readFromReader(SqliteDataReader read)
    {

        // The id column is read twice, once through the Id property and once into infoID.
        this.Id = read.GetInt32(read.GetOrdinal("id"));
        this.infoID = read.GetInt32(read.GetOrdinal("id"));
        wordNumLimit = read.GetInt32(read.GetOrdinal("wordNumLimit"));
    }
}
