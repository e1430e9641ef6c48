/*
 * Wraps the USERPARAM data layer with a read-through ASP.NET cache. On a miss, each read fetches
 * from the data layer and stores the result under a key built from basicKey, a kind tag and the
 * arguments. The stored entry is tied to the aggregate dependency from DependencyFacade, and the
 * result is returned. Writes go to the data layer first. Then, when caching is enabled and the
 * write succeeded, they remove the cache entries the change could make stale. Exists and model
 * entries expire after 20 idle minutes; count and list entries have no expiration and leave only
 * through their dependency, removal or scavenging.
 */
using CacheDependencyFactory;
using DALFactory;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Caching;

namespace BLL
{
	/// <summary>
	/// USERPARAM
	/// </summary>
	public class USERPARAM:RemoveCaches
	{
        /// <summary>
        /// Chosen by DALFactory; all methods share this one instance.
        /// </summary>
        private readonly IDAL.IUSERPARAM dal = DataAccess.CreateUSERPARAM();
        /// <summary>
        /// Passes "USERPARAM_" to RemoveCaches, which supplies basicKey and the Remove* helpers.
        /// </summary>
        public USERPARAM() : base("USERPARAM_") { }
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string  Add(Model.USERPARAM model)
        {
            // A null id means nothing was inserted, so the caches are left alone; an insert can
            // change counts, the maximum and any list, but no existing model entry.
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
        public void Add(List<Model.USERPARAM> l)
        {
            // The return values of dal.Add are ignored, so the caches are cleared once after the
            // loop whenever caching is on, even if the list is empty or every insert failed.
            foreach (Model.USERPARAM obj in l)
                dal.Add(obj);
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
		public bool Update(Model.USERPARAM model)
        {
            bool bResult = dal.Update(model);
            //删除相关Cache
            if (Caches.EnableCache && bResult)
            {
                // Drops the model entry for this UP_USERCODE plus list and count entries; exists
                // entries stay, as the row still exists.
                RemoveModelCache(model.UP_USERCODE);
                RemoveListCache();
                RemoveCountCache();
            }
            return bResult;
        }
        public void Update(List<Model.USERPARAM> l)
        {
            foreach (Model.USERPARAM obj in l)
            {
                // Model entries are dropped per row on success only; list and count entries are
                // dropped once after the loop in all cases.
                bool bResult = dal.Update(obj);
                //删除相关Cache
                if ((Caches.EnableCache) && (bResult))
                    RemoveModelCache(obj.UP_USERCODE);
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
		public bool Delete(string UP_USERCODE)
        {
            bool bResult = dal.Delete(UP_USERCODE);
            //删除相关Cache
            if (Caches.EnableCache && bResult)
            {
                // The exists entry is dropped too, so a cached true for this user code cannot
                // outlive the row.
                RemoveExistsCache(UP_USERCODE);
                RemoveModelCache(UP_USERCODE);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return bResult;
        }
        public void Delete(List<string>l)
        {
            foreach (string id in l)
            {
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
                // Shared entries are cleared once after the loop rather than per row, and they are
                // cleared even when no delete succeeded.
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }
		/// <summary>
		/// 得到是否存在
		/// </summary>
		public bool Exists(string UP_USERCODE)
        {
            // With caching off the data layer answers every call; with it on, a null UP_USERCODE
            // throws NullReferenceException at ToString.
            if (!Caches.EnableCache)
                return dal.Exists(UP_USERCODE);
            //内存缓冲进行优化
            string key = basicKey + "Exists_" + UP_USERCODE.ToString();
            //从缓存中返回结果
            if (null != System.Web.HttpRuntime.Cache[key])
                return (bool)System.Web.HttpRuntime.Cache[key];
            else
            {
                bool bResult = dal.Exists(UP_USERCODE);
                //添加相应依赖项并放置到缓存中
                AggregateCacheDependency dependecy = CacheDependencyFactory.DependencyFacade.GetUSERPARAMCacheDependency();
                // Both true and false are stored, so the answer is served from the cache until the
                // entry slides out after 20 idle minutes, its dependency fires, or a delete
                // removes it.
                Caches.TryAddCache(key, bResult, dependecy, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
                return bResult;
            }
        }
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.USERPARAM GetModel(string UP_USERCODE)
        {
            //内存缓冲进行优化
            if (!Caches.EnableCache)
                return dal.GetModel(UP_USERCODE);

            // Example: if basicKey is "USERPARAM_", user code "U1" is cached under
            // "USERPARAM_Model_U1".
            string key = basicKey + "Model_" + UP_USERCODE.ToString();
            //从缓存中返回结果
            if (null != HttpRuntime.Cache[key])
                return (Model.USERPARAM)HttpRuntime.Cache[key];
            else
            {
                Model.USERPARAM model = dal.GetModel(UP_USERCODE);
                //添加相应依赖项并放置到缓存中
                AggregateCacheDependency dependecy = CacheDependencyFactory.DependencyFacade.GetUSERPARAMCacheDependency();
                // The 20-minute sliding expiration restarts on each read, so a model read often
                // stays cached until the dependency fires or RemoveModelCache runs.
                Caches.TryAddCache(key, model, dependecy, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
                return model;
            }
        }
        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetCount()
        {
            //内存缓冲进行优化
            if (!Caches.EnableCache)
            {
                // The total is read from the first cell of the first table of the returned
                // DataSet; an empty table there throws.
                DataSet ds = dal.GetDataSet("count(*)",null,null);
                return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            }

            string key = basicKey + "Counts_All";
            //从缓存中返回结果
            if (null != HttpRuntime.Cache[key])
                return (int)HttpRuntime.Cache[key];
            else
            {
                DataSet ds = dal.GetDataSet("count(*)",null,null);
                int iResult = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                //添加相应依赖项并放置到缓存中
                AggregateCacheDependency dependecy = CacheDependencyFactory.DependencyFacade.GetUSERPARAMCacheDependency();
                // No sliding or absolute expiration: the count stays cached until the dependency
                // fires, the entry is removed or the cache scavenges it.
                Caches.TryAddCache(key, iResult, dependecy, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
                return iResult;
            }
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.USERPARAM> GetList(string strWhat, string strWhere, string strOrderby)
        {
            //内存缓冲进行优化
            if (!Caches.EnableCache)
                return dal.GetList(strWhat, strWhere, strOrderby) as List<Model.USERPARAM>;

            // The three parts are joined without separators and null parts become empty, so
            // GetAllList's (null, null, null) uses basicKey + "List_".
            string key = basicKey + "List_" + strWhat + strWhere + strOrderby;
            //从缓存中返回结果
            if (null != HttpRuntime.Cache[key])
                return (List<Model.USERPARAM>)HttpRuntime.Cache[key];
            else
            {
                List<Model.USERPARAM> l = dal.GetList(strWhat, strWhere, strOrderby) as List<Model.USERPARAM>;
                //添加相应依赖项并放置到缓存中
                AggregateCacheDependency dependecy = CacheDependencyFactory.DependencyFacade.GetUSERPARAMCacheDependency();
                Caches.TryAddCache(key, l, dependecy, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
                return l;
            }
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.USERPARAM> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            //内存缓冲进行优化
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.USERPARAM>;

            // Every paging argument is part of the key; e.g. fldSort "NAME", sort false, condition
            // "", pageSize 10, pageIndex 2 give basicKey + "List_NAME_False__10_2".
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            //从缓存中返回结果
            if (null != HttpRuntime.Cache[key])
            {
                // A hit carries the page count and total, so the out parameters are filled without
                // a database call.
                Model.PageData cacheData = (Model.PageData)HttpRuntime.Cache[key];
                pageCount = cacheData.PageCount;
                count = cacheData.Count;
                return (List<Model.USERPARAM>)cacheData.Data;
            }
            else
            {
                List<Model.USERPARAM> l = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.USERPARAM>;
                // The page is wrapped with its totals so that a later hit can restore both out
                // values.
                Model.PageData pagedata = new Model.PageData(l, count, pageCount);
                //添加相应依赖项并放置到缓存中
                AggregateCacheDependency dependecy = CacheDependencyFactory.DependencyFacade.GetUSERPARAMCacheDependency();
                // Pages with pageIndex up to 3 are stored at High priority, so under memory
                // pressure the cache evicts them after Normal-priority pages; e.g. pageIndex 2 is
                // High, 4 is Normal.
                if (pageIndex <= 3)
                    Caches.TryAddCache(key, pagedata, dependecy, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.High, null);
                else
                    Caches.TryAddCache(key, pagedata, dependecy, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
                return l;
            }
        }

        #endregion  BasicMethod
        #region  ExtensionMethod
        public List<Model.USERPARAM> GetAllList()
        {
            // Routes through the cached three-argument GetList with all parts null, so it shares
            // that method's key, dependency and expiration.
            return this.GetList(null, null, null);
        }
        #endregion  ExtensionMethod
	}
}
