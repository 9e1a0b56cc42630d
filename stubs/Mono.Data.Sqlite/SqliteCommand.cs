// Stand-in for the Mono.Data.Sqlite command and parameter classes (no Mono runtime here): hands on to Microsoft.Data.Sqlite.
using System;
using System.Collections.Generic;

namespace Mono.Data.Sqlite
{
    public class SqliteCommand : IDisposable
    {
        private SqliteParameterCollection parameters = new SqliteParameterCollection();

        public SqliteCommand()
        {
        }

        public SqliteCommand(string commandText, SqliteConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }

        public SqliteConnection Connection { get; set; }

        public SqliteParameterCollection Parameters
        {
            get { return parameters; }
        }

        public int ExecuteNonQuery()
        {
            using (var cmd = Build())
            {
                try
                {
                    return cmd.ExecuteNonQuery();
                }
                catch (Microsoft.Data.Sqlite.SqliteException e)
                {
                    // Only the message moves to the new exception. Mono's SqliteException also
                    // exposes the SQLite result code as ErrorCode; this stub leaves that code on
                    // the inner exception.
                    throw new SqliteException(e.Message, e);
                }
            }
        }

        public object ExecuteScalar()
        {
            using (var cmd = Build())
            {
                try
                {
                    return cmd.ExecuteScalar();
                }
                catch (Microsoft.Data.Sqlite.SqliteException e)
                {
                    throw new SqliteException(e.Message, e);
                }
            }
        }

        public SqliteDataReader ExecuteReader()
        {
            var cmd = Build();
            try
            {
                return new SqliteDataReader(cmd, cmd.ExecuteReader());
            }
            catch (Microsoft.Data.Sqlite.SqliteException e)
            {
                cmd.Dispose();
                throw new SqliteException(e.Message, e);
            }
        }

        /// <summary>
        /// This stub leaves the body empty, since each Execute call builds and disposes its own
        /// inner command. Mono's command frees its prepared statements here.
        /// </summary>
        public void Dispose()
        {
        }

        // A fresh inner command per execution, so a reader still open on an earlier statement
        // keeps its own command.
        private Microsoft.Data.Sqlite.SqliteCommand Build()
        {
            if (Connection == null || Connection.inner == null)
            {
                throw new InvalidOperationException("The command has no connection");
            }
            var cmd = Connection.inner.CreateCommand();
            cmd.CommandText = CommandText;
            foreach (SqliteParameter p in parameters.items)
            {
                cmd.Parameters.AddWithValue(p.ParameterName, p.Value ?? DBNull.Value);
            }
            return cmd;
        }
    }

    public class SqliteParameter
    {
        public SqliteParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public string ParameterName { get; set; }

        public object Value { get; set; }
    }

    public class SqliteParameterCollection
    {
        internal List<SqliteParameter> items = new List<SqliteParameter>();

        public SqliteParameter AddWithValue(string parameterName, object value)
        {
            var p = new SqliteParameter(parameterName, value);
            items.Add(p);
            return p;
        }

        public void Clear()
        {
            items.Clear();
        }
    }
}
