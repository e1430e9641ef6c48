/*
 * Business layer for OPERATION records, keyed by OP_CODE, that forwards calls to a factory-made
 * data-access object and manages HttpRuntime cache entries when caching is enabled. Exists,
 * GetModel and GetCount look up a key, fall back to the data layer on a miss, and store the result
 * through Caches.TryAddCache with the OPERATION cache dependency. Both GetList overloads look up a
 * key, but on a miss they return the data layer's result directly. Writes reach the data layer
 * first, then drop the count, max, list, model or exists entries they may affect through
 * RemoveCaches helpers.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
namespace BLL
{
    /// <summary>
    /// OPERATION
    /// </summary>
    public class OPERATION : RemoveCaches
    {
        /// <summary>
        /// Data-access implementation chosen by DALFactory and used by every member.
        /// </summary>
        private readonly IDAL.IOPERATION dal = DALFactory.DataAccess.CreateOPERATION();
        public OPERATION()
            : base("OPERATION_")
        { }
        #region  BasicMethod

        #region  ExtensionMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.OPERATION model)
        {
            // A null result means nothing was inserted, so the caches stay. Otherwise the count,
            // max and list entries are dropped, since a new row can change each of them.
            string result = dal.Add(model);
            if (Caches.EnableCache && result != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;
        }
        public void Add(List<Model.OPERATION> l)
        {
            // Items are inserted one after another without checking results. The three aggregate
            // entries are cleared once afterwards, even if every insert failed.
            foreach (Model.OPERATION model in l)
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
        public bool Update(Model.OPERATION model)
        {
            // Only a successful update clears the model entry for this OP_CODE and the list and
            // count entries. The max entry is kept.
            bool result = dal.Update(model);
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.OP_CODE);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }
        public void Update(List<Model.OPERATION> l)
        {
            foreach (Model.OPERATION model in l)
            {
                // A model entry is removed only for items that updated. List and count are cleared
                // once at the end.
                bool result = dal.Update(model);
                if (Caches.EnableCache && result)
                    RemoveModelCache(model.OP_CODE);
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
        public bool Delete(string OP_CODE)
        {
            // A successful delete removes the exists and model entries for the code as well as the
            // list, max and count entries.
            bool result = dal.Delete(OP_CODE);
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache(OP_CODE);
                RemoveModelCache(OP_CODE);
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
                // Per-code entries go only for successful deletions, and the shared entries are
                // cleared once after the loop.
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

        public bool Exists(string OP_CODE)
        {
            if (Caches.EnableCache == false)
                return dal.Exists(OP_CODE);
            // When caching is on, a null OP_CODE throws NullReferenceException here.
            string key = basicKey + "Exists_" + OP_CODE.ToString();
            if (HttpRuntime.Cache[key] != null)
                return (bool)HttpRuntime.Cache[key];
            // The answer, true or false, is stored with a 20-minute sliding expiration, so an
            // entry not read for 20 minutes expires. It is also tied to the OPERATION dependency.
            bool value = dal.Exists(OP_CODE);
            var dependency = CacheDependencyFactory.DependencyFacade.GetOPERATIONCacheDependency();
            Caches.TryAddCache(key, value, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal);
            return value;
        }

        public Model.OPERATION GetModel(string OP_CODE)
        {
            if (Caches.EnableCache == false)
                return dal.GetModel(OP_CODE);
            string key = basicKey + "Model_" + OP_CODE.ToString();
            if (HttpRuntime.Cache[key] != null)
                return (Model.OPERATION)HttpRuntime.Cache[key];
            // Models use the same 20-minute sliding window and dependency as Exists answers.
            Model.OPERATION model = dal.GetModel(OP_CODE);
            var dependency = CacheDependencyFactory.DependencyFacade.GetOPERATIONCacheDependency();
            Caches.TryAddCache(key, model, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal);
            return model;
        }

        public int GetCount()
        {
            if (Caches.EnableCache == false)
            {
                // Asks the data layer for "count(*)" with no condition or order, then reads the
                // first column of the first row of the first table.
                DataSet ds = dal.GetDataSet("count(*)", null, null);
                return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            }
            string key = basicKey + "Counts_All";
            if (HttpRuntime.Cache[key] != null)
                return (int)HttpRuntime.Cache[key];
            DataSet dsNotCache = dal.GetDataSet("count(*)", null, null);
            int count = Convert.ToInt32(dsNotCache.Tables[0].Rows[0][0]);
            var dependency = CacheDependencyFactory.DependencyFacade.GetOPERATIONCacheDependency();
            // Counts are passed without absolute or sliding expiration, so time alone never
            // removes them.
            Caches.TryAddCache(key, count, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal);
            return count;
        }
        public List<Model.OPERATION> GetList(string strWhat, string strWhere, string strOrderby)
        {
            if (Caches.EnableCache == false)
                return dal.GetList(strWhat, strWhere, strOrderby) as List<Model.OPERATION>;
            // The three parts are joined with no separator. GetAllList's nulls add nothing, giving
            // basicKey + "List_".
            string key = basicKey + "List_" + strWhat + strWhere + strOrderby;
            if (HttpRuntime.Cache[key] != null)
                return (List<Model.OPERATION>)HttpRuntime.Cache[key];

            // On a miss the data layer's list is returned as it stands. The as cast gives null if
            // it is not a List<Model.OPERATION>.
            List<Model.OPERATION> l = dal.GetList(strWhat, strWhere, strOrderby) as List<Model.OPERATION>;
            return l;
        }

        public List<Model.OPERATION> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (Caches.EnableCache == false)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.OPERATION>;
            // For example, pageSize 10, pageIndex 1, fldSort "OP_CODE", sort true and an empty
            // condition give basicKey + "List_OP_CODE_True__10_1".
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (HttpRuntime.Cache[key] != null)
            {
                // A hit holds a Model.PageData, whose PageCount and Count fill the out parameters
                // along with the rows.
                Model.PageData data = (Model.PageData)HttpRuntime.Cache[key];
                pageCount = data.PageCount;
                count = data.Count;
                return data.Data as List<Model.OPERATION>;
            }

            List<Model.OPERATION> l = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.OPERATION>;
            return l;
        }
        public List<Model.OPERATION> GetAllList()
        {
            // Reuses the three-string GetList with every argument null, so it shares that method's
            // key and cache handling.
            return GetList(null, null, null);
        }
        #endregion  ExtensionMethod
        #endregion  BasicMethod
    }
}
