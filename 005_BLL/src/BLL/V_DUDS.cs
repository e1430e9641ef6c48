/*
 * Puts a read-through ASP.NET cache in front of the V_DUDS data layer, keyed by the DM code. With
 * caching on, reads return the entry stored under basicKey plus a kind tag and the arguments when
 * one is present. On a miss they fetch from the data layer and store the result with the aggregate
 * dependency from DependencyFacade.GetV_DUDSCacheDependency. Writes reach the data layer first,
 * then remove only the entries a successful change could make stale. Exists and model entries
 * slide out after 20 idle minutes, while the full list and the pages have no expiration.
 */
using CacheDependencyFactory;
using DALFactory;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;

namespace BLL
{
	/// <summary>
	/// V_DUDS
	/// </summary>
	public class V_DUDS:RemoveCaches
	{
        /// <summary>
        /// Chosen by DALFactory; every method uses this instance.
        /// </summary>
        private readonly IDAL.IV_DUDS dal = DataAccess.CreateV_DUDS();
        /// <summary>
        /// Passes "V_DUDS_" to RemoveCaches, which supplies basicKey and the Remove* helpers.
        /// </summary>
        public V_DUDS() : base("V_DUDS_") { }
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.V_DUDS model)
        {
            // A null id is taken as a failed insert, so no cache entry is removed.
            string newId = dal.Add(model);
            //删除相关Cache
            if (Caches.EnableCache && null != newId)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return newId;
        }
        public void Add(List<Model.V_DUDS> l)
        {
            // Insert results are ignored; count, max and list entries are cleared once after the
            // loop whenever caching is on, and a null list throws at the foreach.
            foreach (Model.V_DUDS obj in l)
                this.dal.Add(obj);
            //删除相关Cache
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
		public bool Update(Model.V_DUDS model)
        {
            bool bResult = dal.Update(model);
            //删除相关Cache
            if (Caches.EnableCache && bResult)
            {
                // An update clears the model entry for model.DM plus list and count entries,
                // leaving exists and max entries as they were.
                RemoveModelCache(model.DM);
                RemoveListCache();
                RemoveCountCache();
            }
            return bResult;
        }

        public void Update(List<Model.V_DUDS> l)
        {
            foreach (Model.V_DUDS obj in l)
            {
                // Each model entry is cleared only for a row whose update succeeded; list and
                // count are cleared after the loop even if none did.
                bool bResult = dal.Update(obj);
                //删除相关Cache
                if ((Caches.EnableCache) && (bResult))
                    RemoveModelCache(obj.DM);
            }
            //删除相关Cache
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string DM)
        {
            bool bResult = dal.Delete(DM);
            //删除相关Cache
            if (Caches.EnableCache && bResult)
            {
                // All five kinds are cleared so neither a cached true from Exists nor a cached
                // model survives the deleted row.
                RemoveExistsCache(DM);
                RemoveModelCache(DM);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return bResult;
        }
        public void Delete(List<string> l)
        {
            foreach (string id in l)
            {
                // Per-row entries are cleared per successful delete; the shared list, max and
                // count entries are cleared once after the loop.
                bool bResult = dal.Delete(id);
                //删除相关Cache
                if ((Caches.EnableCache) && (bResult))
                {
                    RemoveExistsCache(id);
                    RemoveModelCache(id);
                }
            }
            //删除相关Cache
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }
		/// <summary>
		/// 得到是否存在
		/// </summary>
		public bool Exists(string DM)
        {
            // With caching on, a null DM throws NullReferenceException at ToString below.
            if (!Caches.EnableCache)
                return dal.Exists(DM);
            //内存缓冲进行优化
            string key = basicKey + "Exists_" + DM.ToString();
            //从缓存中返回结果
            if (null != HttpRuntime.Cache[key])
                return (bool)HttpRuntime.Cache[key];
            else
            {
                bool bResult = dal.Exists(DM);
                //添加相应依赖项并放置到缓存中
                AggregateCacheDependency dependecy = CacheDependencyFactory.DependencyFacade.GetV_DUDSCacheDependency();
                // Stores true or false alike with a 20-minute sliding expiration, so repeated
                // checks for the same DM stay off the database until the entry idles out or the
                // dependency fires.
                Caches.TryAddCache(key, bResult, dependecy, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
                return bResult;
            }
        }
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.V_DUDS GetModel(string DM)
        {
            //内存缓冲进行优化
            if (!Caches.EnableCache)
                return dal.GetModel(DM);

            // Example: if basicKey is "V_DUDS_", DM "D7" is cached under "V_DUDS_Model_D7".
            string key = basicKey + "Model_" + DM.ToString();
            //从缓存中返回结果
            if (null != System.Web.HttpRuntime.Cache[key])
                return (Model.V_DUDS)System.Web.HttpRuntime.Cache[key];
            else
            {
                Model.V_DUDS model = dal.GetModel(DM);
                //添加相应依赖项并放置到缓存中
                AggregateCacheDependency dependecy = CacheDependencyFactory.DependencyFacade.GetV_DUDSCacheDependency();
                // Same dependency and 20-minute sliding expiration as Exists; a read within each
                // 20-minute window keeps the entry alive.
                Caches.TryAddCache(key, model, dependecy, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
                return model;
            }
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.V_DUDS> GetAllList()
        {
            //内存缓冲进行优化
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.V_DUDS>;

            // One fixed key holds the whole list; the 'as' cast gives null if the data layer
            // returns another list type.
            string key = basicKey + "List_All";
            //从缓存中返回结果
            if (null != System.Web.HttpRuntime.Cache[key])
                return (List<Model.V_DUDS>)System.Web.HttpRuntime.Cache[key];
            else
            {
                List<Model.V_DUDS> l = dal.GetList() as List<Model.V_DUDS>;
                //添加相应依赖项并放置到缓存中
                AggregateCacheDependency dependecy = CacheDependencyFactory.DependencyFacade.GetV_DUDSCacheDependency();
                // No expiration of either kind: the full list stays until its dependency fires,
                // RemoveListCache runs or the cache scavenges it.
                Caches.TryAddCache(key, l, dependecy, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
                return l;
            }
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.V_DUDS> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            //内存缓冲进行优化
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.V_DUDS>;

            // Each combination of sort, direction, condition, page size and page index is its own
            // entry, e.g. basicKey + "List_DM_True__20_1".
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            //从缓存中返回结果
            if (null != System.Web.HttpRuntime.Cache[key])
            {
                // The stored PageData supplies both out values, so a hit makes no database call.
                Model.PageData cacheData = (Model.PageData)System.Web.HttpRuntime.Cache[key];
                pageCount = cacheData.PageCount;
                count = cacheData.Count;
                return (List<Model.V_DUDS>)cacheData.Data;
            }
            else
            {
                List<Model.V_DUDS> l = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.V_DUDS>;
                // The totals from the data layer are kept with the page so a later hit can return
                // them.
                Model.PageData pagedata = new Model.PageData(l, count, pageCount);
                //添加相应依赖项并放置到缓存中
                AggregateCacheDependency dependecy = CacheDependencyFactory.DependencyFacade.GetV_DUDSCacheDependency();
                // Pages with pageIndex up to 3 get High priority and are kept longer under memory
                // pressure; e.g. pageIndex 3 is High, 5 is Normal.
                if (pageIndex <= 3)
                    Caches.TryAddCache(key, pagedata, dependecy, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.High, null);
                else
                    Caches.TryAddCache(key, pagedata, dependecy, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
                return l;
            }
        }

        #endregion  BasicMethod
        #region  ExtensionMethod
        #endregion  ExtensionMethod
    }
}
