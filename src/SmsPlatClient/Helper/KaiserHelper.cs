/*
 * Shifts each character of a string down by an integer key.
 */
using System;
using System.Linq;
using System.Text;

namespace SmsPlatClient.Helper
{
    /// <summary>
    /// 根据一个N位数的密钥，使明文逐字符进行减N运算，即可得到含有密钥的密文。（N即N位数的密钥）
    /// 密文变明文的方法，任何的密文，都再逐字符加N运算即可。
    /// </summary>
    class KaiserHelper
    {
        /// <summary>
        /// 以Kaiser编码加密字符串
        /// </summary>
        /// <param name="data">待加密字符串</param>
        /// <param name="key">加密密钥(若密钥为N位数，其绝对值必须N〉1）</param>
        /// <returns></returns>
        public static string EncryptKaiser(string data, int key)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                foreach (char c in data)
                {
                    // The key is subtracted from each code unit: 'd' (100) with key 3 becomes 'a'
                    // (97). A null data string throws inside the try and gives "".
                    sb.Append((char)(c - key));
                }
                return sb.ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
