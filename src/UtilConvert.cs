using UnityEngine;
using System.Collections.Generic;
using WW;

/// <summary>
/// 提供对网络数据解析的公共类
///  1. Conert代表转换数据格式的基类，应用于ByteAarray，String的相互转换
///  2. Entrypt代表对数据的编码和解码的基类,应用于数据的加密
///  
/// 我们封装几种通讯类型，用于处理同一个socket中需要处理多种，数据格式转换，和编码格式
///  1. HttpConvert   http数据传输格式
///  2. SocketConvert  socket数据传输格式
///  3. JsonConvert    字段之间用且表示，用于本地数据的存储
///  5. NoEncrypt      不进行加密处理
///  6. XOREncrypt     用XOR进行加密和解密
/// </summary>

/// <summary>
/// 提供数据转换的工具类
/// numBerOfByte这个得看字符串中含有中文的个数才能确定数据是不是接受完整
/// </summary>
public class UtilConvert
{
    /// <summary>
    /// 获取
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    public static IConvert getInstance(string nm)
    {
        // Keeps one JsonConvert per name and creates it on first use. The dictionary is not
        // locked, so calls must come from one thread.
        if (convert_ == null)
            convert_ = new Dictionary<string, IConvert>();


        if (!convert_.ContainsKey(nm))
        {
            convert_.Add(nm,new JsonConvert());
        }
        return convert_[nm];
    }

    public static Dictionary<string, IConvert> convert_ = null;
}
