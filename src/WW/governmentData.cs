/*
 * Holds one entry decoded from a JSON node. roleId fills Id, topId fills Rank, name fills Name and
 * topValues fills PrestigeValue.
 */
using LitJson;

namespace WW
{
    public class governmentData
    {
        /// <summary>
        /// Each backing field is declared just before the property of the next field rather than
        /// its own. C# member order does not matter, so every property still binds to the field it
        /// names.
        /// </summary>
        private int id;
        public int Rank
        {
            get
            {
                return rank;
            }
            set
            {
                rank = value;
            }
        }
        private int rank;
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
        private string name;
        public int PrestigeValue
        {
            get
            {
                return prestigeValue;
            }
            set
            {
                prestigeValue = value;
            }
        }
        private int prestigeValue;
        /// <summary>
        /// Acquisition is never read from JSON, so it stays 0 unless set through its property.
        /// </summary>
        public int Acquisition
        {
            get
            {
                return acquisition;
            }
            set
            {
                acquisition = value;
            }
        }
        private int acquisition;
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

        public governmentData()
        {
        }

        public governmentData(JsonData data)
        {
            id = UtilJson.getInt(data, "roleId");
            rank = UtilJson.getInt(data, "topId");
            name = UtilJson.getStr(data, "name");
            prestigeValue = UtilJson.getInt(data, "topValues");
        }
    }
}
