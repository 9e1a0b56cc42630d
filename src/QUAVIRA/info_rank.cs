/*
 * Holds one rank record read from a single SQLite row: readFromReader copies each column into its
 * field, and the properties expose the fields. All values are plain ints or strings, with no
 * parsing. rankSection stays raw text, and the id column also feeds the inherited infoID.
 */
using Mono.Data.Sqlite;
using System.Data;

namespace QUAVIRA
{
    public class info_rank : WWObject, IReadSql
    {
        /// <summary>
        /// These fields hold the column values as read, with no range checks: for example, nothing
        /// ensures that exp is at most expMax or that the wait times are non-negative.
        /// </summary>
        int id;
        string name;
        int nameID;
        int exp;
        int expMax;
        string pic;
        /// <summary>
        /// Kept as unparsed column text; any structure inside it is left to whoever reads
        /// RankSection.
        /// </summary>
        string rankSection;
        int robotWaitTime;
        int rankWaitTime;
        int arenaID;
        int showWaitTime;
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
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name=value;
            }
        }
        public int NameID
        {
            get
            {
                return nameID;
            }
            set
            {
                nameID=value;
            }
        }
        public int Exp
        {
            get
            {
                return exp;
            }
            set
            {
                exp=value;
            }
        }
        public int ExpMax
        {
            get
            {
                return expMax;
            }
            set
            {
                expMax=value;
            }
        }
        public string Pic
        {
            get
            {
                return pic;
            }
            set
            {
                pic=value;
            }
        }
        public string RankSection
        {
            get
            {
                return rankSection;
            }
            set
            {
                rankSection=value;
            }
        }
        public int RobotWaitTime
        {
            get
            {
                return robotWaitTime;
            }
            set
            {
                robotWaitTime=value;
            }
        }
        public int RankWaitTime
        {
            get
            {
                return rankWaitTime;
            }
            set
            {
                rankWaitTime=value;
            }
        }
        public int ArenaID
        {
            get
            {
                return arenaID;
            }
            set
            {
                arenaID=value;
            }
        }
        public int ShowWaitTime
        {
            get
            {
                return showWaitTime;
            }
            set
            {
                showWaitTime=value;
            }
        }

        /// <summary>
        /// Each column is looked up by name, so every one listed must exist in the result set.
        /// GetInt32 is used for the numeric ones, so their stored values must be integers.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            id=read.GetInt32(read.GetOrdinal("id"));
            // The same id value goes into both id and infoID.
            infoID=id;
            name=read.GetString(read.GetOrdinal("name"));
            nameID=read.GetInt32(read.GetOrdinal("nameID"));
            exp=read.GetInt32(read.GetOrdinal("exp"));
            expMax=read.GetInt32(read.GetOrdinal("expMax"));
            pic=read.GetString(read.GetOrdinal("pic"));
            rankSection=read.GetString(read.GetOrdinal("rankSection"));
            robotWaitTime=read.GetInt32(read.GetOrdinal("robotWaitTime"));
            rankWaitTime=read.GetInt32(read.GetOrdinal("rankWaitTime"));
            arenaID=read.GetInt32(read.GetOrdinal("arenaID"));
            showWaitTime=read.GetInt32(read.GetOrdinal("showWaitTime"));
        }
        
    }
}
