/*
 * Wraps the GUIGE2 data-access object in a business layer that adds an optional read cache in
 * HttpRuntime.Cache. Every cache step is gated on Caches.EnableCache; when it is off, each call
 * goes straight to the data-access layer. Reads build keys from basicKey plus a kind tag and the
 * arguments, and check the cache before the database. Writes then call the inherited Remove*Cache
 * helpers so that single-record, existence, list, count and max entries are cleared after a
 * change. GetMC stands apart and queries the SQL Server layer directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace BLL
{
	/// <summary>
	/// GUIGE2
	/// </summary>
	[System.ComponentModel.DataObject]
    public class GUIGE2 : RemoveCaches
	{
        /// <summary>
        /// The implementation comes from the factory, so the backing store is chosen there and not
        /// in this class; every method except GetMC goes through this one field.
        /// </summary>
        private readonly IDAL.IGUIGE2 dal=DALFactory.DataAccess.CreateGUIGE2();
		/// <summary>
		/// The "GUIGE2_" prefix is handed to the base class, which owns the key prefix used by the
		/// Remove*Cache helpers.
		/// </summary>
		public GUIGE2():base("GUIGE2_")
		{
		}
		#region  BasicMethod
        #region Add
        /// <summary>
		/// 增加一条数据
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert, true)]
		public string Add(Model.GUIGE2 model)
        {
            string strTemp = dal.Add(model);
            // Caches are cleared only when the insert returns a non-null key. A new row can change
            // counts, the maximum and any list, but not an existing single-record entry, so model
            // and exists entries are left alone.
            if (Caches.EnableCache && strTemp != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return strTemp;
        }

        /// <summary>
        /// 增加一批数据
        /// </summary>
        public void Add(List<Model.GUIGE2> l) 
        {
            // The results of the individual inserts are not checked.
            foreach (Model.GUIGE2 model in l)
            {
                dal.Add(model);
            }
            // Invalidation runs once after the whole batch, not per row, and whether or not any
            // insert succeeded.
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
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, true)]
        public bool Update(Model.GUIGE2 model)
        {
            bool result = dal.Update(model);
            // Only a successful update clears caches: the entry for this GGDM plus the list and
            // count entries. The exists and max entries are kept.
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.GGDM);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }

        /// <summary>
        /// 更新一批数据
        /// </summary>
        public void Update(List<Model.GUIGE2> l) 
        {
            foreach (Model.GUIGE2 model in l)
            {
                // Each record's model entry is dropped as soon as its own update succeeds; list
                // and count entries are cleared once after the loop.
                bool result = dal.Update(model);
                if (Caches.EnableCache && result)
                    RemoveModelCache(model.GGDM);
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
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete, true)]
		public bool Delete(string GGDM)
        {
            bool result = dal.Delete(GGDM);
            // A successful delete clears the exists flag and model entry for this key, plus the
            // list, max and count entries, since any of them may include the removed row.
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache(GGDM);
                RemoveModelCache(GGDM);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
        }

        /// <summary>
        /// 删除一批数据
        /// </summary>
        public void Delete(List<string> l) 
        {
            foreach (string GGDM in l)
            {
                // Per-key entries are dropped only for deletes that succeeded; the shared list,
                // max and count entries are cleared after the loop even if none did.
                bool result = dal.Delete(GGDM);
                if (Caches.EnableCache && result)
                {
                    RemoveExistsCache(GGDM);
                    RemoveModelCache(GGDM);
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

        /// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string GGDM)
        {
            if (!Caches.EnableCache)
                return dal.Exists(GGDM);

            // The key is basicKey, then "Exists_", then the code. A null GGDM throws here on
            // ToString before any lookup.
            string cacheKey = basicKey + "Exists_" + GGDM.ToString();
            // A null entry means a miss; on a hit the stored boxed bool is cast back.
            if (System.Web.HttpRuntime.Cache[cacheKey] != null)
                return (bool)System.Web.HttpRuntime.Cache[cacheKey];

            bool result = dal.Exists(GGDM);
            // The flag is stored with the GUIGE2 dependency from the dependency facade, so it can
            // be evicted when that dependency changes. The 20-minute sliding expiration also drops
            // it after 20 minutes without reads.
            System.Web.Caching.AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetGUIGE2CacheDependency();
            Caches.TryAddCache(cacheKey, result, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public Model.GUIGE2 GetModel(string GGDM)
        {
            if (!Caches.EnableCache)
                return dal.GetModel(GGDM);

            // Uses the same key scheme as Exists with the "Model_" tag. A hit returns the stored
            // instance itself, so changing the returned object also changes what later hits see.
            string cacheKey = basicKey + "Model_" + GGDM.ToString();
            if (System.Web.HttpRuntime.Cache[cacheKey] != null)
                return (Model.GUIGE2)System.Web.HttpRuntime.Cache[cacheKey];

            Model.GUIGE2 result = dal.GetModel(GGDM);
            return result;
        }

		/// <summary>
		/// 获得列表数据
		/// </summary>
		public List<Model.GUIGE2> GetAllList()
        {
            // The `as` cast yields null rather than throwing if the data layer returns anything
            // other than a List of this model.
            if (!Caches.EnableCache)
            	return dal.GetList() as List<Model.GUIGE2>;
			
			// One fixed key holds the full list. It has no time expiry and leaves the cache only
			// through the dependency, memory eviction or RemoveListCache.
			string cacheKey = basicKey + "List_All";
			if (System.Web.HttpRuntime.Cache[cacheKey] != null)
				return (List<Model.GUIGE2>)System.Web.HttpRuntime.Cache[cacheKey];
				
			List<Model.GUIGE2> list = dal.GetList() as List<Model.GUIGE2>;
            System.Web.Caching.AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetGUIGE2CacheDependency();
            Caches.TryAddCache(cacheKey, list, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
			return list;
		}
        /// <summary>
        /// 根据颜色代码GGDM查询颜色名称GGMC
        /// </summary>
        public string GetMC(string ggdm)
        {
            // A SQL Server data-access object is created directly for this call, bypassing both
            // the factory and the cache.
            SQLServerDAL.GUIGE2 g2 = new SQLServerDAL.GUIGE2();

            DataSet ds = g2.GetMC(ggdm);
            // Only the first table is read. No matching row gives an empty string, and when
            // several rows match, only the first row's GGMC is returned.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return ds.Tables[0].Rows[0]["GGMC"].ToString();
            }
            else
            {
                return "";
            }
        }
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public List<Model.GUIGE2> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize,pageIndex, fldSort,sort,strCondition, out pageCount,out count) as List<Model.GUIGE2>;

            // The key joins sort field, direction, filter text, page size and page index, so each
            // distinct query and page gets its own entry. For example, sort field "GGDM", true, an
            // empty condition, size 20 and page 1 give basicKey + "List_GGDM_True__20_1".
            string cacheKey = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (System.Web.HttpRuntime.Cache[cacheKey] != null)
            {
                // Pages are cached as PageData so both out parameters can be filled from the entry
                // without a database call.
                Model.PageData pageData = (Model.PageData)System.Web.HttpRuntime.Cache[cacheKey];
                pageCount = pageData.PageCount;
                count = pageData.Count;
                return (List<Model.GUIGE2>)pageData.Data;
            }

            List<Model.GUIGE2> result = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.GUIGE2>;
            return result;
        }

		#endregion  BasicMethod

	}
}
