/*
 * Loads a record of an id and a model string from a SQLite row, copying the id into the inherited
 * infoID.
 */
using Mono.Data.Sqlite;
using System.Data;

namespace QUAVIRA
{
    public class info_model : WWObject, IReadSql
    {
        int id;
        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                id=value;
            }
        }
        string model;
        public string Model
        {
            get
            {
                return model;
            }
            set
            {
                model=value;
            }
        }

        /// <summary>
        /// Both columns must exist in the result set; infoID gets the same value as id.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            id=read.GetInt32(read.GetOrdinal("id"));
            infoID=id;
            model=read.GetString(read.GetOrdinal("model"));
        }
        
    }
}
