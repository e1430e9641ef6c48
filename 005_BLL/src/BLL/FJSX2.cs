/*
 * Wraps the FJSX2 data-access object with an optional HttpRuntime cache. Each read first checks
 * Caches.EnableCache, then looks up a key that starts with basicKey. On a miss it asks the data
 * layer and stores the result with the FJSX2 dependency from DependencyFacade. Writes go straight
 * to the data layer; when caching is on, the RemoveCaches helpers then drop the entries the change
 * can make stale. Per-key Exists_ and Model_ entries slide out after 20 minutes unread, while the
 * full list stays until its dependency fires or a write removes it.
 */
using System;
using System.Collections.Generic;
using Model;
using System.Web;
using System.Web.Caching;
using CacheDependencyFactory;

namespace BLL
{
	/// <summary>
	/// FJSX2
	/// </summary>
	public class FJSX2:RemoveCaches
	{
		/// <summary>
		/// Data-access implementation chosen by DALFactory; every basic read and write here goes
		/// through it, but the custom-level paged query builds its own SQL Server object.
		/// </summary>
		private readonly IDAL.IFJSX2 dal=DALFactory.DataAccess.CreateFJSX2();

        public FJSX2()
            : base("FJSX2_")
        {
        }

		#region  BasicMethod
		#region Add
		/// <summary>
		/// 增加一条数据
		/// </summary>
        public string Add(Model.FJSX2 model)
		{
            string result = dal.Add(model);
            // A non-null id from dal.Add counts as success; only then are the count, max and list
            // entries dropped, and per-key entries are left in place.
            if (Caches.EnableCache && result != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;
		}

        /// <summary>
        /// 增加多条数据
        /// </summary>
        public void Add(List<Model.FJSX2> l)
        {
            foreach (Model.FJSX2 model in l)
            {
                dal.Add(model);
            }
            // The entries are cleared once, after the whole batch, whatever each dal.Add returned,
            // so even an empty list clears them when caching is on.
            if (Caches.EnableCache)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
        }
		#endregion

		#region  Update

		/// <summary>
        /// 更新一条数据
		/// </summary>
        public bool Update(Model.FJSX2 model)
		{
			bool result = dal.Update(model);
            // A successful update drops this SXDM's Model_ entry plus the list and count entries;
            // the max entry is kept.
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.SXDM);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
		}

        /// <summary>
        /// 更新多条数据
        /// </summary>
        public void Update(List<Model.FJSX2> l)
        {
            foreach (Model.FJSX2 model in l)
            {
                bool result = dal.Update(model);
                // Model_ entries are removed only for rows whose update reported success, while
                // the shared list and count entries are cleared once after the loop.
                if (Caches.EnableCache && result)
                    RemoveModelCache(model.SXDM);
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }
		#endregion
		#region  Delete

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string SXDM)
		{
			bool result = dal.Delete(SXDM);
            // Removes the Exists_ and Model_ entries for the key and every aggregate entry, so the
            // next Exists or GetModel call goes back to the data layer.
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
        /// <summary>
        /// 删除多条数据
        /// </summary>
        public void Delete(List<string> l)
        {
            foreach (string SXDM in l)
            {
                bool result = dal.Delete(SXDM);
                // Per-key entries go only for rows the data layer reports deleted; list, max and
                // count are cleared once after the loop.
                if (Caches.EnableCache && result)
                {
                    RemoveExistsCache(SXDM);
                    RemoveModelCache(SXDM);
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

		#region  ExtensionMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string SXDM)
		{
            if (!Caches.EnableCache) return dal.Exists(SXDM);

            // For SXDM "A01" the key is basicKey + "Exists_A01". A cached false is still a hit,
            // because the check is on the boxed object, not its value.
            string key = basicKey + "Exists_" + SXDM.ToString();
            if (HttpRuntime.Cache[key] != null) return (bool)HttpRuntime.Cache[key];
            bool result = dal.Exists(SXDM);
            AggregateCacheDependency aggregateCacheDependency = DependencyFacade.GetFJSX2CacheDependency();

            // The entry expires after 20 minutes without a read, or earlier when the FJSX2
            // dependency changes.
            Caches.TryAddCache(key, result, aggregateCacheDependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return result;
		}

		/// <summary>
        /// 得到一个对象实体
		/// </summary>
        public Model.FJSX2 GetModel(string SXDM)
		{
            if (!Caches.EnableCache) return dal.GetModel(SXDM);

            string key = basicKey + "Model_" + SXDM.ToString();
            if (HttpRuntime.Cache[key] != null) return (Model.FJSX2)HttpRuntime.Cache[key];
            Model.FJSX2 result = dal.GetModel(SXDM);
            AggregateCacheDependency aggregateCacheDependency = DependencyFacade.GetFJSX2CacheDependency();
            Caches.TryAddCache(key, result, aggregateCacheDependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return result;
		}

		/// <summary>
        /// 获得数据列表
		/// </summary>
        public List<Model.FJSX2> GetAllList()
		{
            // The data layer's result is cast with as, so a collection of another type comes back
            // as null instead of throwing.
            if (!Caches.EnableCache) return dal.GetList() as List<Model.FJSX2>;

            string key = basicKey + "List_All";
            if (HttpRuntime.Cache[key] != null) return (List<Model.FJSX2>)HttpRuntime.Cache[key];
            List<Model.FJSX2> result = dal.GetList() as List<Model.FJSX2>;
            AggregateCacheDependency aggregateCacheDependency = DependencyFacade.GetFJSX2CacheDependency();

            // No sliding or absolute expiry is set: the full list stays until the dependency fires
            // or a write calls RemoveListCache.
            Caches.TryAddCache(key, result, aggregateCacheDependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
            return result;
 		}
		/// <summary>
        /// 分页获取数据列表
		/// </summary>
        public List<Model.FJSX2> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache) return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.FJSX2>;

            // Every query parameter goes into the key. For example, fldSort "SXDM", sort true,
            // empty strCondition, pageSize 20 and pageIndex 1 give basicKey +
            // "List_SXDM_True__20_1".
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (HttpRuntime.Cache[key] != null)
            {
                // A hit holds a Model.PageData. Its totals fill the out parameters, and Data is
                // cast through object to the typed list, which throws if something else was stored
                // under the key.
                Model.PageData p = (Model.PageData)HttpRuntime.Cache[key];
                pageCount = p.PageCount;
                count = p.Count;
                return (List<Model.FJSX2>)(object)p.Data;
            }
            // On a miss, the page and both totals come straight from the data layer.
            List<Model.FJSX2> result = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.FJSX2>;
            return result;
        }

        /// <summary>
        /// 分页获取数据列表(自定义等级)
        /// </summary>
        public List<Model.FJSX2> GetList(int pageSize, int pageIndex, string TableName, string FieldName, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            // Bypasses the cache and DALFactory, creating a SQL Server data-access object per call
            // so the caller can name the table and field.
            return new SQLServerDAL.FJSX2().GetList(pageSize, pageIndex, TableName, FieldName, fldSort, sort, strCondition, out pageCount, out count) as List<Model.FJSX2>;
        }

        #endregion  ExtensionMethod
        #endregion  BasicMethod
    }
}
