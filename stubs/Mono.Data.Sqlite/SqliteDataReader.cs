// Stand-in for the Mono.Data.Sqlite data reader (no Mono runtime here): hands on to Microsoft.Data.Sqlite, keeping Mono's -1 for a missing column.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Mono.Data.Sqlite
{
    public class SqliteDataReader : IDisposable
    {
        private Microsoft.Data.Sqlite.SqliteCommand command;
        private Microsoft.Data.Sqlite.SqliteDataReader inner;
        private Dictionary<string, int> ordinals;

        internal SqliteDataReader(Microsoft.Data.Sqlite.SqliteCommand command, Microsoft.Data.Sqlite.SqliteDataReader inner)
        {
            this.command = command;
            this.inner = inner;
        }

        /// <summary>
        /// Once Close has run, inner is null, so in this stub this and the other members that read
        /// it throw NullReferenceException. Mono's reader throws InvalidOperationException once it
        /// is closed.
        /// </summary>
        public int FieldCount
        {
            get { return inner.FieldCount; }
        }

        public object this[int i]
        {
            get { return GetValue(i); }
        }

        public object this[string name]
        {
            get
            {
                int i = GetOrdinal(name);
                if (i < 0)
                {
                    throw new IndexOutOfRangeException(name);
                }
                return GetValue(i);
            }
        }

        public bool Read()
        {
            return inner.Read();
        }

        // Mono answers -1 for a column the statement lacks (the callers test for it); the match is
        // exact first, then without regard to case.
        public int GetOrdinal(string name)
        {
            if (ordinals == null)
            {
                ordinals = new Dictionary<string, int>();
                var folded = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                for (int i = 0; i < inner.FieldCount; i++)
                {
                    string n = inner.GetName(i);
                    if (!ordinals.ContainsKey(n))
                    {
                        ordinals[n] = i;
                    }
                    if (!folded.ContainsKey(n))
                    {
                        folded[n] = i;
                    }
                }
                foldedOrdinals = folded;
            }
            int found;
            if (ordinals.TryGetValue(name, out found))
            {
                return found;
            }
            if (foldedOrdinals.TryGetValue(name, out found))
            {
                return found;
            }
            return -1;
        }

        private Dictionary<string, int> foldedOrdinals;

        public bool IsDBNull(int i)
        {
            return inner.IsDBNull(i);
        }

        public object GetValue(int i)
        {
            return inner.GetValue(i);
        }

        public int GetInt32(int i)
        {
            NotNull(i);
            return inner.GetInt32(i);
        }

        public long GetInt64(int i)
        {
            NotNull(i);
            return inner.GetInt64(i);
        }

        public double GetDouble(int i)
        {
            NotNull(i);
            return inner.GetDouble(i);
        }

        public float GetFloat(int i)
        {
            NotNull(i);
            return (float)inner.GetDouble(i);
        }

        public string GetString(int i)
        {
            NotNull(i);
            return inner.GetString(i);
        }

        // Numbers count as true when not zero; text may also say "true" or "false".
        public bool GetBoolean(int i)
        {
            NotNull(i);
            object v = inner.GetValue(i);
            string s = v as string;
            if (s != null)
            {
                bool b;
                if (bool.TryParse(s.Trim(), out b))
                {
                    return b;
                }
                double d;
                if (double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                {
                    return d != 0;
                }
                throw new InvalidCastException("Column " + i + " holds no boolean: " + s);
            }
            return Convert.ToDouble(v, CultureInfo.InvariantCulture) != 0;
        }

        public void Close()
        {
            if (inner != null)
            {
                inner.Dispose();
                inner = null;
            }
            if (command != null)
            {
                command.Dispose();
                command = null;
            }
        }

        public void Dispose()
        {
            Close();
        }

        // Mono refuses to read NULL as a typed value.
        private void NotNull(int i)
        {
            if (inner.IsDBNull(i))
            {
                throw new InvalidCastException("Column " + i + " (" + inner.GetName(i) + ") is NULL");
            }
        }
    }
}
