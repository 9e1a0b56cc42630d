/*
 * Fills an id and a name from one row, and also writes the id into the inherited infoID.
 */
using Mono.Data.Sqlite;

/**********生物的名称信息
 * * ***********/
namespace WW
{
    public class info_role_name_women : WWObject, IReadSql
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public void readFromReader(SqliteDataReader read)
        {
            Id = read.GetInt32(read.GetOrdinal("id"));
            infoID = Id;
            Name = read.GetString(read.GetOrdinal("name"));
        }
    }
}
