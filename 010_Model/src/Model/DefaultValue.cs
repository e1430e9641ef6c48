using System;

namespace Model
{
    /// <summary>
    /// 实体字段默认值
    /// </summary>
    public static class DefaultValue
    {
        /// <summary>
        /// 字符串默认值
        /// </summary>
        public static string StringDefaultValue
        {
            get { return string.Empty; }
        }
        /// <summary>
        /// 日期默认值(1900-01-01)
        /// </summary>
        public static DateTime DateTimeDefaultValue
        {
            get { return new DateTime(1900, 1, 1); }
        }
    }
}
