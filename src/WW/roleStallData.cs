/*
 * Holds one player's stall state. The JSON constructor sets each field only when its key is
 * present, so absent keys keep their defaults of null, 0 or false. StallStr is parsed by
 * stallMessageData into individual booth entries.
 */
using LitJson;
namespace WW
{
    public class roleStallData
    {
        
        private string name;
        private int roleId;
        private bool stall;
        /// <summary>
        /// Booth list text: entries separated by '|', each written as "itemId#currencyType#price".
        /// For example, "101#1#500|102#2#30" yields two booths.
        /// </summary>
        private string stallStr;
        /// <summary>
        /// Read with getLong, so it can hold values beyond int range.
        /// </summary>
        private long times;


        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        public int RoleId
        {
            get
            {
                return roleId;
            }

            set
            {
                roleId = value;
            }
        }

        public bool Stall
        {
            get
            {
                return stall;
            }

            set
            {
                stall = value;
            }
        }

        public string StallStr
        {
            get
            {
                return stallStr;
            }

            set
            {
                stallStr = value;
            }
        }

        public long Times
        {
            get
            {
                return times;
            }

            set
            {
                times = value;
            }
        }

        public roleStallData()
        {
            
        }

        /// <summary>
        /// Each hasNode guard lets a partial node leave the other fields untouched, which makes
        /// this constructor tolerant of missing keys.
        /// </summary>
        public roleStallData(LitJson.JsonData data)
        {
            if (UtilJson.hasNode(data, "name"))
                name = UtilJson.getStr(data, "name");
            if (UtilJson.hasNode(data, "roleId"))
                roleId = UtilJson.getInt(data, "roleId");
            if (UtilJson.hasNode(data, "stall"))
                stall = UtilJson.getBool(data, "stall");
            if (UtilJson.hasNode(data, "stallStr"))
                stallStr = UtilJson.getStr(data, "stallStr");
            if (UtilJson.hasNode(data, "times"))
                times = UtilJson.getLong(data, "times");

        }

    }
}
