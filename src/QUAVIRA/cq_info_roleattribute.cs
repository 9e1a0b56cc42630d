/*
 * Adds a jobs code to the shared attribute row; readFromReader fills the base columns first, then
 * reads jobs from the same SQLite row.
 */
using Mono.Data.Sqlite;
using UnityEngine;
namespace QUAVIRA
{
    public class cq_info_roleattribute : cq_info_AttributeBase
    {
        private int jobs; //0战士 1法师 2道士
        public int Jobs
        {
            get { return jobs; }
            set { jobs = value; }
        }

        public override void readFromReader(SqliteDataReader read)
        {
            base.readFromReader(read);
            this.Jobs = read.GetInt32(read.GetOrdinal("jobs"));
        }
    }

}
