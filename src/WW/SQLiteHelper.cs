// Stand-in for the project's missing WW.SQLiteHelper: one open SQLite connection (Mono.Data.Sqlite) for the local table database.
using System;
using Mono.Data.Sqlite;

namespace WW
{
    public class SQLiteHelper
    {
        SqliteConnection connection;

        // connectionString is "data source=<path>" or "URI=file:<path>".
        public SQLiteHelper(string connectionString)
        {
            connection = new SqliteConnection(connectionString);
            connection.Open();
        }

        // Runs a statement written by the caller and hands back its reader (the caller reads and drops it).
        public SqliteDataReader ExecuteQuery(string queryString)
        {
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = queryString;
            return command.ExecuteReader();
        }

        // UPDATE tableName SET colNames[i] = colValues[i] WHERE key <operation> value.
        // Names come from code and are quoted; every value is bound as a parameter.
        public int UpdateValues(string tableName, string[] colNames, string[] colValues, string key, string operation, string value)
        {
            if (colNames == null || colValues == null || colNames.Length != colValues.Length || colNames.Length == 0)
            {
                throw new ArgumentException("colNames and colValues must be non-empty and of the same length");
            }
            string op = checkOperation(operation);
            SqliteCommand command = connection.CreateCommand();
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.Append("UPDATE ").Append(quoteName(tableName)).Append(" SET ");
            for (int i = 0; i < colNames.Length; i++)
            {
                if (i > 0)
                {
                    sql.Append(", ");
                }
                sql.Append(quoteName(colNames[i])).Append(" = @p").Append(i);
                command.Parameters.AddWithValue("@p" + i, colValues[i] ?? "");
            }
            sql.Append(" WHERE ").Append(quoteName(key)).Append(' ').Append(op).Append(" @key");
            command.Parameters.AddWithValue("@key", value ?? "");
            command.CommandText = sql.ToString();
            return command.ExecuteNonQuery();
        }

        public void closeSqlConnection()
        {
            if (connection != null)
            {
                connection.Close();
                connection = null;
            }
        }

        static string quoteName(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        static string checkOperation(string operation)
        {
            string op = (operation ?? "").Trim().ToLowerInvariant();
            switch (op)
            {
                case "=":
                case "==":
                case "!=":
                case "<>":
                case "<":
                case ">":
                case "<=":
                case ">=":
                case "like":
                    return op;
            }
            throw new ArgumentException("unsupported comparison: " + operation);
        }
    }
}
