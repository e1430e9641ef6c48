using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI.WebControls;

namespace SiteCommon
{
    /// <summary>
    /// 通用函数类
    /// </summary>
    public static class Common
    {
        #region 类型转换

        /// <summary>
        /// 转换为字符串,空值返回""
        /// </summary>
        /// <param name="obj">对象</param>
        public static string GetString(object obj)
        {
            // DBNull counts as empty, so database field values can be passed straight in.
            if (obj == null || obj == DBNull.Value)
            {
                return "";
            }
            return obj.ToString();
        }

        /// <summary>
        /// 转换为整数,无效时返回0
        /// </summary>
        /// <param name="obj">对象</param>
        public static int GetInt(object obj)
        {
            return GetInt(obj, 0);
        }

        /// <summary>
        /// 转换为整数,无效时返回默认值
        /// </summary>
        /// <param name="obj">对象</param>
        /// <param name="defaultValue">默认值</param>
        public static int GetInt(object obj, int defaultValue)
        {
            // Non-string convertibles go through Convert, which rounds to even, so 2.5 gives 2 and
            // 3.5 gives 4. Values Convert rejects, such as a DateTime, fall back to the default.
            if (obj is IConvertible && !(obj is string))
            {
                try { return Convert.ToInt32(obj); }
                catch { return defaultValue; }
            }
            int result;
            // A string must hold a whole number. "2.5" and "12abc" give the default, while " 42 "
            // gives 42 after trimming.
            if (int.TryParse(GetString(obj).Trim(), out result))
            {
                return result;
            }
            return defaultValue;
        }

        /// <summary>
        /// 转换为decimal,无效时返回0
        /// </summary>
        /// <param name="obj">对象</param>
        public static decimal GetDecimal(object obj)
        {
            return GetDecimal(obj, 0);
        }

        /// <summary>
        /// 转换为decimal,无效时返回默认值
        /// </summary>
        /// <param name="obj">对象</param>
        /// <param name="defaultValue">默认值</param>
        public static decimal GetDecimal(object obj, decimal defaultValue)
        {
            if (obj is IConvertible && !(obj is string))
            {
                try { return Convert.ToDecimal(obj); }
                catch { return defaultValue; }
            }
            decimal result;
            // Parsing follows the current culture's number format.
            if (decimal.TryParse(GetString(obj).Trim(), out result))
            {
                return result;
            }
            return defaultValue;
        }

        /// <summary>
        /// 转换为double,无效时返回默认值
        /// </summary>
        /// <param name="obj">对象</param>
        /// <param name="defaultValue">默认值</param>
        public static double GetDouble(object obj, double defaultValue)
        {
            if (obj is IConvertible && !(obj is string))
            {
                try { return Convert.ToDouble(obj); }
                catch { return defaultValue; }
            }
            double result;
            if (double.TryParse(GetString(obj).Trim(), out result))
            {
                return result;
            }
            return defaultValue;
        }

        /// <summary>
        /// 转换为时间,无效时返回DateTime.MinValue
        /// </summary>
        /// <param name="obj">对象</param>
        public static DateTime GetDateTime(object obj)
        {
            // A DateTime is returned as it is. Anything else is parsed as text, and a failure
            // gives DateTime.MinValue.
            if (obj is DateTime)
            {
                return (DateTime)obj;
            }
            DateTime result;
            if (DateTime.TryParse(GetString(obj).Trim(), out result))
            {
                return result;
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// 检查数字参数,无效时返回0
        /// </summary>
        /// <param name="str">字符串</param>
        public static int CheckNum(string str)
        {
            return GetInt(str, 0);
        }

        #endregion

        #region 字符串处理

        /// <summary>
        /// 过滤SQL语句中的单引号
        /// </summary>
        /// <param name="obj">对象</param>
        public static string SqlReplace(object obj)
        {
            // Doubles each single quote. Null and DBNull give an empty string.
            return GetString(obj).Replace("'", "''");
        }

        /// <summary>
        /// 32位MD5加密密码(大写)
        /// </summary>
        /// <param name="password">密码</param>
        public static string Md5Psw32(string password)
        {
            // Returns the MD5 hash as 32 uppercase hex characters.
            return FormsAuthentication.HashPasswordForStoringInConfigFile(password, "MD5");
        }

        #endregion

        #region 验证码

        /// <summary>
        /// 生成随机验证码
        /// </summary>
        /// <param name="codeLength">长度</param>
        public static string CreateRandomCode(int codeLength)
        {
            string allChar = "23456789ABCDEFGHJKLMNPQRSTUVWXYZ";
            // Seeding from a new Guid keeps codes made in quick succession from repeating, which
            // the default time-based seed could allow.
            Random rand = new Random(Guid.NewGuid().GetHashCode());
            // A codeLength of 0 gives an empty string, and a negative one throws.
            char[] code = new char[codeLength];
            for (int i = 0; i < codeLength; i++)
            {
                code[i] = allChar[rand.Next(allChar.Length)];
            }
            return new string(code);
        }

        /// <summary>
        /// 生成验证码图片并输出到当前页面
        /// </summary>
        /// <param name="checkCode">验证码</param>
        public static void CreateImage(string checkCode)
        {
            Random rand = new Random();
            // The width allows 14 pixels per character plus a margin, so 4 characters give an
            // image of 64 by 24.
            using (Bitmap image = new Bitmap(checkCode.Length * 14 + 8, 24))
            using (Graphics g = Graphics.FromImage(image))
            using (Font font = new Font("Arial", 13, FontStyle.Bold))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(Color.White);
                for (int i = 0; i < 20; i++)
                {
                    g.DrawLine(Pens.Silver, rand.Next(image.Width), rand.Next(image.Height), rand.Next(image.Width), rand.Next(image.Height));
                }
                for (int i = 0; i < checkCode.Length; i++)
                {
                    // Each character is moved down by 0 to 2 pixels at random.
                    g.DrawString(checkCode[i].ToString(), font, Brushes.DarkBlue, 4 + i * 14, rand.Next(3));
                }
                image.Save(ms, ImageFormat.Gif);
                HttpResponse response = HttpContext.Current.Response;
                response.ClearContent();
                response.ContentType = "image/Gif";
                response.BinaryWrite(ms.ToArray());
                // Response.End aborts the request thread, so nothing after this call runs. The
                // using blocks still dispose.
                response.End();
            }
        }

        #endregion

        #region 页面操作

        /// <summary>
        /// 弹出JavaScript提示框
        /// </summary>
        /// <param name="message">提示信息</param>
        public static void alert(string message)
        {
            // Single quotes become \' inside the JavaScript string literal. A null message throws.
            HttpContext.Current.Response.Write("<script type=\"text/javascript\">alert('" + message.Replace("'", "\\'") + "');</script>");
        }

        /// <summary>
        /// 选中下拉列表中指定值的项
        /// </summary>
        /// <param name="list">列表控件</param>
        /// <param name="value">值</param>
        public static void SelectOne(ListControl list, string value)
        {
            // Clearing first keeps a single-select list from ending up with two selected items. If
            // the value is not found, nothing is selected.
            list.ClearSelection();
            ListItem item = list.Items.FindByValue(value);
            if (item != null)
            {
                item.Selected = true;
            }
        }

        #endregion
    }
}
