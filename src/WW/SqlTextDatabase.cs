using System;
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;

namespace WW
{
    /// <summary>
    /// Makes a local SQLite database file from the SQL text shipped with the game in Resources/db
    /// (a player without a prebuilt database in its package). "name.db" is made from the .sql files
    /// of the folder Resources/db/name if there is one, else from Resources/db/name.sql followed by
    /// every other .sql file directly in Resources/db, in name order.
    /// </summary>
    public static class SqlTextDatabase
    {
        public static string SqlFolder
        {
            get { return Path.Combine(AppContext.BaseDirectory, "Resources", "db"); }
        }

        public static List<string> sqlFilesFor(string dbFileName)
        {
            string stem = Path.GetFileNameWithoutExtension(dbFileName);
            List<string> files = new List<string>();
            string own = Path.Combine(SqlFolder, stem);
            if (Directory.Exists(own))
            {
                files.AddRange(Directory.GetFiles(own, "*.sql"));
                files.Sort(StringComparer.Ordinal);
                return files;
            }
            if (!Directory.Exists(SqlFolder))
            {
                return files;
            }
            string first = Path.Combine(SqlFolder, stem + ".sql");
            foreach (string f in Directory.GetFiles(SqlFolder, "*.sql"))
            {
                if (f != first)
                {
                    files.Add(f);
                }
            }
            files.Sort(StringComparer.Ordinal);
            if (File.Exists(first))
            {
                files.Insert(0, first);
            }
            return files;
        }

        /// <summary>
        /// (Re)makes the database at dbPath when it is missing or older than one of its .sql files;
        /// the new file is written beside it and then moved over it.
        /// </summary>
        public static void makeIfOlder(string dbPath)
        {
            List<string> files = sqlFilesFor(dbPath);
            if (files.Count == 0)
            {
                return;
            }
            DateTime newest = DateTime.MinValue;
            foreach (string f in files)
            {
                DateTime t = File.GetLastWriteTimeUtc(f);
                if (t > newest)
                {
                    newest = t;
                }
            }
            if (File.Exists(dbPath) && File.GetLastWriteTimeUtc(dbPath) >= newest)
            {
                return;
            }
            string tmpPath = dbPath + "." + Guid.NewGuid().ToString("N") + ".tmp";
            SqliteConnection connection = new SqliteConnection("data source=" + tmpPath);
            try
            {
                connection.Open();
                run(connection, "BEGIN");
                foreach (string f in files)
                {
                    run(connection, File.ReadAllText(f));
                }
                run(connection, "COMMIT");
            }
            catch
            {
                connection.Close();
                File.Delete(tmpPath);
                throw;
            }
            connection.Close();
            File.Move(tmpPath, dbPath, true);
            Log.log("made " + dbPath + " from " + files.Count + " .sql files");
        }

        static void run(SqliteConnection connection, string sql)
        {
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            command.ExecuteNonQuery();
        }
    }
}
