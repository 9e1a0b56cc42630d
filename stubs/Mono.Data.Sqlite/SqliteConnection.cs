// Stand-in for the Mono.Data.Sqlite connection class (no Mono runtime here): hands on to Microsoft.Data.Sqlite.
using System;
using System.Data;

namespace Mono.Data.Sqlite
{
    public class SqliteConnection : IDisposable
    {
        private string connectionString;
        internal Microsoft.Data.Sqlite.SqliteConnection inner;

        public SqliteConnection()
        {
        }

        public SqliteConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value;
                if (inner != null)
                {
                    inner.Dispose();
                }
                inner = new Microsoft.Data.Sqlite.SqliteConnection(Translate(value));
            }
        }

        public void Open()
        {
            if (inner == null)
            {
                throw new SqliteException("No connection string set");
            }
            try
            {
                inner.Open();
            }
            catch (Microsoft.Data.Sqlite.SqliteException e)
            {
                throw new SqliteException(e.Message, e);
            }
        }

        public void Close()
        {
            if (inner != null)
            {
                inner.Close();
            }
        }

        public SqliteCommand CreateCommand()
        {
            return new SqliteCommand(null, this);
        }

        public void Dispose()
        {
            if (inner != null)
            {
                inner.Dispose();
                inner = null;
            }
        }

        // Mono's form is "key=value;key=value", keys case-blind and spaces around them ignored.
        // "data source=<path>" and "URI=file:<path>" both name the database file; the file is
        // created when missing, as Mono does.
        internal static string Translate(string monoString)
        {
            string path = null;
            bool readOnly = false;
            if (monoString != null)
            {
                foreach (string part in monoString.Split(';'))
                {
                    int eq = part.IndexOf('=');
                    if (eq < 0)
                    {
                        continue;
                    }
                    string key = part.Substring(0, eq).Trim().ToLowerInvariant();
                    string value = part.Substring(eq + 1).Trim();
                    // Only "data source", "datasource", "uri" and "read only" are read. This stub
                    // skips any other key, while Mono's connection also reads keys such as Version
                    // and Password.
                    if (key == "data source" || key == "datasource")
                    {
                        path = StripFileScheme(value);
                    }
                    else if (key == "uri")
                    {
                        path = StripFileScheme(value);
                    }
                    else if (key == "read only")
                    {
                        readOnly = value.Equals("true", StringComparison.OrdinalIgnoreCase);
                    }
                }
            }
            if (string.IsNullOrEmpty(path))
            {
                // This stub opens an in-memory database when the path is missing or empty. Mono's
                // Open throws an ArgumentException in that case.
                path = ":memory:";
            }
            var b = new Microsoft.Data.Sqlite.SqliteConnectionStringBuilder();
            b.DataSource = path;
            b.Mode = readOnly ? Microsoft.Data.Sqlite.SqliteOpenMode.ReadOnly : Microsoft.Data.Sqlite.SqliteOpenMode.ReadWriteCreate;
            return b.ToString();
        }

        private static string StripFileScheme(string value)
        {
            // "file://<path>" loses seven characters and "file:<path>", five.
            if (value.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
            {
                return value.Substring(7);
            }
            if (value.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
            {
                return value.Substring(5);
            }
            return value;
        }
    }

    public class SqliteException : Exception
    {
        public SqliteException(string message) : base(message)
        {
        }

        public SqliteException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
