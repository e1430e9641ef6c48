/*
 * Provides static helpers for a random number and for picture URLs. The URL helpers prepend the
 * configured file domain from Defaults to relative paths. The middle and small variants first swap
 * the word Original in the path for the size name.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text.RegularExpressions;
namespace b2cCommon
{
    public class Function
    {
        /// <summary>
        /// 返回的随机数，暂用于验证码
        /// </summary>
        public static int GetRandNum()
        {
            using (System.Security.Cryptography.RandomNumberGenerator rng = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                byte[] buffer = new byte[4];
                rng.GetBytes(buffer);
                uint value = BitConverter.ToUInt32(buffer, 0);
                // The modulus yields 0 to 99998999, so results span 1000 to 99999999; for example
                // a raw value of 100000000 gives 1000 + 1000 = 2000.
                return 1000 + (int)(value % (uint)(100000000 - 1000));
            }
        }
        /// <summary>
        /// 获取图片完整路径
        /// </summary>
        public static string GetFullPicture(string picture)
        {
            // Null or empty input comes back unchanged; otherwise the domain is joined with no
            // separator added.
            if (picture != null && picture != "")
                picture = Defaults.FileDomain + picture;
            return picture;
        }

        /// <summary>
        /// 获取商品中 型图片
        /// </summary>
        public static string GetMiddlePicture(string originalPicture)
        {
            string picture = "";
            if (originalPicture != null)
            {
                // Every case-insensitive match is replaced, so "/original/a.jpg" becomes
                // "/Middle/a.jpg"; null input yields an empty string.
                picture = Regex.Replace(originalPicture, "Original", "Middle", RegexOptions.IgnoreCase);
                if (picture.ToLower().IndexOf("http://") < 0)
                {
                    picture = Defaults.FileDomain + picture;
                }
            }
            return picture;
        }
        /// <summary>
        /// 获取商品中 小型图片
        /// </summary>
        public static string GetSmallPicture(string originalPicture)
        {
            string picture = "";
            if (originalPicture != null)
            {
                picture = Regex.Replace(originalPicture, "Original", "Small", RegexOptions.IgnoreCase);
                if (picture.ToLower().IndexOf("http://") < 0)
                {
                    picture = Defaults.FileDomain + picture;
                }
            }
            return picture;
        }
    }
}
