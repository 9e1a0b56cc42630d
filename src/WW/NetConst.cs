/*
 * Shared compile-time constants: the size of the length field in front of socket data (4) and a
 * set of single-character separators.
 */
namespace WW
{
    public class NetConst
    {
        /// <summary>
        /// 发送和返回数据中前方字符串长度
        /// 数据格式 01,AAAAA
        /// 01 代表数据传送和接受方式为socket，逗号前方字符串为长度
        /// </summary>
        public const int CNT_LENGTH_NUM = 4;
        /// <summary>
        /// 逗号
        /// </summary>
        public const char COM = ',';
        /// <summary>
        /// 分格点
        /// </summary>
        public const char DOT = '.';
        public const char VER = '|';
        public const char AND = '&';
        public const char JING = '#';
        public const char EQUAL = '=';
        public const char Jian = '-';
        public const char Bai = '%';
        public const char Mao = ':';

    }
}
