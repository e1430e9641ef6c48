/*
 * Reads and writes news articles through the INEWS data access object and caches results in the
 * ASP.NET runtime cache when Caches.EnableCache is on. Writes call dal and then drop stale cache
 * entries through the RemoveCaches helpers. Reads look up a key built from basicKey, a kind tag
 * and the arguments. On a miss they fetch from the store and save the result with the news cache
 * dependency from CacheDependencyFactory, so a change signalled through that dependency can evict
 * it. The top-N list and the two DataSet methods use SQLServerDAL.NEWS directly instead of the
 * factory-made dal.
 */
using System;
using System.Data;

namespace BLL 
{
	public class NEWS : RemoveCaches
	{
		private readonly IDAL.INEWS dal = DALFactory.DataAccess.CreateNEWS();  

        public NEWS(): base("NEWS_")
        {
        }

        #region Add
        public int Add(Model.NEWS model)
        {
            int ret = dal.Add(model);
            // Zero from dal.Add counts as failure; any other value is returned to the caller and
            // triggers clearing of the count, max and list caches.
            if (Caches.EnableCache && ret != 0)
            {
                this.RemoveCountCache();
                this.RemoveMaxCache();
                this.RemoveListCache();
            }
            return ret;
        }

        public void Add(System.Collections.Generic.List<Model.NEWS> l)
        {
            foreach (Model.NEWS model in l)
            {
                // Results are ignored, so one failed insert neither stops the rest nor skips the
                // cache clearing after the loop.
                dal.Add(model);
            }

            if (Caches.EnableCache)
            {
                this.RemoveCountCache();
                this.RemoveMaxCache();
                this.RemoveListCache();
            }
        }
        #endregion

        #region Update
        public bool Update(Model.NEWS model)
        {
            bool ret = dal.Update(model);
            if (Caches.EnableCache && ret)
            {
                // Only this article's Model entry is dropped, not its Exists entry, since an
                // update does not change whether NEW_ID exists; the max cache is also kept.
                this.RemoveModelCache(model.NEW_ID);
                this.RemoveListCache();
                this.RemoveCountCache();
            }
            return ret;
        }

        public void Update(System.Collections.Generic.List<Model.NEWS> l)
        {
            foreach (Model.NEWS model in l)
            {
                bool ret = dal.Update(model);
                if (Caches.EnableCache && ret)
                    this.RemoveModelCache(model.NEW_ID);
            }
            if (Caches.EnableCache)
            {
                this.RemoveListCache();
                this.RemoveCountCache();
            }
        }
        #endregion

        #region Delete
        public bool Delete(int NEW_ID)
        {
            bool ret = dal.Delete(NEW_ID);
            if (Caches.EnableCache && ret)
            {
                // A successful delete removes the article's Exists and Model entries and every
                // shared list, max and count cache.
                this.RemoveExistsCache(NEW_ID);
                this.RemoveModelCache(NEW_ID);
                this.RemoveListCache();
                this.RemoveMaxCache();
                this.RemoveCountCache();
            }
            return ret;
        }

        public void Delete(System.Collections.Generic.List<int> l)
        {
            foreach (int NEW_ID in l)
            {
                // Per-id entries go only for ids dal reports as deleted; the shared caches are
                // cleared once after the loop in all cases.
                bool ret = dal.Delete(NEW_ID);
                if (Caches.EnableCache && ret)
                {
                    this.RemoveExistsCache(NEW_ID);
                    this.RemoveModelCache(NEW_ID);
                }
            }
            if (Caches.EnableCache)
            {
                this.RemoveListCache();
                this.RemoveMaxCache();
                this.RemoveCountCache();
            }
        }
        #endregion

        #region Exists
        public bool Exists(int NEW_ID)
        {
            if (!Caches.EnableCache)
                return dal.Exists(NEW_ID);
            // For NEW_ID 42 the key is basicKey + "Exists_42"; a cached false is a boxed bool and
            // so non-null, which makes it a hit.
            string cacheKey = this.basicKey + "Exists_" + NEW_ID.ToString();
            if (System.Web.HttpRuntime.Cache[cacheKey] != null)
                return (bool)System.Web.HttpRuntime.Cache[cacheKey];

            bool ret = dal.Exists(NEW_ID);
            // The arguments request a 20 minute sliding expiration and no absolute one, so an
            // entry read at least every 20 minutes lives until the dependency or a removal evicts
            // it.
            var cache = CacheDependencyFactory.DependencyFacade.GetNEWSCacheDependency();
            Caches.TryAddCache(cacheKey, ret, cache, System.Web.Caching.Cache.NoAbsoluteExpiration,
                TimeSpan.FromMinutes(20.0), System.Web.Caching.CacheItemPriority.Normal);
            return ret;
        }
        #endregion

        #region GetModel
        public Model.NEWS GetModel(int NEW_ID)
        {
            if (!Caches.EnableCache)
                return dal.GetModel(NEW_ID);
            string cacheKey = this.basicKey + "Model_" + NEW_ID.ToString();
            if (System.Web.HttpRuntime.Cache[cacheKey] != null)
                return (Model.NEWS)System.Web.HttpRuntime.Cache[cacheKey];

            Model.NEWS model = dal.GetModel(NEW_ID);
            // Cached with the same dependency and 20 minute sliding window as Exists, under the
            // Model_ key that Update and Delete remove.
            var cache = CacheDependencyFactory.DependencyFacade.GetNEWSCacheDependency();
            Caches.TryAddCache(cacheKey, model, cache, System.Web.Caching.Cache.NoAbsoluteExpiration,
                TimeSpan.FromMinutes(20.0), System.Web.Caching.CacheItemPriority.Normal);

            return model;
        }
        #endregion

        #region GetList
        public System.Collections.Generic.List<Model.NEWS> GetList(string top)
        {
            if (!Caches.EnableCache)
                return new SQLServerDAL.NEWS().GetList(top) as System.Collections.Generic.List<Model.NEWS>;
            // top is used raw in the key, so "10" gives basicKey + "Model_Top_10", and "10" and "
            // 10" become separate entries.
            string cacheKey = this.basicKey + "Model_Top_" + top;
            if (System.Web.HttpRuntime.Cache[cacheKey] != null)
                return (System.Collections.Generic.List<Model.NEWS>)System.Web.HttpRuntime.Cache[cacheKey];

            System.Collections.Generic.List<Model.NEWS> list = new SQLServerDAL.NEWS().GetList(top) as System.Collections.Generic.List<Model.NEWS>;
            var cache = CacheDependencyFactory.DependencyFacade.GetNEWSCacheDependency();
            Caches.TryAddCache(cacheKey, list, cache, System.Web.Caching.Cache.NoAbsoluteExpiration,
                TimeSpan.FromMinutes(20.0), System.Web.Caching.CacheItemPriority.Normal);

            return list;
        }

        public System.Collections.Generic.List<Model.NEWS> GetAllList()
        {
            if (!Caches.EnableCache)
                return dal.GetList() as System.Collections.Generic.List<Model.NEWS>;
            string cacheKey = this.basicKey + "List_All";
            if (System.Web.HttpRuntime.Cache[cacheKey] != null)
                return (System.Collections.Generic.List<Model.NEWS>)System.Web.HttpRuntime.Cache[cacheKey];

            System.Collections.Generic.List<Model.NEWS> list = dal.GetList() as System.Collections.Generic.List<Model.NEWS>;
            var cache = CacheDependencyFactory.DependencyFacade.GetNEWSCacheDependency();
            // Unlike the keyed reads, the full list has no sliding expiration; it stays until the
            // dependency, a removal or the cache itself evicts it.
            Caches.TryAddCache(cacheKey, list, cache, System.Web.Caching.Cache.NoAbsoluteExpiration, 
                System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal);

            return list;
        }

        //分页获取数据列表
        public System.Collections.Generic.List<Model.NEWS> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as System.Collections.Generic.List<Model.NEWS>;
            // For fldSort "NEW_ID", sort false, empty condition, size 20, page 1 the key is
            // basicKey + "List_NEW_ID_False__20_1".
            string cacheKey = this.basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (System.Web.HttpRuntime.Cache[cacheKey] != null)
            {
                Model.PageData cache = (Model.PageData)System.Web.HttpRuntime.Cache[cacheKey];
                pageCount = cache.PageCount;
                count = cache.Count;
                return (System.Collections.Generic.List<Model.NEWS>)cache.Data;
            }

            System.Collections.Generic.List<Model.NEWS> list = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as System.Collections.Generic.List<Model.NEWS>;
            // PageData bundles the rows with count and pageCount so a later hit can restore both
            // out values without querying.
            Model.PageData pageData = new Model.PageData(list, count, pageCount);

            var cacheDep = CacheDependencyFactory.DependencyFacade.GetNEWSCacheDependency();
            // Pages with index 3 or lower are stored at High priority, so under memory pressure
            // the cache drops them after deeper pages; pageIndex 3 is High and 4 is Normal.
            if (pageIndex <= 3)
                Caches.TryAddCache(cacheKey, pageData, cacheDep, System.Web.Caching.Cache.NoAbsoluteExpiration, 
                    System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High);
            else
                Caches.TryAddCache(cacheKey, pageData, cacheDep, System.Web.Caching.Cache.NoAbsoluteExpiration, 
                    System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal);

            return list;
        }
        #endregion

        public DataSet GetNewsIndexData(string top)
        {
            // Uncached: each call builds a new SQLServerDAL.NEWS and returns its DataSet for the
            // index page.
            return new SQLServerDAL.NEWS().GetNewsIndexData(top);
        }

        public DataSet GetChildTypeNew(string top,string newid)
        {
            // Same uncached pattern for child-type news, with top and newid passed through
            // unchanged.
            return new SQLServerDAL.NEWS().GetChildTypeNew(top,newid);
        }
    }
}
