/*
 * Business layer for Ad records, keyed by Adid, that sends every read and write to a factory-made
 * data-access object. When caching is enabled, each read builds a key from basicKey, a kind tag
 * and the arguments, and returns a cached hit if present. Otherwise it queries the data layer and
 * passes the result to Caches.TryAddCache, tied to the Ad dependency from CacheDependencyFactory.
 * Writes reach the data layer first. They then drop whichever count, max, list, model or exists
 * entries they may affect, through helpers inherited from RemoveCaches.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
namespace BLL
{
    /// <summary>
    /// Ad
    /// </summary>
    public class Ad : RemoveCaches
    {
        /// <summary>
        /// Data-access implementation chosen by DALFactory and used by every member.
        /// </summary>
        private readonly IDAL.IAd dal = DALFactory.DataAccess.CreateAd();
        public Ad()
            : base("Ad_")
        { }
        #region  BasicMethod

        #region  ExtensionMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.Ad model)
        {
            string result = dal.Add(model);
            // Null from the data layer means no row was added, so the caches are kept. A new row
            // can change the total, the maximum and any list.
            if (Caches.EnableCache && result != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;
        }
        public void Add(List<Model.Ad> l)
        {
            // All items are inserted regardless of individual results, then the count, max and
            // list entries are cleared once. A null list throws NullReferenceException before any
            // insert.
            foreach (Model.Ad model in l)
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
        public bool Update(Model.Ad model)
        {
            // On success, the model entry for this Adid and the list and count entries are
            // dropped. The max entry stays.
            bool result = dal.Update(model);
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.Adid);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }
        public void Update(List<Model.Ad> l)
        {
            foreach (Model.Ad model in l)
            {
                // Model entries are dropped per item only when that item's update succeeded. The
                // list and count entries are dropped once at the end.
                bool result = dal.Update(model);
                if (Caches.EnableCache && result)
                    RemoveModelCache(model.Adid);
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
        public bool Delete(string Adid)
        {
            // A successful delete drops every entry kind that could still report the removed Adid,
            // plus the aggregate list, max and count entries.
            bool result = dal.Delete(Adid);
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache(Adid);
                RemoveModelCache(Adid);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
        }
        public void Delete(List<string> l)
        {
            foreach (string item in l)
            {
                // Exists and model entries go only for codes whose delete succeeded. The shared
                // entries are cleared once after the loop whatever the outcomes.
                bool result = dal.Delete(item);
                if (Caches.EnableCache && result)
                {
                    RemoveExistsCache(item);
                    RemoveModelCache(item);
                }
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }

        public bool Exists(string Adid)
        {
            if (Caches.EnableCache == false)
                return dal.Exists(Adid);
            // When caching is on, a null Adid throws NullReferenceException here.
            string key = basicKey + "Exists_" + Adid.ToString();
            if (HttpRuntime.Cache[key] != null)
                return (bool)HttpRuntime.Cache[key];
            // The answer, true or false, is stored with a 20-minute sliding expiration, so an
            // entry not read for 20 minutes expires. It is also tied to the Ad cache dependency.
            bool value = dal.Exists(Adid);
            var dependency = CacheDependencyFactory.DependencyFacade.GetAdCacheDependency();
            Caches.TryAddCache(key, value, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal);
            return value;
        }

        public Model.Ad GetModel(string Adid)
        {
            if (Caches.EnableCache == false)
                return dal.GetModel(Adid);
            string key = basicKey + "Model_" + Adid.ToString();
            if (HttpRuntime.Cache[key] != null)
                return (Model.Ad)HttpRuntime.Cache[key];
            // Models are stored the same way as Exists answers: a 20-minute sliding window plus
            // the Ad dependency.
            Model.Ad model = dal.GetModel(Adid);
            var dependency = CacheDependencyFactory.DependencyFacade.GetAdCacheDependency();
            Caches.TryAddCache(key, model, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal);
            return model;
        }

        public int GetCount()
        {
            if (Caches.EnableCache == false)
            {
                // The data layer is asked for "count(*)" with no condition or order. The total is
                // read from the first column of the first row of the first table.
                DataSet ds = dal.GetDataSet("count(*)", null, null);
                return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            }
            string key = basicKey + "Counts_All";
            if (HttpRuntime.Cache[key] != null)
                return (int)HttpRuntime.Cache[key];
            // Counts are passed with neither absolute nor sliding expiration, so time alone never
            // removes them.
            DataSet dsNotCache = dal.GetDataSet("count(*)", null, null);
            int count = Convert.ToInt32(dsNotCache.Tables[0].Rows[0][0]);
            var dependency = CacheDependencyFactory.DependencyFacade.GetAdCacheDependency();
            Caches.TryAddCache(key, count, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal);
            return count;
        }
        public List<Model.Ad> GetList(string strWhat, string strWhere, string strOrderby)
        {
            if (Caches.EnableCache == false)
                return dal.GetList(strWhat, strWhere, strOrderby) as List<Model.Ad>;
            // The three parts are joined with no separator. GetAllList's null arguments add
            // nothing, leaving the key basicKey + "List_".
            string key = basicKey + "List_" + strWhat + strWhere + strOrderby;
            if (HttpRuntime.Cache[key] != null)
                return (List<Model.Ad>)HttpRuntime.Cache[key];

            List<Model.Ad> l = dal.GetList(strWhat, strWhere, strOrderby) as List<Model.Ad>;
            var dependency = CacheDependencyFactory.DependencyFacade.GetAdCacheDependency();
            // Like counts, these lists are stored without time expiry, so only the dependency,
            // eviction or a write's RemoveListCache call can replace them.
            Caches.TryAddCache(key, l, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal);
            return l;
        }

        public List<Model.Ad> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (Caches.EnableCache == false)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.Ad>;
            // For example, pageSize 20, pageIndex 1, fldSort "Adid", sort false and an empty
            // condition give basicKey + "List_Adid_False__20_1".
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (HttpRuntime.Cache[key] != null)
            {
                Model.PageData data = (Model.PageData)HttpRuntime.Cache[key];
                pageCount = data.PageCount;
                count = data.Count;
                return data.Data as List<Model.Ad>;
            }

            List<Model.Ad> l = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.Ad>;
            // The rows, total and page count are wrapped in a Model.PageData so that a later hit
            // can refill both out parameters. The count is widened to long for it.
            Model.PageData d = new Model.PageData(l, (long)count, pageCount);
            var dependency = CacheDependencyFactory.DependencyFacade.GetAdCacheDependency();
            // Pages with index 3 or below are stored at High priority and the rest at Normal, so
            // under memory pressure the deeper pages are evicted first. For example, pageIndex 3
            // is High and pageIndex 4 is Normal.
            if (pageIndex <= 3)
                Caches.TryAddCache(key, d, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High);
            else
                Caches.TryAddCache(key, d, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal);
            return l;
        }
        public List<Model.Ad> GetAllList()
        {
            // Reuses the three-string GetList, so the full list is cached and invalidated the same
            // way as any other unpaged list.
            return GetList(null, null, null);
        }
        #endregion  ExtensionMethod
        #endregion  BasicMethod
    }
}
