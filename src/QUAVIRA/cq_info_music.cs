/*
 * Maps one SQLite row to an id, a music name and an effect string, with id also copied into the
 * inherited identifier.
 */
using Mono.Data.Sqlite;
using System.Text;
using UnityEngine;
namespace QUAVIRA
{
    public class cq_info_music : WWObject, IReadSql
    {
        private int id;
        private string musicname;
        private string effect;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public string Musicname
        {
            get { return musicname; }
            set { musicname = value; }
        }
        public string Effect
        {
            get { return effect; }
            set { effect = value; }
        }
        public void readFromReader(SqliteDataReader read)
        {
            this.Id = read.GetInt32(read.GetOrdinal("id"));
            // Assigns the inherited infoID member directly from the Id that was just read.
            this.infoID = Id;
            // Both strings are stored exactly as read, with no path or file-name handling.
            Musicname = read.GetString(read.GetOrdinal("musicname"));
            Effect = read.GetString(read.GetOrdinal("effect"));
        }
    }

}
