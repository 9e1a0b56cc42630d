/*
 * Maps one row holding an id and a record string from a SQLite reader, and copies the id into the
 * inherited InfoID.
 */
using Mono.Data.Sqlite;

namespace WW
{
    public class cq_record : WW.WWObject, IReadSql
    {
        private int id;
        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
        private string record;
        public string Record
        {
            get
            {
                return record;
            }
            set
            {
                record = value;
            }
        }

        public void readFromReader(SqliteDataReader read)
        {
            // Both columns are required, so a missing one makes GetOrdinal throw.
            id = read.GetInt32(read.GetOrdinal("id"));
            InfoID = this.id;
            record = read.GetString(read.GetOrdinal("record"));
        }
    }
}
