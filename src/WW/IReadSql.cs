// Stand-in for the project's missing WW.IReadSql: a table row class that fills itself from one SQLite row.
using Mono.Data.Sqlite;

namespace WW
{
    public interface IReadSql
    {
        void readFromReader(SqliteDataReader reader);
    }
}
