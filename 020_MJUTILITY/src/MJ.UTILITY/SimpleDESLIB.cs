using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace MJ.UTILITY
{
    /// <summary>
    /// DES加密解密类(密文为十六进制字符串,可直接用于Cookie和URL)
    /// </summary>
    public class SimpleDESLIB
    {
        #region 密钥

        /// <summary>
        /// 密钥(8字节)
        /// </summary>
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("MJ@Util8");

        /// <summary>
        /// 初始化向量(8字节)
        /// </summary>
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("Util@MJ8");

        #endregion

        #region 加密解密

        /// <summary>
        /// DES加密
        /// </summary>
        /// <param name="text">明文</param>
        /// <returns>十六进制密文</returns>
        public static string Encrypt(string text)
        {
            byte[] input = Encoding.UTF8.GetBytes(text);
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(Key, IV), CryptoStreamMode.Write))
                {
                    cs.Write(input, 0, input.Length);
                }
                StringBuilder sb = new StringBuilder();
                foreach (byte b in ms.ToArray())
                {
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// DES解密
        /// </summary>
        /// <param name="text">十六进制密文</param>
        /// <returns>明文</returns>
        public static string Decrypt(string text)
        {
            byte[] input = new byte[text.Length / 2];
            for (int i = 0; i < input.Length; i++)
            {
                input[i] = Convert.ToByte(text.Substring(i * 2, 2), 16);
            }
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(Key, IV), CryptoStreamMode.Write))
                {
                    cs.Write(input, 0, input.Length);
                }
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        #endregion
    }
}
