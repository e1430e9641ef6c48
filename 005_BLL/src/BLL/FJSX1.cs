/*
 * Wraps the FJSX1 data-access interface with optional HttpRuntime caching. Reads check
 * Caches.EnableCache. When it is on, they look up a key built from basicKey, and on a miss they
 * query the data layer and store the result under the FJSX1 dependency from the cache-dependency
 * factory. Writes go to the data layer first and then, only if caching is on, call the
 * RemoveCaches helpers for the kinds of entries the change can affect. The nine-argument GetList
 * uses neither the interface nor the cache.
 */
using System;
using System.Collections.Generic;
using Model;
using IDAL;

namespace BLL
{
	/// <summary>
	/// FJSX1
	/// </summary>
	public class FJSX1:RemoveCaches
	{
		/// <summary>
		/// The factory supplies the concrete data class, so this class sees only the interface.
		/// </summary>
		private readonly IFJSX1 dal=DALFactory.DataAccess.CreateFJSX1();
		/// <summary>
		/// Passes the key prefix to the base class, and every key built below begins with basicKey.
		/// </summary>
		public FJSX1() :base("FJSX1_"){}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public String Add(Model.FJSX1 model)
		{
			// A null result skips invalidation. An added row changes counts, the max and lists but
			// no existing record, so the model and exists helpers are not called.
			String result=dal.Add(model);
            if (Caches.EnableCache && result != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;
		}

        /// <summary>
        /// 增加一批数据
        /// </summary>
        public void Add(List<Model.FJSX1> l)
        {
            // Per-item results are ignored. Invalidation runs once after the loop, even when the
            // list is empty or every add returned null.
            foreach (Model.FJSX1 model in l)
            {
                dal.Add(model);
            }
            if (Caches.EnableCache)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.FJSX1 model)
		{
			// On success the model entry for this SXDM is dropped together with the list and count
			// entries. Max and exists entries are not touched on update.
			bool result=dal.Update(model);
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.SXDM);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }

        /// <summary>
        /// 更新一批数据
        /// </summary>
        public void Update(List<Model.FJSX1> l)
        {
            foreach (Model.FJSX1 model in l)
            {
                // Each successful update clears its own model entry. List and count clearing
                // happens once after the loop, whatever the per-item results.
                bool result = dal.Update(model);
                if (Caches.EnableCache && result)
                    RemoveModelCache(model.SXDM);
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }
		
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string SXDM)
		{
			// A successful delete calls every helper: exists and model for this key, plus list,
			// max and count.
			bool result=dal.Delete(SXDM);
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache(SXDM);
                RemoveModelCache(SXDM);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
        }

        public void Delete(List<string> l)
        {
            foreach (string id in l)
            {
                // Per-key entries are cleared only for ids whose delete succeeded. The shared
                // entries are cleared once at the end.
                bool result = dal.Delete(id);
                if (Caches.EnableCache && result)
                {
                    RemoveExistsCache(id);
                    RemoveModelCache(id);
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
		public bool Exists(string SXDM)
		{
            // With caching off, every call goes straight to the data layer.
            if (!Caches.EnableCache) return dal.Exists(SXDM);

            // Example: SXDM "A01" gives basicKey + "Exists_A01". A cached false is a boxed bool,
            // not null, so it still counts as a hit below.
            string cachekey = basicKey + "Exists_" + SXDM.ToString();
            object obj = System.Web.HttpRuntime.Cache[cachekey];
            if (obj == null)
            {
                bool result = dal.Exists(SXDM);
                System.Web.Caching.AggregateCacheDependency Dependency = CacheDependencyFactory.DependencyFacade.GetFJSX1CacheDependency();
                // With a 20-minute sliding expiration, the entry drops after 20 minutes without a
                // read, or earlier if the dependency changes.
                Caches.TryAddCache(cachekey, result, Dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
                return result;
            }
            else
                return (bool)obj;
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.FJSX1 GetModel(string SXDM)
		{
			if (!Caches.EnableCache) return dal.GetModel(SXDM);

            // Same lookup-then-store pattern as Exists, but under the Model_ key.
            string cachekey = basicKey + "Model_" + SXDM.ToString();
            object obj = System.Web.HttpRuntime.Cache[cachekey];
            if (obj == null)
            {
                Model.FJSX1 result = dal.GetModel(SXDM);
                System.Web.Caching.AggregateCacheDependency Dependency = CacheDependencyFactory.DependencyFacade.GetFJSX1CacheDependency();
                Caches.TryAddCache(cachekey, result, Dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
                return result;
            }
            else
                return (Model.FJSX1)obj;
		}


		#endregion  BasicMethod
		/// <summary>
		/// 获得所有记录列表
		/// </summary>
		public List<Model.FJSX1> GetAllList()
		{
			// Using `as` gives null if the data layer returns anything other than a
			// List<Model.FJSX1>.
			if (!Caches.EnableCache) return dal.GetList() as List<Model.FJSX1>;

            string cachekey = basicKey + "List_All";
            object obj = System.Web.HttpRuntime.Cache[cachekey];
            if (obj == null)
            {
                List<Model.FJSX1> result = dal.GetList() as List<Model.FJSX1>;
                System.Web.Caching.AggregateCacheDependency Dependency = CacheDependencyFactory.DependencyFacade.GetFJSX1CacheDependency();
                // With no absolute or sliding expiration, the full list stays until the dependency
                // changes or the cache evicts it.
                Caches.TryAddCache(cachekey, result, Dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
                return result;
            }
            else
                return (List<Model.FJSX1>)obj;
		}

        public List<Model.FJSX1> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache) return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.FJSX1>;

            // Every argument is part of the key. For example, fldSort "ID", sort true, an empty
            // condition, pageSize 20 and pageIndex 2 give basicKey + "List_ID_True__20_2".
            string cachekey = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            object _cache = System.Web.HttpRuntime.Cache[cachekey];
            if (_cache != null)
            {
                // A hit holds a PageData, so both totals are restored from it without a query.
                Model.PageData pd = (Model.PageData)_cache;
                pageCount = pd.PageCount;
                count = pd.Count;
                return (List<Model.FJSX1>)pd.Data;
            }
            else
            {
                // On a miss the data layer is queried directly, and its list and totals are
                // returned.
                List<Model.FJSX1> l = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.FJSX1>;
                return l;
            }
        }

        public List<Model.FJSX1> GetList(int pageSize, int pageIndex, string TableName, string FieldName, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
                // Builds a new SQLServerDAL.FJSX1 on every call, bypassing the interface field and
                // caching, so the table and field names reach that class as given.
                return new SQLServerDAL.FJSX1().GetList(pageSize, pageIndex, TableName, FieldName, fldSort, sort, strCondition, out pageCount, out count) as List<Model.FJSX1>;
        }
    }
}
