/*
 * Wraps the data-access object for TaoBao TB_XSJRD records, keyed by an integer MID, with reads
 * and writes that use the ASP.NET in-process cache when Caches.EnableCache is set. A read looks up
 * a key made from basicKey, an operation tag and its arguments. On a miss it queries the data
 * layer and stores the result with the TaoBao_TB_XSJRD cache dependency. The paged list stores
 * rows and totals together as a PageData, and gives the early pages a higher cache priority. A
 * write hits the database first and clears the affected cache entries through the RemoveCaches
 * helpers only when the write succeeds.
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

namespace BLL.TaoBao
{
	 	//TB_XSJRD
		public class TB_XSJRD: RemoveCaches
	{
		/// <summary>
		/// The factory-created data-access object for this record type, used by every method in the
		/// class.
		/// </summary>
		private readonly IDAL.TaoBao.ITB_XSJRD dal=DALFactory.DataAccess.CreateTaoBaoTB_XSJRD();
		public TB_XSJRD()
            : base("TaoBao_TB_XSJRD_")
		{}
		#region  BasicMethod
        #region Add
        /// <summary>
		/// 增加一条数据
		/// </summary>
        public int Add(Model.TaoBao.TB_XSJRD model)
		{
			// The data layer returns an int. Zero is taken as a failed insert, so the cache is
			// cleared only for a non-zero result.
			int cacheValue = dal.Add(model);
            if (Caches.EnableCache && cacheValue != 0)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return cacheValue;
		}
        
        /// <summary>
        /// The insert results are not checked. With caching on, count, max and list entries are
        /// cleared once after the loop, even for an empty list.
        /// </summary>
        public void Add(List<Model.TaoBao.TB_XSJRD> l)
        {
            foreach (Model.TaoBao.TB_XSJRD i in l)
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
		public bool Update(Model.TaoBao.TB_XSJRD model)
		{
			// A successful update clears this MID's model entry plus the list and count entries.
			// The Exists and max entries stay.
			bool isDB = dal.Update(model);
            if (Caches.EnableCache && isDB)
            {
                RemoveModelCache(model.MID);
                RemoveListCache();
                RemoveCountCache();
            }
            return isDB;
		}
        
        public void Update(List<Model.TaoBao.TB_XSJRD> l)
        {
            foreach (Model.TaoBao.TB_XSJRD i in l)
            {
                // Each successful row update removes its own model entry. List and count are
                // cleared once after the loop.
                bool isDB = dal.Update(i);
                if (Caches.EnableCache && isDB)
                    RemoveModelCache(i.MID);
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
		public bool Delete(int MID)
		{
			bool isDB = dal.Delete(MID);
            if (Caches.EnableCache && isDB)
            {
                // A delete clears the row's Exists and model entries and the shared list, max and
                // count entries.
                RemoveExistsCache(MID);
                RemoveModelCache(MID);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return isDB;
		}
        
        public void Delete(List<int> l)
        {
            foreach (int i in l)
            {
                // Per-key entries go only for rows the data layer reports as deleted. The shared
                // entries are cleared once afterwards.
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
		public bool Exists(int MID)
		{
			if (!Caches.EnableCache) return dal.Exists(MID);

            // MID is an int, so building the key cannot fail. For MID 42 the key is basicKey +
            // "Exists_42".
            var cacheKey = basicKey + "Exists_" + MID.ToString();
            // A boxed bool is never null, so a cached false counts as a hit.
            if (HttpRuntime.Cache[cacheKey] != null) return (bool)HttpRuntime.Cache[cacheKey];

            var cacheValue = dal.Exists(MID);
            var cacheDependency = DependencyFacade.GetTaoBaoTB_XSJRDCacheDependency();
            // Sliding 20-minute expiry: each read pushes the expiry back, and the dependency can
            // remove the entry sooner.
            Caches.TryAddCache(cacheKey, cacheValue, cacheDependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);

            return cacheValue;
		}
		#endregion
		
        #region GetModel
        /// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.TaoBao.TB_XSJRD GetModel(int MID)
		{
			if (!Caches.EnableCache) return dal.GetModel(MID);

            var cacheKey = basicKey + "Model_" + MID.ToString();
            // A missing entry and a stored null look the same here, and both fall through to a
            // database query.
            if (HttpRuntime.Cache[cacheKey] != null) return (Model.TaoBao.TB_XSJRD)HttpRuntime.Cache[cacheKey];

            var cacheValue = dal.GetModel(MID);
            var cacheDependency = DependencyFacade.GetTaoBaoTB_XSJRDCacheDependency();
            Caches.TryAddCache(cacheKey, cacheValue, cacheDependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);

            return cacheValue;
		}
		#endregion
		
        #region GetList
        /// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.TaoBao.TB_XSJRD> GetAllList()
        {
            // The as cast yields null if the data layer's IList is not a
            // List<Model.TaoBao.TB_XSJRD>.
            if (!Caches.EnableCache) return dal.GetList() as List<Model.TaoBao.TB_XSJRD>;

            var cacheKey = basicKey + "List_All";
            if (HttpRuntime.Cache[cacheKey] != null) return (List<Model.TaoBao.TB_XSJRD>)HttpRuntime.Cache[cacheKey];

            var cacheValue = dal.GetList() as List<Model.TaoBao.TB_XSJRD>;
            var cacheDependency = DependencyFacade.GetTaoBaoTB_XSJRDCacheDependency();
            // The full list has no time-based expiry. It stays until the dependency fires or the
            // cache evicts it.
            Caches.TryAddCache(cacheKey, cacheValue, cacheDependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);

            return cacheValue;
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.TaoBao.TB_XSJRD> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition,out int pageCount,out int count)
        {
            if (!Caches.EnableCache) return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition,out pageCount,out count) as List<Model.TaoBao.TB_XSJRD>;

            // For fldSort "MID", sort false, an empty condition, pageSize 20 and pageIndex 1, the
            // key is basicKey + "List_MID_False__20_1".
            var cacheKey = basicKey + "List_"
                + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();

            if (HttpRuntime.Cache[cacheKey] != null)
            {
                // A cached PageData restores both out parameters, as well as the rows, without
                // touching the database.
                var pageData = (PageData)HttpRuntime.Cache[cacheKey];
                pageCount = pageData.PageCount;
                count = pageData.Count;
                return (List<Model.TaoBao.TB_XSJRD>)pageData.Data;
            }

            var cacheValue = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.TaoBao.TB_XSJRD>;
            // Rows and both totals are packed into one PageData so that a later hit can restore
            // the out values. The constructor takes count before pageCount.
            var pageDataValue = new PageData(cacheValue, count, pageCount);
            // The entry below is stored with High priority when pageIndex is 3 or less and Normal
            // otherwise, so under memory pressure the later pages are evicted first. For example,
            // pageIndex 3 gives High and pageIndex 4 gives Normal.
            var cacheDependency = DependencyFacade.GetTaoBaoTB_XSJRDCacheDependency();

            //First few pages
            if (pageIndex <= 3) Caches.TryAddCache(cacheKey, pageDataValue, cacheDependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High,null);
            else Caches.TryAddCache(cacheKey, pageDataValue, cacheDependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal,null);

            // Both branches cache with no time limit, so a page stays until the dependency fires
            // or the cache evicts it.
            return cacheValue;
        }
        #endregion
        #endregion

	}
}
