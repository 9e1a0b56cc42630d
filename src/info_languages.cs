/*
 * Holds one localized text row. readFromReader copies the id, note and content columns by name and
 * writes id into the inherited infoID field.
 */
using Mono.Data.Sqlite;

using WW;
public class info_languages : WWObject, IReadSql
{
    private int id;                 //编号
    public int Id
    {
        get { return id; }
        set { id = value; }
    }
    private string remark;                  //备注
    public string Remark
    {
        get { return remark; }
        set { remark = value; }
    }
    private string content;                 //内容
    public string Content
    {
        get { return content; }
        set { content = value; }
    }
    public void readFromReader(SqliteDataReader read)
    {

        id = read.GetInt32(read.GetOrdinal("id"));
        // Writes the lowercase infoID field directly instead of the InfoID property that other
        // rows use.
        infoID = id;
        remark = read.GetString(read.GetOrdinal("remark"));
        content = read.GetString(read.GetOrdinal("content"));
    }

}
