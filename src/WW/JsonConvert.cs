/*
 * Plain UTF-8 conversion in both directions, with no length framing. dicTostring writes a flat
 * JSON-like object.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace WW
{
    /// <summary>
    /// 通用解析数据格式--json
    /// </summary>
    public class JsonConvert : IConvert
    {

        public JsonConvert()
        {}


        public byte[] stringToBytes(String info)
        {
            byte[] data;
            data = Encoding.UTF8.GetBytes(info);

            return data;
        }

        public string bytesTostring(byte[] bytes)
        {
            return Encoding.UTF8.GetString(bytes);
        }


        public string dicTostring(object obj)
        {
            try
            {
                // A null result from the conversion gives "", and so does any exception.
                Dictionary<object,object> dic = UtilTools.ConvertFromObject(obj);
                if (dic == null)
                    return "";
                string jsonStr = "";
                foreach (KeyValuePair<object, object> kv in dic)
                {
                    // Every value is written through ToString inside quotes, so {n: 1} becomes
                    // {"n":"1"}. An empty dictionary gives "{}".
                    if(jsonStr.Equals(""))
                        jsonStr = "\"" + kv.Key + "\":\"" + kv.Value + "\"";
                    else
                        jsonStr += ",\"" + kv.Key + "\":\"" + kv.Value + "\"";
                }
                return "{" + jsonStr + "}";
            }catch
            {
                return "";
            }
        }
    }
}
