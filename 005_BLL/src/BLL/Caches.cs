using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Web;
using System.Web.Caching;

namespace BLL
{
    /// <summary>
    /// 业务层数据缓存(HttpRuntime.Cache)
    /// </summary>
    public static class Caches
    {
        #region 缓存开关

        /// <summary>
        /// 是否启用缓存,取自appSettings["EnableCache"](true/false,缺省不启用)
        /// </summary>
        public static bool EnableCache
        {
            get { return "true".Equals(ConfigurationManager.AppSettings["EnableCache"], StringComparison.OrdinalIgnoreCase); }
        }

        #endregion

        #region 加入缓存

        /// <summary>
        /// 加入缓存(值为null时不缓存)
        /// </summary>
        public static void TryAddCache(string key, object value, CacheDependency dependencies, DateTime absoluteExpiration, TimeSpan slidingExpiration, CacheItemPriority priority, CacheItemRemovedCallback onRemoveCallback)
        {
            if (value != null)
            {
                HttpRuntime.Cache.Insert(key, value, dependencies, absoluteExpiration, slidingExpiration, priority, onRemoveCallback);
            }
        }

        /// <summary>
        /// 加入缓存(值为null时不缓存)
        /// </summary>
        public static void TryAddCache(string key, object value, CacheDependency dependencies, DateTime absoluteExpiration, TimeSpan slidingExpiration, CacheItemPriority priority)
        {
            TryAddCache(key, value, dependencies, absoluteExpiration, slidingExpiration, priority, null);
        }

        /// <summary>
        /// 加入缓存,不过期(值为null时不缓存)
        /// </summary>
        public static void TryAddCache(string key, object value, CacheDependency dependencies)
        {
            TryAddCache(key, value, dependencies, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
        }

        #endregion

        #region 移除缓存

        /// <summary>
        /// 移除一项缓存
        /// </summary>
        public static void TryRemoveCache(string key)
        {
            HttpRuntime.Cache.Remove(key);
        }

        /// <summary>
        /// 移除键名以keyPrefix开头的所有缓存
        /// </summary>
        public static void RemoveMultiCache(string keyPrefix)
        {
            List<string> keys = new List<string>();
            foreach (DictionaryEntry entry in HttpRuntime.Cache)
            {
                string key = entry.Key.ToString();
                if (key.StartsWith(keyPrefix, StringComparison.Ordinal))
                    keys.Add(key);
            }
            foreach (string key in keys)
            {
                HttpRuntime.Cache.Remove(key);
            }
        }

        #endregion
    }
}
