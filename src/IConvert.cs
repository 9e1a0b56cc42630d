using System;

using System.Net.Sockets;




/// <summary>
/// 传输内容格式转换接口
/// </summary>
public interface IConvert
{
    /// <summary>
    /// 字符串转成发送数据库
    /// </summary>
    /// <param name="info"字符转></param>
    /// <returns></returns>
    byte[] stringToBytes(String info);

    /// <summary>
    /// 接受到的数据转成字符串
    /// </summary>
    /// <param name="bytes"></param>
    /// <returns></returns>
    string bytesTostring(byte[] bytes);

    /// <summary>
    /// object转成符串
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    string dicTostring(object obj);
}
