/*
 * Defines two JSON-backed records: cityInfoData for one city entry and cityInfoGuildData for one
 * guild line. Each JSON constructor reads its keys unconditionally through UtilJson, with no
 * hasNode check, and writes the backing fields directly. The guild dictionary on cityInfoData is
 * created empty and the constructor never fills it. Callers must build cityInfoGuildData entries
 * themselves and add them through MyInfoGuildDataList.
 */
using System.Collections.Generic;
using LitJson;

namespace WW
{
    public class cityInfoData
    {
        /// <summary>
        /// attackListStr and goodsListStr keep the raw strings from JSON; this class does not parse
        /// them.
        /// </summary>
        private string attackListStr;
        public string AttackListStr
        {
            get
            {
                return attackListStr;
            }
            set
            {
                attackListStr = value;
            }
        }
        private int cityGuild;
        public int CityGuild
        {
            get
            {
                return cityGuild;
            }
            set
            {
                cityGuild = value;
            }
        }
        private string goodsListStr;
        public string GoodsListStr
        {
            get
            {
                return goodsListStr;
            }
            set
            {
                goodsListStr = value;
            }
        }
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
        /// <summary>
        /// isGoodsCityMaster and isGoodsCityMember stay as the ints from JSON rather than being
        /// turned into bools, so callers compare the raw values.
        /// </summary>
        private int isGoodsCityMaster;
        public int IsGoodsCityMaster
        {
            get
            {
                return isGoodsCityMaster;
            }
            set
            {
                isGoodsCityMaster = value;
            }
        }
        private int isGoodsCityMember;
        public int IsGoodsCityMember
        {
            get
            {
                return isGoodsCityMember;
            }
            set
            {
                isGoodsCityMember = value;
            }
        }

        /// <summary>
        /// The dictionary is created at construction, so the getter returns an empty dictionary
        /// rather than null until the setter replaces it. The key is an int, but what it holds is
        /// decided by whoever fills the dictionary.
        /// </summary>
        private Dictionary<int, cityInfoGuildData> myInfoGuildDataList = new Dictionary<int, cityInfoGuildData>();
        public Dictionary<int, cityInfoGuildData> MyInfoGuildDataList
        {
            get
            {
                return myInfoGuildDataList;
            }
            set
            {
                myInfoGuildDataList = value;
            }
        }

        public cityInfoData()
        {
        }

        /// <summary>
        /// The list fields are read as strings and cityGuild and id as ints; no key is optional.
        /// </summary>
        public cityInfoData(JsonData data)
        {
            attackListStr = UtilJson.getStr(data, "attackListStr");
            cityGuild = UtilJson.getInt(data, "cityGuild");
            goodsListStr = UtilJson.getStr(data, "goodsListStr");
            id = UtilJson.getInt(data, "id");
            // The log call runs after id is assigned, so it has to stay below that line to print
            // the parsed value.
            Log.log("沙巴克id" + id);
            isGoodsCityMaster = UtilJson.getInt(data, "isGoodsCityMaster");
            isGoodsCityMember = UtilJson.getInt(data, "isGoodsCityMember");

        }
    }

    public class cityInfoGuildData
    {
        private int count;
        public int Count
        {
            get
            {
                return count;
            }
            set
            {
                count = value;
            }
        }
        private string deaconName;
        public string DeaconName
        {
            get
            {
                return deaconName;
            }
            set
            {
                deaconName = value;
            }
        }
        private string guildDesc;
        public string GuildDesc
        {
            get
            {
                return guildDesc;
            }
            set
            {
                guildDesc = value;
            }
        }
        private int guildId;
        public int GuildId
        {
            get
            {
                return guildId;
            }
            set
            {
                guildId = value;
            }
        }
        private string guildName;
        public string GuildName
        {
            get
            {
                return guildName;
            }
            set
            {
                guildName = value;
            }
        }
        private int total;
        public int Total
        {
            get
            {
                return total;
            }
            set
            {
                total = value;
            }
        }

        public cityInfoGuildData()
        {
        }

        /// <summary>
        /// Reads count, total and three strings. guildId is not among the keys read, so it stays 0
        /// until it is assigned through GuildId.
        /// </summary>
        public cityInfoGuildData(JsonData data)
        {
            count = UtilJson.getInt(data, "count");
            deaconName = UtilJson.getStr(data, "deaconName");
            guildDesc = UtilJson.getStr(data, "guildDesc");
            guildName = UtilJson.getStr(data, "guildName");
            total = UtilJson.getInt(data, "total");

        }
    }
}
