/*
 * Stores a name and a password as two RSA-encrypted lines in a file under the persistent path, and
 * reads them back in the same order.
 */
using UnityEngine;

using System.IO;
using System.Collections.Generic;

namespace WW
{
    public class UtilSave 
    {
        public static string authName = "auth.bat";

       /// <summary>
       /// File.CreateText replaces any earlier file, so only the last pair saved is kept.
       /// </summary>
       public static void saveNamePwd(string name,string pwd)
        {
            //创建一个StreamWriter的实例，这是一个写入器  
            using (StreamWriter sw = File.CreateText(UtilPath.GetPersistentFilePath(authName)))
            {
                //写入你要保存的数据  
                sw.WriteLine(UtilEncrpy.RSAEncrypt("",name));
                sw.WriteLine(UtilEncrpy.RSAEncrypt("", pwd));
            }
        }

        public static List<string> getNamePwd()
        {
            List<string> members = new List<string>();

            string path = UtilPath.GetPersistentFilePath(authName);

            if (File.Exists(path))
            {
                using (StreamReader sr = new StreamReader(path))
                {
                    // The first line holds the name and the second the password, matching the
                    // write order. The returned list holds those two items, or null is returned
                    // when the file does not exist.
                    members.Add(UtilEncrpy.RSADecrypt("",sr.ReadLine()));
                    members.Add(UtilEncrpy.RSADecrypt("", sr.ReadLine()));
                }
                return members;
            }
            else
            {
                return null;
            }
        }
    }
  

}
