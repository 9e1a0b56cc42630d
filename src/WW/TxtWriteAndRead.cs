/*
 * Static helpers that store and read text files named "<name>.txt" under Unity's
 * persistentDataPath. AddTxtTextByFileInfo writes such a file, isHavaTxt tests whether it exists,
 * and ReadTxtThird reads it back as UTF-8. The instance methods write a given path through a
 * FileStream, or work on files under Application.dataPath/Json. The private readers discard what
 * they read.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;

namespace WW
{
    public class TxtWriteAndRead
    {
        //用File类和FileInfo类操作文件
        public static void delDispose(string MyInfo, string txtText)
        {
            var saveRoot = UnityEngine.Application.persistentDataPath + "/" + MyInfo + ".txt";
        }

        public static void AddTxtTextByFileInfo(string MyInfo, string txtText)
        {
            FileInfo fileInfo = new FileInfo(UnityEngine.Application.persistentDataPath + "/" + MyInfo + ".txt");
            // CreateText truncates any existing file, so each call replaces the content with
            // txtText plus one line break.
            StreamWriter sw = fileInfo.CreateText();
            sw.WriteLine(txtText);
            sw.Close();
            sw.Dispose();//手动销毁，释放系统资源
        }
        public static bool isHavaTxt(string MyInfo)
        {
            if (File.Exists(UnityEngine.Application.persistentDataPath + "/" + MyInfo + ".txt"))
            {
                return true;
            }
            return false;
        }

        public static string ReadTxtThird(string MyInfo)
        {
             //没有文件时抛出 FileNotFoundException 异常， path 是空字符串("")时， 抛出 ArgumentException 异常
           //没有文件时建议先判断文件是否存在
            return File.ReadAllText(Application.persistentDataPath + "/" + MyInfo + ".txt", Encoding.UTF8);
        }
        /// <summary>
        /// 用File操作文件
        /// </summary>
        /// <param name="pathStr">路径地址</param>
        /// <param name="txtText">文本文字</param>
        public void AddTxtTextByFileStream(string pathStr, string txtText)
        {
            // FileMode.Create truncates an existing file at pathStr.
            FileStream fileStream = new FileStream(pathStr, FileMode.Create);
           
            byte[] bytes = Encoding.UTF8.GetBytes(txtText);
            // Encoding.UTF8.GetBytes writes no byte-order mark.
            fileStream.Write(bytes, 0, bytes.Length);

            if (fileStream != null)
            {
                fileStream.Flush();//清空缓存数据
                fileStream.Close();//关闭读写器
                fileStream.Dispose();//销毁当前读写类
            }
        }

        private void ReWriteMyTxtByFileStreamTxt()
        {
            string path = Application.dataPath + "/Json/MyTxtByFileStream.txt";
            string[] strNewLins = { "123", "321", "234" };
            // WriteAllLines overwrites the file with the three lines, each followed by a line
            // break.
            File.WriteAllLines(path, strNewLins);

        }

        private void ReadTxtFirst()
        {
        }

        private void ReadTxtSecond()
        {
            //没有文件时抛出 FileNotFoundException 异常， path 是空字符串("")时， 抛出 ArgumentException 异常
            //没有文件时建议先判断文件是否存在
            File.ReadAllLines(@UnityEngine.Application.dataPath + "/Json/MyTxtByFileInfo.txt");
        }
        private void ReadTxtForth()
        {

            StreamReader Myre = new StreamReader(@UnityEngine.Application.dataPath + "/Json/MyTxtByFileInfo.txt");
            Myre.ReadToEnd();
        }
        private void ReadTxtFifth()
        {
            byte[] bytes;
            using (FileStream sm = File.OpenRead(@UnityEngine.Application.dataPath + "/Json/MyTxtByFileInfo.txt"))
            {
                // The buffer is sized from the file length before reading.
                bytes = new byte[sm.Length];
                sm.Read(bytes, 0, bytes.Length);
            }
            Encoding.UTF8.GetString(bytes);
        }
    }
}
