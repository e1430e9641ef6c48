/*
 * Business-layer wrapper for CZKZCD records. Every call goes to a data-access object from
 * DALFactory, and when Caches.EnableCache is on, results are also kept in the ASP.NET
 * HttpRuntime.Cache. Reads look in the cache under a key built from basicKey, an operation tag and
 * the arguments. On a miss they fall back to the data layer and store the result with the CZKZCD
 * cache dependency. Writes go to the data layer first and then clear the cached groups their
 * change can make stale. The joint-query and coupon lookups build SQLServerDAL.CZKZCD directly and
 * skip the cache.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;
using Model;
using DBUtility;


namespace BLL
{
    
	public class CZKZCD:RemoveCaches
	{
	  /// <summary>
	  /// Created once per instance through the factory; every method below uses it except the two
	  /// that construct SQLServerDAL.CZKZCD themselves.
	  /// </summary>
	  private readonly IDAL.ICZKZCD dal= DALFactory.DataAccess.CreateCZKZCD();

      
		/// <summary>
		/// Passes the CZKZCD_ prefix to RemoveCaches; the cache keys built below start with the
		/// inherited basicKey.
		/// </summary>
		public CZKZCD():base("CZKZCD_")
		{}
              
                  #region  基本方法

        public string Add(Model.CZKZCD model)
        {
            string result = dal.Add(model);
            
            // A null result from the data layer is treated as a failed insert, so the caches are
            // left as they are. On success count, max and list entries are cleared, since a new
            // row can change all three.
            if (Caches.EnableCache && result != null)
            {
                

                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;
        }

        /// <summary>
        /// Each insert's result is ignored, so with caching on the three shared groups are cleared
        /// after the loop even when the list is empty or no row was added.
        /// </summary>
        public void Add(List<Model.CZKZCD> l)
        {
            foreach (var item in l)
            {
                 dal.Add(item);
            }
            if (Caches.EnableCache)
            {
                

                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
        }

        public bool Update(Model.CZKZCD model)
        {
            bool result = dal.Update(model);
 
            // On success only the edited row's model entry, the lists and the count are removed;
            // max and exists entries are kept.
            if (Caches.EnableCache && result)
            {
                

                RemoveModelCache(model.DJBH);
                RemoveListCache();
                RemoveCountCache();
                
            }
            return result;
        }

        /// <summary>
        /// Model entries are removed only for rows the data layer reports as updated, while list
        /// and count caches are cleared once after the loop regardless of results.
        /// </summary>
        public void Update(List<Model.CZKZCD> l)
        {
            foreach (var item in l)
            {
                bool result = dal.Update(item);
                if (Caches.EnableCache && result)
                    RemoveModelCache(item.DJBH);
            }
            if (Caches.EnableCache)
            {
                
                RemoveListCache();
                RemoveCountCache();
            }
        }

        public bool Delete(string DJBH)
        {
            bool result = dal.Delete(DJBH);

            // Only a successful delete clears the caches, and then all five groups are cleared,
            // because the row leaves every cached view.
            if (Caches.EnableCache && result)
            {
                

                RemoveExistsCache(DJBH);
                RemoveModelCache(DJBH);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
        }

        /// <summary>
        /// Exists and model entries are removed for each successful delete; the shared groups are
        /// cleared once at the end even if nothing was deleted.
        /// </summary>
        public void Delete(List<string> l)
        {
            foreach (var item in l)
            {
                bool result = dal.Delete(item);

                if (Caches.EnableCache && result)
                {
                    RemoveExistsCache(item);
                    RemoveModelCache(item);
                }
            }
            if (Caches.EnableCache)
            {
                
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }

        public bool Exists(string DJBH)
        {
		    // With caching off this is a plain data-layer call; with caching on DJBH must be
		    // non-null because ToString is called on it to build the key.
		    if(!Caches.EnableCache)return dal.Exists(DJBH);
            
            string key = basicKey + "Exists_" + DJBH.ToString();
            // HttpRuntime.Cache returns null for a missing key, so only a stored entry reaches the
            // cast.
            if (HttpRuntime.Cache[key] != null)
            {
                return (bool)HttpRuntime.Cache[key];
            }

		    bool result= dal.Exists(DJBH);
            AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetCZKZCDCacheDependency();
            // The answer is kept for a 20-minute sliding window, which restarts on each access,
            // and is also tied to the CZKZCD dependency, which can drop it earlier.
            Caches.TryAddCache(key, result, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return result;
		}

        public Model.CZKZCD GetModel(string DJBH)
        {
            if (!Caches.EnableCache)return dal.GetModel(DJBH);
            
            string key = basicKey + "Model_" + DJBH.ToString();
            if (HttpRuntime.Cache[key] != null)
            {
                return (Model.CZKZCD)HttpRuntime.Cache[key];
            }

		    Model.CZKZCD result= dal.GetModel(DJBH);
            AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetCZKZCDCacheDependency();
            Caches.TryAddCache(key, result, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return result;
		}

        public List<Model.CZKZCD> GetAllList()
        {
            // The as cast yields null if the data layer returns anything other than a
            // List<Model.CZKZCD>.
            if (!Caches.EnableCache)return dal.GetList() as List<Model.CZKZCD>;
            
            string key = basicKey + "List_All";
            if (HttpRuntime.Cache[key] != null)
            {
                return (List<Model.CZKZCD>)HttpRuntime.Cache[key];
            }
            List<Model.CZKZCD> result = dal.GetList() as List<Model.CZKZCD>;
            AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetCZKZCDCacheDependency();
            // The full list has no time-based expiry, so the dependency or memory scavenging is
            // what removes it.
            Caches.TryAddCache(key, result, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration,  CacheItemPriority.Normal, null);
            return result;
        }

                /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.CZKZCD> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache) return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.CZKZCD>;

            // Every parameter is part of the key, so each sort, filter and page is cached
            // separately. For example, fldSort "DJBH", sort true, empty strCondition, pageSize 20
            // and pageIndex 1 give basicKey + "List_DJBH_True__20_1".
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (HttpRuntime.Cache[key] != null)
            {
                // Page count and total are cached with the rows in PageData, because the out
                // parameters must be filled on a hit too.
                PageData pageData = (PageData)HttpRuntime.Cache[key];
                pageCount = pageData.PageCount;
                count = pageData.Count;
                return pageData.Data as List<Model.CZKZCD>;
            }
            List<Model.CZKZCD> result = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.CZKZCD>;
            PageData pd = new PageData(result, count, pageCount);
            AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetCZKZCDCacheDependency();
            // Pages with index 3 or lower get High priority, so the cache evicts them later than
            // deeper pages under memory pressure. For example, pageIndex 3 is High and 4 is
            // Normal.
            if (pageIndex <= 3)
            {
                Caches.TryAddCache(key, pd, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.High, null);
            }
            else
            {
                Caches.TryAddCache(key, pd, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
            }
            return result;
        }

        /// <summary>
        /// Static and cache-free, it maps status codes "0" to "5" to their Chinese labels: not
        /// issued, issued, signed for, activated, recovered, terminated. Any other code, including
        /// null, falls to default and returns an empty string.
        /// </summary>
        public static string GetCZKState(string statecode)
        {
            string result = "";
            switch (statecode)
            {
                case "0":
                    result = "未投放";
                    break;
                case "1":
                    result = "已投放";
                    break;
                case "2":
                    result = "已签收";
                    break;
                case "3":
                    result = "已启用";
                    break;
                case "4":
                    result = "已回收";
                    break;
                case "5":
                    result = "已终止";
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// 联合查询分页获取数据及总条数
        /// </summary>
        public DataSet GetList(int pageSize, int pageIndex, string table, string fldname, string fldSort, bool sort, string strCondition, string id, out int pageCount, out int count)
        {
            // Bypasses both the factory and the cache, so nothing from this joint query is stored
            // or reused between calls.
            return new SQLServerDAL.CZKZCD().GetList(pageSize, pageIndex, table, fldname, fldSort, sort, strCondition, id, out pageCount, out count);
        }

        #endregion  基本方法

        /// <summary>
        /// 根据日期的到可用优惠券
        /// </summary>
        public DataSet GetUsableCoupon(DateTime date)//根据日期的到可用优惠券
        {
            // Also constructs the SQL Server class directly and caches nothing.
            return new SQLServerDAL.CZKZCD().GetUsableCoupon(date);
        }

    }
}
