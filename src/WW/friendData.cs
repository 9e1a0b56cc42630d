/*
 * Holds one friend entry decoded from a JSON node whose keys differ from the property names.
 * roleId fills Id, jobs fills Job and power fills Fighting, while name and level match.
 */
using LitJson;

namespace WW
{
    public class friendData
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
        private string name;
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
        /// <summary>
        /// Job keeps the raw int from the jobs key; no lookup is done here.
        /// </summary>
        private int job;
        public int Job
        {
            get
            {
                return job;
            }
            set
            {
                job = value;
            }
        }
        private int level;
        public int Level
        {
            get
            {
                return level;
            }
            set
            {
                level = value;
            }
        }
        private int fighting;
        public int Fighting
        {
            get
            {
                return fighting;
            }
            set
            {
                fighting = value;
            }
        }

        public friendData()
        {
        }

        /// <summary>
        /// All five keys are read without a hasNode check, so the result for an absent key depends
        /// on UtilJson.
        /// </summary>
        public friendData(JsonData data)
        {
            id = UtilJson.getInt(data, "roleId");
            name = UtilJson.getStr(data, "name");
            job = UtilJson.getInt(data, "jobs");
            level = UtilJson.getInt(data, "level");
            fighting = UtilJson.getInt(data, "power");
        }
    }
}
