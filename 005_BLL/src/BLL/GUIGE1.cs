/*
 * Business layer for GUIGE1 records. Inserts, updates and deletes pass through the IGUIGE1 data
 * access object and, with Caches.EnableCache on, clear the matching HttpRuntime cache entries
 * under basicKey. Exists and GetAllList fill the cache on a miss through Caches.TryAddCache.
 * GetModel and the paged GetList read their keys but on a miss return the DAL result directly.
 * InsertColorPic, GetMC and the table-aware GetList overload bypass both the interface and the
 * cache, creating a SQLServerDAL.GUIGE1 on each call.
 */
using System;
using System.Data;
using IDAL;
using System.Collections.Generic;
using DBUtility;
using Model;


namespace BLL
{
    public class GUIGE1 : RemoveCaches
    {
        private readonly IGUIGE1 dal = DALFactory.DataAccess.CreateGUIGE1();

        public GUIGE1() : base("GUIGE1_") { }

        public string Add(Model.GUIGE1 model)
        {
            var result = dal.Add(model);
            // Only a non-null id from dal.Add triggers clearing of count, max and list.
            if (Caches.EnableCache && result != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;
        }

        /// <summary>
        /// Results of the individual inserts are discarded. Invalidation happens once afterwards,
        /// even for an empty list.
        /// </summary>
        public void Add(List<Model.GUIGE1> l)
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

        public bool Update(Model.GUIGE1 model)
        {
            var result = dal.Update(model);
            // A successful update clears the model entry keyed by model.GGDM together with list
            // and count. Max and Exists entries are kept.
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.GGDM);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }

        public void Update(List<Model.GUIGE1> l)
        {
            foreach (var item in l)
            {
                bool result = dal.Update(item);
                // Model entries are cleared per successful item inside the loop; the list and
                // count entries are cleared once after it.
                if (Caches.EnableCache && result) RemoveModelCache(item.GGDM);

            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }

        public bool Delete(string GGDM)
        {
            var result = dal.Delete(GGDM);
            // Every cached view that could still show the deleted code is cleared, from its Exists
            // and Model entries to list, max and count.
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache(GGDM);
                RemoveModelCache(GGDM);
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
                // Only codes the DAL actually deleted lose their Exists and Model entries.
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

        public bool Exists(string GGDM)
        {
            if (!Caches.EnableCache) return dal.Exists(GGDM);
            // A null GGDM throws at ToString here when caching is on, but is passed to the DAL as
            // is when caching is off.
            var key = basicKey + "Exists_" + GGDM.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null) return (bool)System.Web.HttpRuntime.Cache[key];
            var result = dal.Exists(GGDM);
            var dependency = CacheDependencyFactory.DependencyFacade.GetGUIGE1CacheDependency();
            // The result, false included, is kept under the GUIGE1 dependency with a 20-minute
            // sliding expiry. A stored false is a non-null box, so later calls return it from the
            // cache.
            Caches.TryAddCache(key, result, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
        }

        public Model.GUIGE1 GetModel(string GGDM)
        {
            if (!Caches.EnableCache) return dal.GetModel(GGDM);
            var key = basicKey + "Model_" + GGDM.ToString();
            // A hit is cast back to Model.GUIGE1 and returned without reaching the DAL.
            if (System.Web.HttpRuntime.Cache[key] != null) return (Model.GUIGE1)System.Web.HttpRuntime.Cache[key];
            var result = dal.GetModel(GGDM);
            return result;
        }

        public List<Model.GUIGE1> GetAllList()
        {
            if (!Caches.EnableCache) return dal.GetList() as List<Model.GUIGE1>;
            var key = basicKey + "List_All";
            if (System.Web.HttpRuntime.Cache[key] != null) return (List<Model.GUIGE1>)System.Web.HttpRuntime.Cache[key];
            var result = dal.GetList() as List<Model.GUIGE1>;
            var dependency = CacheDependencyFactory.DependencyFacade.GetGUIGE1CacheDependency();
            // The full list is stored with no expiry of either kind, so only its dependency,
            // explicit removal or cache eviction takes it out.
            Caches.TryAddCache(key, result, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
        }

        public List<Model.GUIGE1> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache) return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.GUIGE1>;
            // Every argument, including the raw condition text, becomes part of the key, so each
            // distinct page and filter has its own entry.
            var key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                var pd = (PageData)System.Web.HttpRuntime.Cache[key];
                pageCount = pd.PageCount;
                count = pd.Count;
                // Throws InvalidCastException if the cached PageData does not hold a
                // List<Model.GUIGE1>.
                return (List<Model.GUIGE1>)(object)pd.Data;
            }
            var result = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.GUIGE1>;
            return result;
        }

        /// <summary>
        /// Writes through a new SQLServerDAL.GUIGE1 instead of dal and clears no cache entry.
        /// </summary>
        public bool InsertColorPic(string ggdm, string path)
        {
            SQLServerDAL.GUIGE1 sq = new SQLServerDAL.GUIGE1();
            return sq.InsertColorPic(ggdm, path);
        }

        public string GetMC(string ggdm)
        {
            SQLServerDAL.GUIGE1 sq = new SQLServerDAL.GUIGE1();
            DataSet ds = sq.GetMC(ggdm);
            // Only the first table is read, so a DataSet with no tables throws at Tables[0].
            if (ds.Tables[0].Rows.Count > 0)
            {
                // The GGMC column of the first row is returned as text; when there are no rows,
                // the result is an empty string.
                return ds.Tables[0].Rows[0]["GGMC"].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Adds a table and field name to the paged query and goes straight to SQLServerDAL.GUIGE1
        /// with no cache. The as cast yields null if the result is not a List&lt;Model.GUIGE1&gt;.
        /// </summary>
        public List<Model.GUIGE1> GetList(int pageSize,int pageIndex,string TableName,string FieldName,string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            SQLServerDAL.GUIGE1 sq = new SQLServerDAL.GUIGE1();
            return sq.GetList(pageSize, pageIndex, TableName, FieldName, fldSort, sort, strCondition, out pageCount, out count) as List<Model.GUIGE1>;
        }
    }
}
