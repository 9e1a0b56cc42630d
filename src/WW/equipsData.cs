/*
 * Holds one equipment instance decoded from a JSON node, made up of numeric attributes, roleId,
 * place, num, strongLevel and createTime. The JSON constructor reads every key unconditionally,
 * with no hasNode check, and writes the backing fields directly. createTime is the only value read
 * as a long, through getLong. The parameterless constructor leaves every field at 0 for callers
 * that fill the properties themselves.
 */
using LitJson;

namespace WW
{
    public class equipsData
    {
        /// <summary>
        /// Paired fields such as ac/ac2, dc/dc2, mc/mc2, mac/mac2 and sc/sc2 come from matching
        /// JSON keys and are stored independently; nothing here relates the two values.
        /// </summary>
        private int ac;
        public int Ac
        {
            get
            {
                return ac;
            }
            set
            {
                ac = value;
            }
        }
        private int ac2;
        public int Ac2
        {
            get
            {
                return ac2;
            }
            set
            {
                ac2 = value;
            }
        }
        /// <summary>
        /// bind comes from the same bind key as CQPackData.Bind and is kept as an int.
        /// </summary>
        private int bind;
        public int Bind
        {
            get
            {
                return bind;
            }
            set
            {
                bind = value;
            }
        }
        /// <summary>
        /// createTime is a long, matching the getLong read below; this class does not fix its unit.
        /// </summary>
        private long createTime;
        public long CreateTime
        {
            get
            {
                return createTime;
            }
            set
            {
                createTime = value;
            }
        }
        private int dc;
        public int Dc
        {
            get
            {
                return dc;
            }
            set
            {
                dc = value;
            }
        }
        private int dc2;
        public int Dc2
        {
            get
            {
                return dc2;
            }
            set
            {
                dc2 = value;
            }
        }
        private int hp;
        public int Hp
        {
            get
            {
                return hp;
            }
            set
            {
                hp = value;
            }
        }
        /// <summary>
        /// infoId is the same JSON key that CQPackData stores as DataID and uses to find the
        /// cq_info_stditems row.
        /// </summary>
        private int infoId;
        public int InfoId
        {
            get
            {
                return infoId;
            }
            set
            {
                infoId = value;
            }
        }
        /// <summary>
        /// itemId is the same JSON key that CQPackData reads into Id; equipsData keeps it under its
        /// own name.
        /// </summary>
        private int itemId;
        public int ItemId
        {
            get
            {
                return itemId;
            }
            set
            {
                itemId = value;
            }
        }
        private int luck;
        public int Luck
        {
            get
            {
                return luck;
            }
            set
            {
                luck = value;
            }
        }
        private int mac;
        public int Mac
        {
            get
            {
                return mac;
            }
            set
            {
                mac = value;
            }
        }
        private int mac2;
        public int Mac2
        {
            get
            {
                return mac2;
            }
            set
            {
                mac2 = value;
            }
        }
        private int mc;
        public int Mc
        {
            get
            {
                return mc;
            }
            set
            {
                mc = value;
            }
        }
        private int mc2;
        public int Mc2
        {
            get
            {
                return mc2;
            }
            set
            {
                mc2 = value;
            }
        }
        private int mp;
        public int Mp
        {
            get
            {
                return mp;
            }
            set
            {
                mp = value;
            }
        }
        /// <summary>
        /// num and place use the same JSON keys as CQPackData.Num and CQPackData.Place.
        /// </summary>
        private int num;
        public int Num
        {
            get
            {
                return num;
            }
            set
            {
                num = value;
            }
        }
        private int place;
        public int Place
        {
            get
            {
                return place;
            }
            set
            {
                place = value;
            }
        }
        private int roleId;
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
        private int sc;
        public int Sc
        {
            get
            {
                return sc;
            }
            set
            {
                sc = value;
            }
        }
        private int sc2;
        public int Sc2
        {
            get
            {
                return sc2;
            }
            set
            {
                sc2 = value;
            }
        }
        /// <summary>
        /// strongLevel is the plain int from JSON, and this class does not consult
        /// cq_info_strengthen for it.
        /// </summary>
        private int strongLevel;
        public int StrongLevel
        {
            get
            {
                return strongLevel;
            }
            set
            {
                strongLevel = value;
            }
        }

        public equipsData()
        {
        }

        /// <summary>
        /// No key is guarded by hasNode, so what happens when one is absent depends on
        /// UtilJson.getInt and getLong. In CQPackData, by contrast, absent keys are skipped.
        /// </summary>
        public equipsData(JsonData data)
        {
            ac = UtilJson.getInt(data, "ac");
            ac2 = UtilJson.getInt(data, "ac2");
            bind = UtilJson.getInt(data, "bind");
            // createTime needs getLong because an int could not hold a value outside the int
            // range.
            createTime = UtilJson.getLong(data, "createTime");
            dc = UtilJson.getInt(data, "dc");
            dc2 = UtilJson.getInt(data, "dc2");
            hp = UtilJson.getInt(data, "hp");
            infoId = UtilJson.getInt(data, "infoId");
            itemId = UtilJson.getInt(data, "itemId");
            luck = UtilJson.getInt(data, "luck");
            mac = UtilJson.getInt(data, "mac");
            mac2 = UtilJson.getInt(data, "mac2");
            mc = UtilJson.getInt(data, "mc");
            mc2 = UtilJson.getInt(data, "mc2");
            mp = UtilJson.getInt(data, "mp");
            num = UtilJson.getInt(data, "num");
            place = UtilJson.getInt(data, "place");
            roleId = UtilJson.getInt(data, "roleId");
            sc = UtilJson.getInt(data, "sc");
            sc2 = UtilJson.getInt(data, "sc2");
            strongLevel = UtilJson.getInt(data, "strongLevel");

        }
    }
}
