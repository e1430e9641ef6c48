/*
 * Stores, reads, checks and removes entries in the ASP.NET cache of the current HTTP request
 * through static methods. Exists and Remove both build on GetCache returning null for an absent
 * key.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;
namespace SiteCommon
{
    public class CommonCacheManage
    {

        /// <summary>
        /// 保存到cache中
        /// </summary>
        /// <param name="key">cache的key</param>
        /// <param name="value">cache的值</param>
        /// <param name="seconds">保存的秒数</param>
        public static void Insert(string key, object value, int seconds)
        {

            try
            {
                // The entry expires at an absolute time, now plus seconds, with no sliding window
                // and no dependency; any exception is swallowed, so the value simply stays
                // uncached.
                HttpContext.Current.Cache.Insert(key, value, null, DateTime.Now.AddSeconds(seconds), TimeSpan.Zero);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获得key的缓存
        /// </summary>
        public static object GetCache(string key)
        {
            return HttpContext.Current.Cache[key];
        }

        /// <summary>
        /// 当前查询的key是否存在
        /// </summary>
        public static bool Exists(string key)
        {
            return (GetCache(key) != null);

        }

        /// <summary>
        /// 移除key缓存
        /// </summary>
        public static void Remove(string key)
        {
            try
            {
                // An empty key is skipped, and Remove is called only after the lookup finds an
                // entry.
                if (key != "" && Exists(key))
                {
                    HttpContext.Current.Cache.Remove(key);
                }
            }
            catch
            {
            }
        }
    }
}
