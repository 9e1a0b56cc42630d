/*
 * Holds one recharge entry read from a single SQLite row: readFromReader copies its amount fields,
 * vipExp, the time strings, isGm and appStoreId, and puts the row id into the inherited infoID.
 * All amounts are ints, and beginTime and endTime stay as raw text, with nothing here parsing or
 * comparing them.
 */
using Mono.Data.Sqlite;
using System.Data;

namespace QUAVIRA
{
    public class info_recharge : WWObject, IReadSql
    {
        int id;
        int recharge;
        int buyDiamonds;
        int firstGiveDiamonds;
        int vipExp;
        /// <summary>
        /// Stored exactly as the column text; no conversion to a date takes place in this class.
        /// </summary>
        string beginTime;
        string endTime;
        /// <summary>
        /// Read as an integer; the class puts no limit on its values.
        /// </summary>
        int isGm;
        string appStoreId;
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
        public int Recharge
        {
            get
            {
                return recharge;
            }
            set
            {
                recharge=value;
            }
        }
        public int BuyDiamonds
        {
            get
            {
                return buyDiamonds;
            }
            set
            {
                buyDiamonds=value;
            }
        }
        public int FirstGiveDiamonds
        {
            get
            {
                return firstGiveDiamonds;
            }
            set
            {
                firstGiveDiamonds=value;
            }
        }
        public int VipExp
        {
            get
            {
                return vipExp;
            }
            set
            {
                vipExp=value;
            }
        }
        public string BeginTime
        {
            get
            {
                return beginTime;
            }
            set
            {
                beginTime=value;
            }
        }
        public string EndTime
        {
            get
            {
                return endTime;
            }
            set
            {
                endTime=value;
            }
        }
        public int IsGm
        {
            get
            {
                return isGm;
            }
            set
            {
                isGm=value;
            }
        }
        public string AppStoreId
        {
            get
            {
                return appStoreId;
            }
            set
            {
                appStoreId=value;
            }
        }

        /// <summary>
        /// Looks up each column by name with GetOrdinal, so every name listed must exist in the
        /// result set. If a read fails partway, fields set before it keep the new values and later
        /// fields keep their old ones.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            // The id column is written to the inherited infoID.
            infoID=read.GetInt32(read.GetOrdinal("id"));
            recharge=read.GetInt32(read.GetOrdinal("recharge"));
            buyDiamonds=read.GetInt32(read.GetOrdinal("buyDiamonds"));
            firstGiveDiamonds=read.GetInt32(read.GetOrdinal("firstGiveDiamonds"));
            vipExp=read.GetInt32(read.GetOrdinal("vipExp"));
            beginTime=read.GetString(read.GetOrdinal("beginTime"));
            endTime=read.GetString(read.GetOrdinal("endTime"));
            isGm=read.GetInt32(read.GetOrdinal("isGm"));
            appStoreId=read.GetString(read.GetOrdinal("appStoreId"));
        }
        
    }
}
