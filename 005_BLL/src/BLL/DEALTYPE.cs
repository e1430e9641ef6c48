/*
 * Wraps the IDEALTYPE data access object with upkeep of ASP.NET HttpRuntime cache entries kept
 * under basicKey. Every write calls the DAL first and, only when Caches.EnableCache is on, clears
 * whichever count, max, list, model or exists entries it could have made stale, using the
 * RemoveCaches helpers. Reads go straight to the DAL when caching is off. When it is on, they
 * return an entry found under their key and otherwise the DAL result.
 */
using IDAL;
using System.Collections.Generic;
using DBUtility;
using Model;


namespace BLL
{
    public class DEALTYPE : RemoveCaches
    {
        /// <summary>
        /// Built once per instance by DALFactory, so the concrete data store is chosen there.
        /// </summary>
        private readonly IDEALTYPE dal = DALFactory.DataAccess.CreateDEALTYPE();

        public DEALTYPE() : base("DEALTYPE_") { }

        public string Add(Model.DEALTYPE model)
        {
            var result = dal.Add(model);
            // A null id from dal.Add skips all invalidation.
            if (Caches.EnableCache && result != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;
        }

        /// <summary>
        /// Per-item DAL results are ignored. The aggregate entries are cleared once after the loop,
        /// even for an empty list, and a null list throws NullReferenceException at the foreach.
        /// </summary>
        public void Add(List<Model.DEALTYPE> l)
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

        public bool Update(Model.DEALTYPE model)
        {
            var result = dal.Update(model);
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.DT_CODE);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }

        public void Update(List<Model.DEALTYPE> l)
        {
            foreach (var item in l)
            {
                bool result = dal.Update(item);
                // Only codes the DAL reports as updated lose their Model entry. List and count are
                // cleared once after the loop whatever the outcome.
                if (Caches.EnableCache && result) RemoveModelCache(item.DT_CODE);

            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }

        public bool Delete(string DT_CODE)
        {
            var result = dal.Delete(DT_CODE);
            // A successful delete clears every entry kind this class names: Exists and Model for
            // the code, then list, max and count.
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache(DT_CODE);
                RemoveModelCache(DT_CODE);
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

        public bool Exists(string DT_CODE)
        {
            if (!Caches.EnableCache) return dal.Exists(DT_CODE);
            // For code "A01" the key is basicKey followed by "Exists_A01". ToString on a null code
            // throws here, before the DAL is reached.
            var key = basicKey + "Exists_" + DT_CODE.ToString();
            // A cached false is a boxed, non-null value, so it is served from the cache just like
            // true.
            if (System.Web.HttpRuntime.Cache[key] != null) return (bool)System.Web.HttpRuntime.Cache[key];
            var result = dal.Exists(DT_CODE);
            return result;
        }

        public Model.DEALTYPE GetModel(string DT_CODE)
        {
            if (!Caches.EnableCache) return dal.GetModel(DT_CODE);
            var key = basicKey + "Model_" + DT_CODE.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null) return (Model.DEALTYPE)System.Web.HttpRuntime.Cache[key];
            var result = dal.GetModel(DT_CODE);
            return result;
        }

        public List<Model.DEALTYPE> GetAllList()
        {
            // The as cast gives null instead of throwing if the DAL returns some other IList type.
            if (!Caches.EnableCache) return dal.GetList() as List<Model.DEALTYPE>;
            var key = basicKey + "List_All";
            if (System.Web.HttpRuntime.Cache[key] != null) return (List<Model.DEALTYPE>)System.Web.HttpRuntime.Cache[key];
            var result = dal.GetList() as List<Model.DEALTYPE>;
            return result;
        }

        public List<Model.DEALTYPE> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache) return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.DEALTYPE>;
            // Every argument is part of the key. Sort field "DT_CODE", sort true, an empty
            // condition, pageSize 20 and pageIndex 1 append "List_DT_CODE_True__20_1" to basicKey.
            var key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                var pd = (PageData)System.Web.HttpRuntime.Cache[key];
                pageCount = pd.PageCount;
                count = pd.Count;
                // Casting through object lets this compile whatever PageData.Data is declared as.
                // At run time it throws InvalidCastException unless the entry holds a
                // List<Model.DEALTYPE>.
                return (List<Model.DEALTYPE>)(object)pd.Data;
            }
            var result = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.DEALTYPE>;
            return result;
        }

    }
}
