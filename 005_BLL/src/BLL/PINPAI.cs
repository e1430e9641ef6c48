/*
 * Serves PINPAI records by passing writes and keyed reads through the IPINPAI data access object
 * while keeping HttpRuntime cache entries under basicKey consistent. When Caches.EnableCache is
 * on, writes clear the entries they can stale after the DAL call. Exists, GetModel and GetAllList
 * store a DAL result on a miss through Caches.TryAddCache with the PINPAI dependency, while the
 * paged GetList only reads its key. GetYearList and GetPinPai return raw DataSets from a new
 * SQLServerDAL.PINPAI with no caching.
 */
using System;
using System.Data;
using IDAL;
using System.Collections.Generic;
using DBUtility;
using Model;


namespace BLL
{
    public class PINPAI : RemoveCaches
    {
        /// <summary>
        /// Chosen by DALFactory when the instance is built and kept for its lifetime.
        /// </summary>
        private readonly IPINPAI dal = DALFactory.DataAccess.CreatePINPAI();

        public PINPAI() : base("PINPAI_") { }

        public string Add(Model.PINPAI model)
        {
            var result = dal.Add(model);
            // A null id means no invalidation at all.
            if (Caches.EnableCache && result != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;
        }

        /// <summary>
        /// The count, max and list entries are cleared once after all inserts, regardless of their
        /// results, including for an empty list.
        /// </summary>
        public void Add(List<Model.PINPAI> l)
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

        public bool Update(Model.PINPAI model)
        {
            var result = dal.Update(model);
            // Clears the model entry under model.PPDM plus list and count only when the DAL
            // reports success. Max and Exists entries survive an update.
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.PPDM);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }

        public void Update(List<Model.PINPAI> l)
        {
            foreach (var item in l)
            {
                bool result = dal.Update(item);
                // Each successful item loses its Model entry as it goes. A failed item leaves its
                // entry cached.
                if (Caches.EnableCache && result) RemoveModelCache(item.PPDM);

            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }

        public bool Delete(string PPDM)
        {
            var result = dal.Delete(PPDM);
            // Deletion is the only single-item write that also clears the Exists and Max entries.
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache(PPDM);
                RemoveModelCache(PPDM);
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
                // Per-code entries are cleared only for successful deletes, while list, max and
                // count are cleared once at the end whether or not any delete succeeded.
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

        public bool Exists(string PPDM)
        {
            if (!Caches.EnableCache) return dal.Exists(PPDM);
            var key = basicKey + "Exists_" + PPDM.ToString();
            // A cached false is returned here too, since only a missing entry is null.
            if (System.Web.HttpRuntime.Cache[key] != null) return (bool)System.Web.HttpRuntime.Cache[key];
            var result = dal.Exists(PPDM);
            var dependency = CacheDependencyFactory.DependencyFacade.GetPINPAICacheDependency();
            // Stored with the PINPAI dependency, no absolute expiry and a 20-minute sliding window
            // renewed by each read.
            Caches.TryAddCache(key, result, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
        }

        public Model.PINPAI GetModel(string PPDM)
        {
            if (!Caches.EnableCache) return dal.GetModel(PPDM);
            var key = basicKey + "Model_" + PPDM.ToString();
            // A hit skips the DAL; a null model is never cached in a way this check would return.
            if (System.Web.HttpRuntime.Cache[key] != null) return (Model.PINPAI)System.Web.HttpRuntime.Cache[key];
            var result = dal.GetModel(PPDM);
            var dependency = CacheDependencyFactory.DependencyFacade.GetPINPAICacheDependency();
            // Cached under the same dependency and 20-minute sliding window as Exists.
            Caches.TryAddCache(key, result, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
        }

        public List<Model.PINPAI> GetAllList()
        {
            if (!Caches.EnableCache) return dal.GetList() as List<Model.PINPAI>;
            var key = basicKey + "List_All";
            if (System.Web.HttpRuntime.Cache[key] != null) return (List<Model.PINPAI>)System.Web.HttpRuntime.Cache[key];
            var result = dal.GetList() as List<Model.PINPAI>;
            var dependency = CacheDependencyFactory.DependencyFacade.GetPINPAICacheDependency();
            // The full list has no time-based expiry, so it lives until its dependency changes, it
            // is removed, or the cache evicts it.
            Caches.TryAddCache(key, result, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
        }
        public List<Model.PINPAI> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache) return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.PINPAI>;
            // For sort field "PPDM", sort true, condition "" and pages of 15 starting at index 0,
            // basicKey is followed by "List_PPDM_True__15_0".
            var key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                var pd = (PageData)System.Web.HttpRuntime.Cache[key];
                pageCount = pd.PageCount;
                count = pd.Count;
                // Casting through object compiles for any declared type of pd.Data; a mismatched
                // entry throws InvalidCastException.
                return (List<Model.PINPAI>)(object)pd.Data;
            }
            var result = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.PINPAI>;
            return result;
        }

        public DataSet GetYearList()
        {
            // Bypasses dal and the cache by creating a new SQLServerDAL.PINPAI for each call.
            SQLServerDAL.PINPAI sq = new SQLServerDAL.PINPAI();
            return sq.GetYearList();
        }

        public DataSet GetPinPai()
        {
            // Like GetYearList, returns the DataSet as the SQL Server layer produced it, with no
            // caching at this layer.
            SQLServerDAL.PINPAI sq = new SQLServerDAL.PINPAI();
            return sq.GetPinPai();
        }
    }
}
