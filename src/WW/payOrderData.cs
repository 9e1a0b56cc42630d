/*
 * Holds a payment order. The JSON constructor takes createTime and an XML string from "extra",
 * then xmlJieXi parses that XML. For each child element of the root <xml> node whose tag matches a
 * known name, it copies the text into the field of the same name. The public properties expose
 * those fields for reading or manual setting.
 */
using LitJson;
using System.Xml;

namespace WW
{
    public class payOrderData
    {
        /// <summary>
        /// Comes from the JSON itself, not from the XML in extra.
        /// </summary>
        private long createTime;

        /// <summary>
        /// The raw XML text; xmlJieXi derives the string fields below from it.
        /// </summary>
        private string extra;

        private string return_code;
        private string return_msg;

        private string appid;
        private string mch_id;
        private string device_info;
        private string nonce_str;

        /// <summary>
        /// Stored exactly as received; nothing in this class checks it.
        /// </summary>
        private string sign;

        private string result_code;

        private string prepay_id;
        private string trade_type;


        public string Return_code
        {
            get { return return_code; }
            set { return_code = value; }
        }

        public string Return_msg
        {
            get { return return_msg; }
            set { return_msg = value; }
        }

        public string Appid
        {
            get { return appid; }
            set { appid = value; }
        }

        public string Mch_id
        {
            get { return mch_id; }
            set { mch_id = value; }
        }

        public string Device_info
        {
            get { return device_info; }
            set { device_info = value; }
        }

        public string Nonce_str
        {
            get { return nonce_str; }
            set { nonce_str = value; }
        }

        public string Sign
        {
            get { return sign; }
            set { sign = value; }
        }
        public string Result_code
        {
            get { return result_code; }
            set { result_code = value; }
        }

        public string Prepay_id
        {
            get { return prepay_id; }
            set { prepay_id = value; }
        }

        public string Trade_type
        {
            get { return trade_type; }
            set { trade_type = value; }
        }

        public string Extra
        {
            get { return extra; }
            set { extra = value; }
        }

        public long CreateTime { get => createTime; set => createTime = value; }

        /// <summary>
        /// Leaves every string field null and createTime 0.
        /// </summary>
        public payOrderData()
        {

        }

        public payOrderData(LitJson.JsonData data)
        {

            createTime = UtilJson.getLong(data, "createTime");
            Extra = UtilJson.getStr(data,"extra");
            // Parsing runs inside the constructor, so malformed XML (XmlException from LoadXml) or
            // a missing <xml> root (null node) makes construction itself throw.
            xmlJieXi(Extra);
        }

        public void xmlJieXi(string aaaaa)
        {
            XmlDocument aDocument = new XmlDocument();
            // A null resolver stops XmlDocument from fetching external DTDs or entities while
            // loading.
            aDocument.XmlResolver = null;
            aDocument.LoadXml(aaaaa);
            // Finds the root element only if it is named exactly "xml". The loop casts every child
            // to XmlElement, so a non-element child such as a comment would throw.
            XmlNode aAssign = aDocument.SelectSingleNode("xml");

            // 在指定的父节点下面循环找子节点。
            foreach (XmlElement root in aAssign.ChildNodes)
            {
                
                Log.log("---"+root.Name);
                Log.log("appid"+root.InnerText);
                // Tag names are compared case-sensitively. Tags not listed are ignored, and a
                // repeated tag keeps its last text.
                if (root.Name == "return_code") {
                    return_code = root.InnerText;
                }
                if (root.Name == "return_msg")
                {
                    return_msg = root.InnerText;
                }
                if (root.Name == "appid")
                {
                    appid = root.InnerText;
                }
                if (root.Name == "mch_id")
                {
                    mch_id = root.InnerText;
                }
                if (root.Name == "device_info")
                {
                    device_info = root.InnerText;
                }
                if (root.Name == "nonce_str")
                {
                    nonce_str = root.InnerText;
                }
                if (root.Name == "sign")
                {
                    sign = root.InnerText;
                }
                if (root.Name == "result_code")
                {
                    result_code = root.InnerText;
                }
                if (root.Name == "prepay_id")
                {
                    prepay_id = root.InnerText;
                }
                if (root.Name == "trade_type")
                {
                    trade_type = root.InnerText;
                }
            }
        }
    }
   
}
