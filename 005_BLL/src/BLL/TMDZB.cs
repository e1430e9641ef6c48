/*
 * Wraps the data-access object for TMDZB records so that reads and writes go through the ASP.NET
 * in-process cache whenever Caches.EnableCache is set. A read builds a key from basicKey, an
 * operation tag and the record key. It returns a non-null cache entry if one exists, and otherwise
 * queries the data layer and stores the result with the TMDZB cache dependency. A write calls the
 * data layer first and, only when that succeeds, clears the cached entries that the change can
 * make stale, using the removal helpers inherited from RemoveCaches. With caching off, each method
 * passes straight through to the data layer.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;

using IDAL;
using Model;
using DBUtility;

using System.Web;
using System.Web.Caching;
using CacheDependencyFactory;

namespace BLL
{
	 	//TMDZB
		public class TMDZB: RemoveCaches
	{
		/// <summary>
		/// The data-access object comes from the factory once per instance, and every method below
		/// hands its database work to it.
		/// </summary>
		private readonly IDAL.ITMDZB dal=DALFactory.DataAccess.CreateTMDZB();
		public TMDZB()
            : base("TMDZB_")
		{}
		#region  BasicMethod
        #region Add
        /// <summary>
		/// 增加一条数据
		/// </summary>
        public string Add(Model.TMDZB model)
		{
			// The data layer returns a string key. A null result is taken as a failed insert, so
			// no cache entries are cleared.
			string cacheValue = dal.Add(model);
            if (Caches.EnableCache && cacheValue != null)
            {
                // Count, max and list entries are cleared. The per-key Exists and Model entries
                // are left in place.
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return cacheValue;
		}
        
        public void Add(List<Model.TMDZB> l)
        {
            // The individual insert results are not checked. When caching is on, the shared
            // entries are cleared once after the loop, even for an empty list.
            foreach (Model.TMDZB i in l)
                dal.Add(i);

            if (Caches.EnableCache)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
        }
        #endregion
		
        #region Update
        /// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.TMDZB model)
		{
			// Only a successful update clears anything: the model entry for this SPTM plus the
			// list and count entries. The Exists and max entries stay.
			bool isDB = dal.Update(model);
            if (Caches.EnableCache && isDB)
            {
                RemoveModelCache(model.SPTM);
                RemoveListCache();
                RemoveCountCache();
            }
            return isDB;
		}
        
        public void Update(List<Model.TMDZB> l)
        {
            foreach (Model.TMDZB i in l)
            {
                // Inside the loop, each successfully updated row drops its own model entry. List
                // and count are cleared once afterwards, whatever the individual outcomes were.
                bool isDB = dal.Update(i);
                if (Caches.EnableCache && isDB)
                    RemoveModelCache(i.SPTM);
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }
		#endregion
		
        #region Delete
        /// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string SPTM)
		{
			bool isDB = dal.Delete(SPTM);
            if (Caches.EnableCache && isDB)
            {
                // A deleted row invalidates everything tied to its key (the cached Exists answer
                // and the model) plus the shared list, max and count entries.
                RemoveExistsCache(SPTM);
                RemoveModelCache(SPTM);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return isDB;
		}
        
        public void Delete(List<string> l)
        {
            foreach (string i in l)
            {
                // The per-key entries are cleared only for rows the data layer reports as deleted.
                // The shared entries are cleared once after the loop.
                bool isDB = dal.Delete(i);
                if (Caches.EnableCache && isDB)
                {
                    RemoveExistsCache(i);
                    RemoveModelCache(i);
                }
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }
		#endregion
		
        #region Exists
        /// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string SPTM)
		{
			// With caching on, SPTM must be non-null, because SPTM.ToString() is called to build
			// the key.
			if (!Caches.EnableCache) return dal.Exists(SPTM);

            // For SPTM "A1" the key is basicKey + "Exists_A1".
            var cacheKey = basicKey + "Exists_" + SPTM.ToString();
            // A boxed bool is never null, so a cached false is returned just like a cached true.
            if (HttpRuntime.Cache[cacheKey] != null) return (bool)HttpRuntime.Cache[cacheKey];

            var cacheValue = dal.Exists(SPTM);
            var cacheDependency = DependencyFacade.GetTMDZBCacheDependency();
            // The entry expires 20 minutes after its last read (sliding expiration) and is also
            // dropped when the TMDZB dependency fires.
            Caches.TryAddCache(cacheKey, cacheValue, cacheDependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);

            return cacheValue;
		}
		#endregion
		
        #region GetModel
        /// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.TMDZB GetModel(string SPTM)
		{
			if (!Caches.EnableCache) return dal.GetModel(SPTM);

            var cacheKey = basicKey + "Model_" + SPTM.ToString();
            // A missing entry and a stored null both read as null here, so either one leads to a
            // fresh database query.
            if (HttpRuntime.Cache[cacheKey] != null) return (Model.TMDZB)HttpRuntime.Cache[cacheKey];

            var cacheValue = dal.GetModel(SPTM);
            var cacheDependency = DependencyFacade.GetTMDZBCacheDependency();
            Caches.TryAddCache(cacheKey, cacheValue, cacheDependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);

            return cacheValue;
		}
		#endregion
		
        #region GetList
        /// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.TMDZB> GetAllList()
        {
            // The as cast yields null, rather than throwing, if the data layer returns an IList
            // that is not a List<Model.TMDZB>.
            if (!Caches.EnableCache) return dal.GetList() as List<Model.TMDZB>;

            var cacheKey = basicKey + "List_All";
            if (HttpRuntime.Cache[cacheKey] != null) return (List<Model.TMDZB>)HttpRuntime.Cache[cacheKey];

            var cacheValue = dal.GetList() as List<Model.TMDZB>;
            var cacheDependency = DependencyFacade.GetTMDZBCacheDependency();
            // The full list has no time-based expiry. It lives until the dependency fires or the
            // cache evicts it, and the write methods above call RemoveListCache.
            Caches.TryAddCache(cacheKey, cacheValue, cacheDependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);

            return cacheValue;
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.TMDZB> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition,out int pageCount,out int count)
        {
            if (!Caches.EnableCache) return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition,out pageCount,out count) as List<Model.TMDZB>;

            // For fldSort "SPTM", sort true, an empty condition, pageSize 20 and pageIndex 2, the
            // key is basicKey + "List_SPTM_True__20_2".
            var cacheKey = basicKey + "List_"
                + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();

            if (HttpRuntime.Cache[cacheKey] != null)
            {
                // A hit is a PageData holding the page rows plus the page and record totals. These
                // fill the out parameters, so callers get the same shape of result as from a
                // database call.
                var pageData = (PageData)HttpRuntime.Cache[cacheKey];
                pageCount = pageData.PageCount;
                count = pageData.Count;
                return (List<Model.TMDZB>)pageData.Data;
            }

            var cacheValue = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.TMDZB>;

            return cacheValue;
        }
        #endregion
        #endregion

	}
}
