// Stand-in for the project's missing WW.SqliteOperator: holds an opened SQLite connection made from a connection string.
using Mono.Data.Sqlite;

namespace WW
{
    public class SqliteOperator
    {
        public SqliteConnection connection;

        public SqliteOperator(string connectionString)
        {
            connection = new SqliteConnection(connectionString);
            connection.Open();
        }
    }
}
