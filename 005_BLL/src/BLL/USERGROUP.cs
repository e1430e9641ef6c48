/*
 * Wraps the data-access object for USERGROUP records, keyed by a string UG_CODE, with reads and
 * writes that use the ASP.NET in-process cache when Caches.EnableCache is set. Each read checks a
 * key built from basicKey and its arguments. On a miss it queries the data layer and stores the
 * result with the USERGROUP cache dependency. Besides single-record lookups, there are a record
 * count, a list query built from three SQL fragments, and a paged list cached as PageData.
 * GetAllList reuses the three-fragment query. A write calls the database first and clears stale
 * entries through the RemoveCaches helpers only when the write succeeds.
 */
using System;
using System.Data;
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
	 	//USERGROUP
		public class USERGROUP: RemoveCaches
	{
		/// <summary>
		/// The factory-created data-access object that every method here delegates to.
		/// </summary>
		private readonly IDAL.IUSERGROUP dal=DALFactory.DataAccess.CreateUSERGROUP();
		public USERGROUP()
            : base("USERGROUP_")
		{}
		#region  BasicMethod
        #region Add
        /// <summary>
		/// 增加一条数据
		/// </summary>
        public string Add(Model.USERGROUP model)
		{
			// The data layer returns a string key, and null means the insert failed, so nothing is
			// cleared in that case.
			string cacheValue = dal.Add(model);
            if (Caches.EnableCache && cacheValue != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return cacheValue;
		}
        
        public void Add(List<Model.USERGROUP> l)
        {
            // The individual results are ignored. When caching is on, count, max and list entries
            // are cleared once after the loop.
            foreach (Model.USERGROUP i in l)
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
		public bool Update(Model.USERGROUP model)
		{
			// A successful update drops this UG_CODE's model entry and the list and count entries.
			// The Exists and max entries remain.
			bool isDB = dal.Update(model);
            if (Caches.EnableCache && isDB)
            {
                RemoveModelCache(model.UG_CODE);
                RemoveListCache();
                RemoveCountCache();
            }
            return isDB;
		}
        
        public void Update(List<Model.USERGROUP> l)
        {
            foreach (Model.USERGROUP i in l)
            {
                // Each successful update removes that row's model entry. List and count are
                // cleared once at the end.
                bool isDB = dal.Update(i);
                if (Caches.EnableCache && isDB)
                    RemoveModelCache(i.UG_CODE);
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
		public bool Delete(string UG_CODE)
		{
			// After a successful delete, the row's Exists and model entries go, along with the
			// list, max and count entries.
			bool isDB = dal.Delete(UG_CODE);
            if (Caches.EnableCache && isDB)
            {
                RemoveExistsCache(UG_CODE);
                RemoveModelCache(UG_CODE);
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
                // Per-key entries are removed only for rows the data layer reports as deleted, and
                // the shared entries once after the loop.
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
		public bool Exists(string UG_CODE)
		{
			// With caching on, UG_CODE must be non-null, because its ToString() builds the key.
			if (!Caches.EnableCache) return dal.Exists(UG_CODE);

            var cacheKey = basicKey + "Exists_" + UG_CODE.ToString();
            // A cached false is a non-null boxed bool, so it is returned as a hit.
            if (HttpRuntime.Cache[cacheKey] != null) return (bool)HttpRuntime.Cache[cacheKey];

            var cacheValue = dal.Exists(UG_CODE);
            var cacheDependency = DependencyFacade.GetUSERGROUPCacheDependency();
            // Sliding 20-minute expiry, plus removal when the USERGROUP dependency fires.
            Caches.TryAddCache(cacheKey, cacheValue, cacheDependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);

            return cacheValue;
		}
		#endregion
		
        #region GetModel
        /// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.USERGROUP GetModel(string UG_CODE)
		{
			if (!Caches.EnableCache) return dal.GetModel(UG_CODE);

            var cacheKey = basicKey + "Model_" + UG_CODE.ToString();
            // A stored null is indistinguishable from a missing entry, so it triggers a new query.
            if (HttpRuntime.Cache[cacheKey] != null) return (Model.USERGROUP)HttpRuntime.Cache[cacheKey];

            var cacheValue = dal.GetModel(UG_CODE);
            var cacheDependency = DependencyFacade.GetUSERGROUPCacheDependency();
            Caches.TryAddCache(cacheKey, cacheValue, cacheDependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);

            return cacheValue;
		}
		#endregion
		
        #region GetList
        /// <summary>
		/// 获得记录总数
		/// </summary>
        public int GetCount()
        {
            if (!Caches.EnableCache)
            {
                // GetDataSet selects the expression "count(*)" with no where or order clause. The
                // total is the first cell of the first table, converted with Convert.ToInt32.
                DataSet ds = dal.GetDataSet("count(*)", null, null);
                return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            }

            // Cached under basicKey + "Counts_All". The write methods call RemoveCountCache after
            // a successful change.
            var cacheKey = basicKey + "Counts_All";
            // The cached object is the boxed int stored below, so it unboxes straight to int.
            if (HttpRuntime.Cache[cacheKey] != null) return (int)HttpRuntime.Cache[cacheKey];

            DataSet dataSet = dal.GetDataSet("count(*)", null, null);
            int cacheValue = Convert.ToInt32(dataSet.Tables[0].Rows[0][0]);
            var cacheDependency = DependencyFacade.GetUSERGROUPCacheDependency();
            // The count has no time-based expiry and stays until the dependency fires or the cache
            // evicts it.
            Caches.TryAddCache(cacheKey, cacheValue, cacheDependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);

            return cacheValue;
        }

        /// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.USERGROUP> GetList(string strWhat, string strWhere, string strOrderby)
        {
            if (!Caches.EnableCache) return dal.GetList(strWhat, strWhere, strOrderby) as List<Model.USERGROUP>;

            // The three strings are appended with no separator, and null parts add nothing.
            // GetAllList's call with three nulls therefore uses the key basicKey + "List_".
            var cacheKey = basicKey + "List_" + strWhat + strWhere + strOrderby;
            if (HttpRuntime.Cache[cacheKey] != null) return (List<Model.USERGROUP>)HttpRuntime.Cache[cacheKey];

            // The as cast gives null if the data layer returns a different IList type.
            var cacheValue = dal.GetList(strWhat, strWhere, strOrderby) as List<Model.USERGROUP>;
            var cacheDependency = DependencyFacade.GetUSERGROUPCacheDependency();
            Caches.TryAddCache(cacheKey, cacheValue, cacheDependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);

            return cacheValue;
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.USERGROUP> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition,out int pageCount,out int count)
        {
            if (!Caches.EnableCache) return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition,out pageCount,out count) as List<Model.USERGROUP>;

            // For fldSort "UG_CODE", sort true, an empty condition, pageSize 10 and pageIndex 1,
            // the key is basicKey + "List_UG_CODE_True__10_1".
            var cacheKey = basicKey + "List_"
                + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();

            if (HttpRuntime.Cache[cacheKey] != null)
            {
                // A hit restores the rows and both totals from the cached PageData, so the out
                // parameters match what a database call would have produced.
                var pageData = (PageData)HttpRuntime.Cache[cacheKey];
                pageCount = pageData.PageCount;
                count = pageData.Count;
                return (List<Model.USERGROUP>)pageData.Data;
            }

            var cacheValue = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.USERGROUP>;
            // The PageData constructor takes count before pageCount, in that order.
            var pageDataValue = new PageData(cacheValue, count, pageCount);
            // The entry below is stored with High priority for pageIndex 3 or less and Normal
            // otherwise, so pages 4 and up are evicted first under memory pressure.
            var cacheDependency = DependencyFacade.GetUSERGROUPCacheDependency();

            //First few pages
            if (pageIndex <= 3) Caches.TryAddCache(cacheKey, pageDataValue, cacheDependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High,null);
            else Caches.TryAddCache(cacheKey, pageDataValue, cacheDependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal,null);

            return cacheValue;
        }
        /// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.USERGROUP> GetAllList()
        {
            // This goes through the cached three-string GetList with every part null, so the full
            // list shares that method's cache entry and its handling of null fragments.
            return GetList(null, null, null);
        }
        #endregion
        #endregion

    }
}
