/*
 * Routes GROUP1 reads and writes through the IGROUP1 data access object and keeps HttpRuntime
 * cache entries under basicKey in step with them. Each write calls the DAL first; when
 * Caches.EnableCache is on, it then drops what it can stale: count, max and list on insert; model,
 * list and count on update; every kind on delete. Exists, GetModel and GetAllList check their key
 * first. On a miss they query the DAL and pass the result to Caches.TryAddCache with a dependency
 * from CacheDependencyFactory. The paged GetList only reads its key.
 */
using System;
using IDAL;
using System.Collections.Generic;
using DBUtility;
using Model;


namespace BLL
{
    public class GROUP1 : RemoveCaches
    {
        /// <summary>
        /// Obtained from DALFactory per instance, so this class never names a concrete store.
        /// </summary>
        private readonly IGROUP1 dal = DALFactory.DataAccess.CreateGROUP1();

        public GROUP1() : base("GROUP1_") { }

        public string Add(Model.GROUP1 model)
        {
            var result = dal.Add(model);
            // Invalidation runs only when dal.Add returns a non-null id.
            if (Caches.EnableCache && result != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;
        }

        /// <summary>
        /// Items are added one by one with their results discarded. The count, max and list entries
        /// are then cleared once, even when the list is empty.
        /// </summary>
        public void Add(List<Model.GROUP1> l)
        {
            foreach (var item in l)
            {
                dal.Add(item);
            }
            if (Caches.EnableCache)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
        }

        public bool Update(Model.GROUP1 model)
        {
            var result = dal.Update(model);
            // A failed update leaves the cache untouched. A successful one drops the Model entry
            // under model.GPDM along with list and count, while Max and Exists entries stay.
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.GPDM);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }

        public void Update(List<Model.GROUP1> l)
        {
            foreach (var item in l)
            {
                bool result = dal.Update(item);
                // Model entries are dropped inside the loop per successful update, so a partial
                // batch still clears those that changed.
                if (Caches.EnableCache && result) RemoveModelCache(item.GPDM);

            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }

        public bool Delete(string GPDM)
        {
            var result = dal.Delete(GPDM);
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache(GPDM);
                RemoveModelCache(GPDM);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
        }

        public void Delete(List<string> l)
        {
            foreach (var item in l)
            {
                bool result = dal.Delete(item);
                // Exists and Model entries go only for codes the DAL reports as deleted. List, max
                // and count are cleared once after the loop.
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

        public bool Exists(string GPDM)
        {
            if (!Caches.EnableCache) return dal.Exists(GPDM);
            var key = basicKey + "Exists_" + GPDM.ToString();
            // A stored false is non-null, so it is returned here without asking the DAL again.
            if (System.Web.HttpRuntime.Cache[key] != null) return (bool)System.Web.HttpRuntime.Cache[key];
            var result = dal.Exists(GPDM);
            var dependency = CacheDependencyFactory.DependencyFacade.GetGROUP1CacheDependency();
            // Along with the GROUP1 dependency, the entry has no absolute expiry and a 20-minute
            // sliding one, so it lapses after 20 minutes without a read.
            Caches.TryAddCache(key, result, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
        }

        public Model.GROUP1 GetModel(string GPDM)
        {
            if (!Caches.EnableCache) return dal.GetModel(GPDM);
            var key = basicKey + "Model_" + GPDM.ToString();
            // A null model can never be served from here, since a null lookup counts as a miss and
            // goes back to the DAL.
            if (System.Web.HttpRuntime.Cache[key] != null) return (Model.GROUP1)System.Web.HttpRuntime.Cache[key];
            var result = dal.GetModel(GPDM);
            var dependency = CacheDependencyFactory.DependencyFacade.GetGROUP1CacheDependency();
            Caches.TryAddCache(key, result, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
        }

        public List<Model.GROUP1> GetAllList()
        {
            if (!Caches.EnableCache) return dal.GetList() as List<Model.GROUP1>;
            var key = basicKey + "List_All";
            if (System.Web.HttpRuntime.Cache[key] != null) return (List<Model.GROUP1>)System.Web.HttpRuntime.Cache[key];
            var result = dal.GetList() as List<Model.GROUP1>;
            var dependency = CacheDependencyFactory.DependencyFacade.GetGROUP1CacheDependency();
            // Unlike Exists and GetModel, the full list has neither absolute nor sliding expiry;
            // it stays until its dependency changes, it is removed, or the cache evicts it.
            Caches.TryAddCache(key, result, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
        }
        public List<Model.GROUP1> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache) return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.GROUP1>;
            // Sort field "GPDM", sort false, condition "A=1", pageSize 10 and pageIndex 2 append
            // "List_GPDM_False_A=1_10_2" to basicKey.
            var key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                var pd = (PageData)System.Web.HttpRuntime.Cache[key];
                pageCount = pd.PageCount;
                count = pd.Count;
                // The cast through object compiles for any declared type of pd.Data but throws
                // InvalidCastException unless the entry is a List<Model.GROUP1>.
                return (List<Model.GROUP1>)(object)pd.Data;
            }
            var result = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.GROUP1>;
            return result;
        }

    }
}
