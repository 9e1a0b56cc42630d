using System.Security.Cryptography;

namespace WW
{
    /// <summary>
    /// 数据加密解密
    /// </summary>
    public class Entrypt
    {
        /// <summary>
        /// Base cipher that passes bytes through unchanged. Subclasses override decrypt and encrypt
        /// as a pair.
        /// </summary>
        public Entrypt()
        {}

        /// <summary>
        ///  默认不解密，原样返回数据
        /// </summary>
        ///
        public virtual byte[] decrypt(byte[] data)
        {
            return data;
        }
        /// <summary>
        ///  默认不加密，原样返回数据
        /// </summary>
        /// <param name="data">需要加密的数据</param>
        public virtual byte[] encrypt(byte[] data)
        {
            return data;
        }
    }
}
