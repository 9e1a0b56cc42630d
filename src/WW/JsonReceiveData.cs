/*
 * Holds one parsed server reply: its data node, numeric code, service name and optional time.
 * Replies nested under otherResp are parsed the same way into a list. isSuccess treats code 100 as
 * success.
 */
using System.Collections.Generic;
using LitJson;


namespace WW
{
    public class JsonReceiveData:ReceiveData
    {
        private JsonData data; 
        private List<JsonReceiveData> extraData;

        public JsonData Data
        {
            get
            {
                return data;
            }

            set
            {
                data = value;
            }
        }

        public JsonReceiveData(string data)
        {
        }

        public JsonReceiveData(JsonData data)
        {
            this.data = UtilJson.getData(data, "data");
            this.code = UtilJson.getInt(data, "code");
            this.service = UtilJson.getStr(data, "service");
            // Time is set only when a times node is present; otherwise it keeps its default.
            if (UtilJson.hasNode(data, "times"))
                this.Time = UtilJson.getLong(data, "times");
            if (UtilJson.hasNode(data, "otherResp"))
            {
                extraData = new List<JsonReceiveData>();
                var extras = UtilJson.getData(data, "otherResp");
                for (int i = 0; i < extras.Count; i++)
                {
                    // This constructor calls itself, so nested replies can hold their own
                    // otherResp, but JsonDispatcher walks only the first level.
                    extraData.Add(new JsonReceiveData(extras[i]));
                }
            }
        }

        public List<JsonReceiveData> getExtraData()
        {
            // Returns null when the reply had no otherResp, which JsonDispatcher checks for.
            return extraData;
        }



        public override bool isSuccess()
        {        
            return (this.code == 100);
        }
    }
}
