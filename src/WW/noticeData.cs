/*
 * Holds one notice decoded from a JSON node, with id, title and desc read unconditionally through
 * the property setters.
 */
using LitJson;

namespace WW
{
    public class noticeData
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
        private string title;
        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
            }
        }
        private string desc;
        public string Desc
        {
            get
            {
                return desc;
            }
            set
            {
                desc = value;
            }
        }
        /// <summary>
        /// Ispos is the int taken from the ispos key, and its values are not interpreted here.
        /// </summary>
        private int ispos;
        public int Ispos
        {
            get
            {
                return ispos;
            }
            set
            {
                ispos = value;
            }
        }

        public noticeData()
        {
        }

        /// <summary>
        /// This constructor assigns through properties, but with plain setters the result is the
        /// same as writing the fields.
        /// </summary>
        public noticeData(JsonData data)
        {
            Id = UtilJson.getInt(data, "id");
            Title = UtilJson.getStr(data, "title");
            Desc = UtilJson.getStr(data, "desc");
            // ispos is optional; when the key is absent, Ispos keeps its default of 0.
            if (UtilJson.hasNode(data, "ispos"))
            {
                Ispos = UtilJson.getInt(data, "ispos");
            }
        }
    }
}
