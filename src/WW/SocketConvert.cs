/*
 * Socket framing. An outgoing string is encoded as UTF-8 and prefixed with its 4-byte byte length.
 * Incoming bytes are decoded whole, prefix included. dicTostring builds the same flat quoted
 * object as JsonConvert.
 */
using WW;
using System;
using System.Collections.Generic;
using System.Text;

namespace WW
{
    /// <summary>
    /// 通用解析数据格式--json
    /// </summary>
    public class SocketConvert : IConvert
    {

        public SocketConvert()
        { }


        public byte[] stringToBytes(String info)
        {
            byte[] data;
            byte[] dataStr;
            dataStr = Encoding.UTF8.GetBytes(info);


            // BitConverter uses host byte order. The Reverse makes the prefix big-endian on a
            // little-endian host: "abc" becomes 00 00 00 03 61 62 63.
            byte[] retByte = BitConverter.GetBytes(dataStr.Length);
            Array.Reverse(retByte);

          

            data = Concat(retByte,dataStr);

            return data;
        }

        /// <summary>
        /// No prefix is stripped here. The 4-byte offset is applied by
        /// ConnectionProxy.readSocketData.
        /// </summary>
        public string bytesTostring(byte[] bytes)
        {
            return Encoding.UTF8.GetString(bytes,0,bytes.Length);
        }


        /// <summary>
        /// Joins the arrays in argument order into one new array.
        /// </summary>
        private T[] Concat<T>(params T[][] arrays)
        {
            List<T> list = new List<T>();
            for(int i = 0;i<arrays.Length;i++)
            {
                list.AddRange(arrays[i]);
            }

            return list.ToArray();
        }

        public string dicTostring(object obj)
        {

            try
            {
                // A null result from the conversion gives "", and so does any exception. Values
                // are quoted through ToString, so {n: 1} becomes {"n":"1"}.
                Dictionary<object, object> dic = UtilTools.ConvertFromObject(obj);
                if (dic == null)
                    return "";
                string jsonStr = "";
                foreach (KeyValuePair<object, object> kv in dic)
                {
                    if (jsonStr.Equals(""))
                        jsonStr = "\"" + kv.Key + "\":\"" + kv.Value + "\"";
                    else
                        jsonStr += ",\"" + kv.Key + "\":\"" + kv.Value + "\"";
                }

                return "{" + jsonStr + "}";
            }
            catch
            {
                return "";
            }
           
        }
    }
}
