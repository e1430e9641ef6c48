/*
 * Cached business facade over the JIJIE data-access object, keyed by JJDM. Reads consult
 * HttpRuntime.Cache under basicKey-prefixed keys only when Caches.EnableCache is set. On a miss
 * they fall back to the data layer and cache the answer with the JIJIE dependency. Writes hit the
 * data layer first, then remove the per-key and aggregate entries the change affects. With caching
 * off, every method is a direct pass-through.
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
	/// JIJIE
	/// </summary>
	public class JIJIE:RemoveCaches
	{
		/// <summary>
		/// Factory-created data access that every method in this class goes through.
		/// </summary>
		private readonly IDAL.IJIJIE dal=DALFactory.DataAccess.CreateJIJIE();

        public JIJIE()
            :base("JIJIE_")
        {
        }

		#region  BasicMethod

        #region Add
		/// <summary>
		/// 增加一条数据
		/// </summary>
        public string Add(Model.JIJIE model)
		{
            string result = dal.Add(model);
            // Treats a null id as a failed insert and then leaves the cache alone; otherwise
            // count, max and list entries are removed.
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
        public void Add(List<Model.JIJIE> l)
        {
            foreach (Model.JIJIE model in l)
            {
                dal.Add(model);
            }
            // Invalidation runs once after all inserts and does not depend on their results.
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
        public bool Update(Model.JIJIE model)
		{
			bool result = dal.Update(model);
            // Only a successful update clears the Model_ entry for this JJDM and the list and
            // count entries; max and Exists_ entries stay.
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.JJDM);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
		}

        /// <summary>
        /// 更新多条数据
        /// </summary>
        public void Update(List<Model.JIJIE> l)
        {
            foreach (Model.JIJIE model in l)
            {
                bool result = dal.Update(model);
                // Each reported success drops that row's Model_ entry; the aggregate entries are
                // cleared once at the end.
                if (Caches.EnableCache && result)
                    RemoveModelCache(model.JJDM);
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
		public bool Delete(string JJDM)
		{
			bool result = dal.Delete(JJDM);
            // After a successful delete, both per-key entries and all aggregate entries are
            // removed, so no cached true or cached model survives for JJDM.
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache(JJDM);
                RemoveModelCache(JJDM);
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
            foreach (string JJDM in l)
            {
                bool result = dal.Delete(JJDM);
                // Rows whose delete fails keep their cached entries; list, max and count are
                // cleared after the loop either way.
                if (Caches.EnableCache && result)
                {
                    RemoveExistsCache(JJDM);
                    RemoveModelCache(JJDM);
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
		public bool Exists(string JJDM)
		{
            if (!Caches.EnableCache) return dal.Exists(JJDM);

            // Example key: JJDM "01" gives basicKey + "Exists_01". A cached false is returned as a
            // hit, since only null counts as a miss.
            string key = basicKey + "Exists_" + JJDM.ToString();
            if (HttpRuntime.Cache[key] != null) return (bool)HttpRuntime.Cache[key];
            bool result = dal.Exists(JJDM);
            AggregateCacheDependency aggregateCacheDependency = DependencyFacade.GetJIJIECacheDependency();

            // A 20-minute sliding expiry: each read renews it, and the JIJIE dependency can evict
            // it sooner.
            Caches.TryAddCache(key, result, aggregateCacheDependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return result;
		}

		/// <summary>
        /// 得到一个对象实体
		/// </summary>
        public Model.JIJIE GetModel(string JJDM)
		{
            if (!Caches.EnableCache) return dal.GetModel(JJDM);

            string key = basicKey + "Model_" + JJDM.ToString();
            if (HttpRuntime.Cache[key] != null) return (Model.JIJIE)HttpRuntime.Cache[key];
            Model.JIJIE result = dal.GetModel(JJDM);
            AggregateCacheDependency aggregateCacheDependency = DependencyFacade.GetJIJIECacheDependency();
            Caches.TryAddCache(key, result, aggregateCacheDependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return result;
		}

		/// <summary>
        /// 获得数据列表
		/// </summary>
        public List<Model.JIJIE> GetAllList()
		{
            // The as cast yields null if the data layer returns a collection that is not a
            // List<Model.JIJIE>.
            if (!Caches.EnableCache) return dal.GetList() as List<Model.JIJIE>;

            string key = basicKey + "List_All";
            if (HttpRuntime.Cache[key] != null) return (List<Model.JIJIE>)HttpRuntime.Cache[key];
            List<Model.JIJIE> result = dal.GetList() as List<Model.JIJIE>;
            AggregateCacheDependency aggregateCacheDependency = DependencyFacade.GetJIJIECacheDependency();

            // The full list has no expiry; it lives until the dependency or RemoveListCache evicts
            // it.
            Caches.TryAddCache(key, result, aggregateCacheDependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
            return result;
 		}
		/// <summary>
        /// 分页获取数据列表
		/// </summary>
        public List<Model.JIJIE> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache) return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.JIJIE>;

            // Sort field, direction, condition, page size and page index all go into the key, so
            // each distinct query has its own entry.
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (HttpRuntime.Cache[key] != null)
            {
                // Cached pages are Model.PageData; the stored totals restore pageCount and count,
                // and the cast through object throws if Data holds another list type.
                Model.PageData p = (Model.PageData)HttpRuntime.Cache[key];
                pageCount = p.PageCount;
                count = p.Count;
                return (List<Model.JIJIE>)(object)p.Data;
            }
            // On a miss, the page and totals come unchanged from the data layer.
            List<Model.JIJIE> result = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.JIJIE>;
            return result;
        }
		#endregion  ExtensionMethod

        #endregion  BasicMethod
    }
}
