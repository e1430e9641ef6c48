/*
 * Wraps the RecommendLevelSet data-access object with the same optional HttpRuntime cache scheme
 * used by City. Reads check a key prefixed with the inherited basicKey, fall back to dal and store
 * the result with the RecommendLevelSet dependency. Writes hit dal first and then clear the
 * affected entries through the inherited Remove*Cache helpers. RecommendId keys single records,
 * and GetCount and GetAllList add whole-table views. Every cached path is skipped when
 * Caches.EnableCache is off.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Model;
using DALFactory;
using System.Web.Caching;
using CacheDependencyFactory;


namespace BLL
{
	/// <summary>
	/// RecommendLevelSet
	/// </summary>
	public class RecommendLevelSet:RemoveCaches
	{
		/// <summary>
		/// The provider is chosen by the factory once per instance, and every method reads and
		/// writes through it.
		/// </summary>
		private readonly IDAL.IRecommendLevelSet dal=DALFactory.DataAccess.CreateRecommendLevelSet();
		public RecommendLevelSet():base("RecommendLevelSet_"){}
        #region  BasicMethod

        public string Add(Model.RecommendLevelSet model)
        {
            // A null from dal.Add counts as a failed insert and leaves the cache untouched.
            string result = dal.Add(model);
            if (Caches.EnableCache && result != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;

        }

        public void Add(List<Model.RecommendLevelSet> l)
        {
            foreach (Model.RecommendLevelSet model in l)
            {
                dal.Add(model);
            }
            // These entries are cleared once after all inserts, whatever each insert returned.
            if (Caches.EnableCache)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
        }

        public bool Update(Model.RecommendLevelSet model)
        {
            bool result = dal.Update(model);
            if (Caches.EnableCache && result)
            {
                // An update clears the record's Model entry plus the list and count entries; Max
                // and Exists entries stay.
                RemoveModelCache(model.RecommendId);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }

        public void Update(List<Model.RecommendLevelSet> l)
        {
            foreach (Model.RecommendLevelSet model in l)
            {
                bool result = dal.Update(model);
                // Model entries are evicted only for rows that dal reports as updated. List and
                // count entries are cleared once at the end.
                if (Caches.EnableCache && result) RemoveModelCache(model.RecommendId);

            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }

        public bool Delete(string RecommendId)
        {
            bool result = dal.Delete(RecommendId);
            if (Caches.EnableCache && result)
            {
                // All five kinds of entry are cleared, so a later Exists call cannot return a
                // stale true for this id.
                RemoveExistsCache(RecommendId);
                RemoveModelCache(RecommendId);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
        }


        public void Delete(List<string> l)
        {
            foreach (string RecommendId in l)
            {
                bool result = dal.Delete(RecommendId);
                // Per-id entries are dropped only for ids that were actually deleted. Shared
                // entries are cleared once after the loop.
                if (Caches.EnableCache && result)
                {
                    RemoveExistsCache(RecommendId);
                    RemoveModelCache(RecommendId);
                }

            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }

        }


		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string RecommendId)
		{
            if (!Caches.EnableCache) return dal.Exists(RecommendId);
            // Example: RecommendId "R1" gives basicKey + "Exists_R1". A cached false is a boxed
            // bool rather than null, so it is served from the cache too.
            string key = this.basicKey + "Exists_" + RecommendId.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                return (bool)System.Web.HttpRuntime.Cache[key];
            }
            
			bool value= dal.Exists(RecommendId);
            AggregateCacheDependency cacheDependency = DependencyFacade.GetRecommendLevelSetCacheDependency();
            // The entry has a 20-minute sliding expiration plus the dependency: if it is read at
            // least every 20 minutes, it stays until the dependency or a removal evicts it.
            Caches.TryAddCache(key, value, cacheDependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return value;
		}
		/// <summary>
		/// 获得数据实体
		/// </summary>
		public Model.RecommendLevelSet GetModel(string RecommendId)
		{
            if (!Caches.EnableCache) return dal.GetModel(RecommendId);
            string key = this.basicKey + "Model_" + RecommendId.ToString();
            // A null model is never served from the cache, so a missing record is looked up in dal
            // on every call.
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                return (Model.RecommendLevelSet)System.Web.HttpRuntime.Cache[key];
            }
            
			Model.RecommendLevelSet value= dal.GetModel(RecommendId);
            AggregateCacheDependency cacheDependency = DependencyFacade.GetRecommendLevelSetCacheDependency();
            Caches.TryAddCache(key, value, cacheDependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return value;
		}



        public int GetCount()
        {
            if (!Caches.EnableCache)
            {
                // GetDataSet is asked for count(*) with no condition or order, and the count is
                // read from the first cell of the first table.
                DataSet ds = dal.GetDataSet("count(*)", null, null);
                return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            }
            // A single count key covers the whole table, because no condition is ever passed.
            string key = this.basicKey + "Counts_All";
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                return (int)System.Web.HttpRuntime.Cache[key];
            }
            DataSet ds2 = dal.GetDataSet("count(*)", null, null);
            int value = Convert.ToInt32(ds2.Tables[0].Rows[0][0]);
            AggregateCacheDependency cacheDependency = DependencyFacade.GetRecommendLevelSetCacheDependency();
            Caches.TryAddCache(key, value, cacheDependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);

            return value;
        }
        public List<Model.RecommendLevelSet> GetList(string strWhat, string strWhere, string strOrderby)
        {
            if (!Caches.EnableCache) return dal.GetList(strWhat, strWhere, strOrderby) as List<Model.RecommendLevelSet>;
            // The arguments are joined without separators. Example: GetAllList passes three nulls,
            // which concatenate as empty strings, so its key is basicKey + "List_".
            string key = this.basicKey + "List_" + strWhat + strWhere + strOrderby;
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                return (List<Model.RecommendLevelSet>)System.Web.HttpRuntime.Cache[key];
            }
            List<Model.RecommendLevelSet> value = dal.GetList(strWhat, strWhere, strOrderby) as List<Model.RecommendLevelSet>;
            AggregateCacheDependency cacheDependency = DependencyFacade.GetRecommendLevelSetCacheDependency();
            Caches.TryAddCache(key, value, cacheDependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
            return value;
        }
        public List<Model.RecommendLevelSet> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache) return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.RecommendLevelSet>;
            // The key includes the sort field, direction, condition, page size and page index. The
            // cached PageData stores the totals, so a hit can restore both out values.
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                Model.PageData pd = (Model.PageData)System.Web.HttpRuntime.Cache[key];
                pageCount = pd.PageCount;
                count = pd.Count;
                return (List<Model.RecommendLevelSet>)pd.Data;
            }
            List<Model.RecommendLevelSet> value = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.RecommendLevelSet>;
            Model.PageData data = new Model.PageData(value, count, pageCount);
            AggregateCacheDependency cacheDependency = DependencyFacade.GetRecommendLevelSetCacheDependency();
            // Pages with index up to 3 are stored with High priority, so they are evicted later
            // than deeper pages under memory pressure.
            if (pageIndex <= 3) Caches.TryAddCache(key, data, cacheDependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.High, null);
            else Caches.TryAddCache(key, data, cacheDependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
            return value;
        }
        public List<Model.RecommendLevelSet> GetAllList()
        {
            // Delegates to the filtered GetList with no field list, condition or order, so it
            // shares that method's cache entry and its on/off switch.
            return GetList(null, null, null);
        }
        #endregion  BasicMethod
        #region  ExtensionMethod
        #endregion
	}
}
