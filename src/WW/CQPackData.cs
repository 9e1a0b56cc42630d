/*
 * Holds one item entry decoded from a JSON node and looks up its static definition in the
 * cq_info_stditems table. The JSON constructor copies each key only if it is present, so absent
 * numbers stay 0 and a missing att becomes an empty string. ItemName and InfoData query GameData
 * by DataID on every read, so DataID must be set before either is used.
 */
using LitJson;

namespace WW
{
    public class CQPackData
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
        private int dataID;
        public int DataID
        {
            get
            {
                return dataID;
            }
            set
            {
                dataID = value;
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
        private string otherAtt;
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

        private string itemName;
        public string ItemName
        {
            get
            {
                // The itemName field is never read. The name comes from a fresh table lookup keyed
                // by DataID, so it follows any later change to DataID.
                return GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, dataID).Name;
            }
        }
        public string OtherAtt
        {
            get
            {
                return otherAtt;
            }
            set
            {
                otherAtt = value;
            }
        }
        private cq_info_stditems infoData;
        public cq_info_stditems InfoData
        {
            get
            {
                // The getter ignores infoData and repeats the lookup by DataID, so a value stored
                // through the setter is never returned.
                return GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, dataID);
            }
            set
            {
                infoData = value;
            }
        }

        public CQPackData()
        {
        }

        /// <summary>
        /// The JSON keys differ from the property names: itemId fills Id, and infoId fills DataID,
        /// which is the table key used above. Any absent key leaves its field at its default.
        /// </summary>
        public CQPackData(JsonData data)
        {
            if (UtilJson.hasNode(data, "itemId"))
            {
                id = UtilJson.getInt(data, "itemId");
            }
            if (UtilJson.hasNode(data, "num"))
            {
                num = UtilJson.getInt(data, "num");
            }
            if (UtilJson.hasNode(data, "infoId"))
            {
                dataID = UtilJson.getInt(data, "infoId");
            }
            if (UtilJson.hasNode(data, "place"))
            {
                place = UtilJson.getInt(data, "place");
            }
            // att is the only key with an else branch, so OtherAtt is never left null after this
            // constructor runs.
            if (UtilJson.hasNode(data, "att"))
            {
                OtherAtt = UtilJson.getStr(data, "att");
            }
            else
            {
                OtherAtt = "";
            }
            if (UtilJson.hasNode(data, "bind"))
            {
                bind = UtilJson.getInt(data, "bind");
            }
        }

    }
}
