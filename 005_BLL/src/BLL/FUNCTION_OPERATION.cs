/*
 * Wraps the FUNCTION_OPERATION data-access object with read-through caching keyed by FO_FUNCCODE.
 * Each read first checks Caches.EnableCache. When caching is off, the call goes straight to the
 * DAL. When it is on, the method builds a key from basicKey plus a kind tag and returns any
 * non-null hit; otherwise it queries the DAL and hands the result to Caches.TryAddCache with the
 * table's aggregate cache dependency. Writes go to the DAL first. Only when caching is on and the
 * write reports success do they call the inherited Remove*Cache helpers, so later reads refill
 * from the database.
 */
using System;
using System.Data;
using System.Web.Caching;

using Model;
using DBUtility;
using DALFactory;
using System.Transactions;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace BLL
{
    ///<summary>
    /// Bll层 FUNCTION_OPERATION
    /// 编写日期:2011-9-12 21:45:23
    ///<summary>
    public class FUNCTION_OPERATION : RemoveCaches
    {
        /// <summary>
        /// Built once per instance by the factory; every read and write below goes through this one
        /// object.
        /// </summary>
        private readonly IDAL.IFUNCTION_OPERATION dal = DataAccess.CreateFUNCTION_OPERATION();

        /// <summary>
        /// Passes the cache-key prefix to RemoveCaches, which supplies basicKey and the
        /// Remove*Cache helpers used below.
        /// </summary>
        public FUNCTION_OPERATION()
            : base("FUNCTION_OPERATION_")
        {
        }

        #region  增、删、改

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.FUNCTION_OPERATION model)
        {
            string result = dal.Add(model);
            // A null result is treated as a failed insert and leaves every cache entry in place;
            // an exception from the DAL also skips the clearing. No Model or Exists entry is
            // touched on insert.
            if (Caches.EnableCache && result != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;
        }

        /// <summary>
        /// 批量增加数据
        /// </summary>
        public void Add(List<Model.FUNCTION_OPERATION> l)
        {
            // DAL results are discarded, so a row that fails to insert goes unreported, and an
            // exception stops the loop with earlier rows already written. A null list throws here
            // before anything is written.
            foreach (var model in l)
            {
                dal.Add(model);
            }

            // Clearing runs once after the loop, whether or not any row went in, and even for an
            // empty list.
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
        public bool Update(Model.FUNCTION_OPERATION model)
        {
            bool result = dal.Update(model);
            // If the DAL reports false, no entry is removed; on success only this record's Model
            // entry goes, together with the list and count entries.
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.FO_FUNCCODE);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }

        /// <summary>
        /// 批量更新数据
        /// </summary>
        public void Update(List<Model.FUNCTION_OPERATION> l)
        {
            foreach (var model in l)
            {
                // Per-row Model entries are dropped only for rows the DAL reports as updated; the
                // list and count entries are cleared after the loop in any case.
                bool isok = dal.Update(model);
                if (Caches.EnableCache && isok) RemoveModelCache(model.FO_FUNCCODE);
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }
        /// <summary>
        /// 根据FO_FUNCCODE删除一条数据
        /// </summary>
        public bool Delete(string FO_FUNCCODE)
        {
            bool result = dal.Delete(FO_FUNCCODE);
            // On success every cached view that could still show the record is dropped, including
            // its Exists and Model entries.
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache(FO_FUNCCODE);
                RemoveModelCache(FO_FUNCCODE);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public void Delete(List<string> l)
        {
            foreach (var FO_FUNCCODE in l)
            {
                // Per-record entries go as each delete succeeds; the shared list, max and count
                // entries are removed once after the loop.
                bool isok = dal.Delete(FO_FUNCCODE);
                if (Caches.EnableCache && isok)
                {
                    RemoveExistsCache(FO_FUNCCODE);
                    RemoveModelCache(FO_FUNCCODE);
                }
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }

        #endregion  增、删、改

        #region 查询方法

        /// <summary>
        /// 判断是否存在该记录
        /// </summary>
        public bool Exists(string FO_FUNCCODE)
        {
            // With caching off, every call hits the database.
            if (!Caches.EnableCache) return dal.Exists(FO_FUNCCODE);
            // When caching is on, a null code throws here through ToString; with caching off, it
            // reaches the DAL unchanged.
            string cacheKey = basicKey + "Exists_" + FO_FUNCCODE.ToString();
            // A cached false is a boxed, non-null value, so negative answers are also served from
            // the cache.
            if (System.Web.HttpRuntime.Cache[cacheKey] != null) return (bool)System.Web.HttpRuntime.Cache[cacheKey];
            bool result = dal.Exists(FO_FUNCCODE);
            AggregateCacheDependency cd = CacheDependencyFactory.DependencyFacade.GetFUNCTION_OPERATIONCacheDependency();
            // The arguments ask for no absolute expiry and a 20-minute sliding window on top of
            // the table dependency, so an entry nobody reads for twenty minutes can drop out.
            Caches.TryAddCache(cacheKey, result, cd, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return result;
        }

        /// <summary>
        /// 根据FO_FUNCCODE得到一个对象实体，从缓存
        /// </summary>
        public Model.FUNCTION_OPERATION GetModel(string FO_FUNCCODE)
        {
            if (!Caches.EnableCache) return dal.GetModel(FO_FUNCCODE);
            string cacheKey = basicKey + "Model_" + FO_FUNCCODE.ToString();
            // This null check never treats a record the DAL could not find as a hit, so lookups of
            // a missing code reach the database every time.
            if (System.Web.HttpRuntime.Cache[cacheKey] != null) return (Model.FUNCTION_OPERATION)System.Web.HttpRuntime.Cache[cacheKey];
            Model.FUNCTION_OPERATION model = dal.GetModel(FO_FUNCCODE);
            AggregateCacheDependency cd = CacheDependencyFactory.DependencyFacade.GetFUNCTION_OPERATIONCacheDependency();
            Caches.TryAddCache(cacheKey, model, cd, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return model;
        }

        /// <summary>
        /// 获得行数，从缓存
        /// </summary>
        public int GetCount()
        {
            if (!Caches.EnableCache)
            {
                // The DAL is asked for count(*) with no condition or order, and the total sits in
                // the first cell of the first table.
                DataSet ds = dal.GetDataSet("count(*)", null, null);
                return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            }
            string cacheKey = basicKey + "Counts_All";
            if (System.Web.HttpRuntime.Cache[cacheKey] != null) return (int)System.Web.HttpRuntime.Cache[cacheKey];
            DataSet ds1 = dal.GetDataSet("count(*)", null, null);
            int count = Convert.ToInt32(ds1.Tables[0].Rows[0][0]);
            AggregateCacheDependency cd = CacheDependencyFactory.DependencyFacade.GetFUNCTION_OPERATIONCacheDependency();
            // Unlike Exists and GetModel, the count gets no sliding window; it relies on the
            // dependency and on the removal calls in the write methods.
            Caches.TryAddCache(cacheKey, count, cd, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
            return count;
        }

        /// <summary>
        /// 获得数据列表，从缓存
        /// </summary>
        public List<Model.FUNCTION_OPERATION> GetList(string strWhat, string strWhere, string strOrderby)
        {
            // The as cast yields null if the DAL returns a different list type.
            if (!Caches.EnableCache) return dal.GetList(strWhat, strWhere, strOrderby) as List<Model.FUNCTION_OPERATION>;
            // The parts are joined without separators, and null parts add nothing, so GetAllList's
            // three nulls give basicKey + "List_".
            string cacheKey = basicKey + "List_" + strWhat + strWhere + strOrderby;
            if (System.Web.HttpRuntime.Cache[cacheKey] != null) return (List<Model.FUNCTION_OPERATION>)System.Web.HttpRuntime.Cache[cacheKey];
            List<Model.FUNCTION_OPERATION> list = dal.GetList(strWhat, strWhere, strOrderby) as List<Model.FUNCTION_OPERATION>;
            AggregateCacheDependency cd = CacheDependencyFactory.DependencyFacade.GetFUNCTION_OPERATIONCacheDependency();
            Caches.TryAddCache(cacheKey, list, cd, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
            return list;
        }

        /// <summary>
        /// 分页获取数据列表，从缓存
        /// </summary>
        public List<Model.FUNCTION_OPERATION> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as
                       List<Model.FUNCTION_OPERATION>;

            // Example: fldSort "name", sort true, condition "x", pageSize 20, pageIndex 2 give
            // basicKey + "List_name_True_x_20_2". Each page, order and filter has its own entry.
            string cacheKey = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();

            if (System.Web.HttpRuntime.Cache[cacheKey] != null)
            {
                // A hit restores both out values from the stored PageData, so the caller gets the
                // same totals as the call that filled the entry.
                Model.PageData PageData = (Model.PageData)System.Web.HttpRuntime.Cache[cacheKey];
                pageCount = PageData.PageCount;
                count = PageData.Count;
                return (List<Model.FUNCTION_OPERATION>)PageData.Data;
            }

            List<Model.FUNCTION_OPERATION> result = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.FUNCTION_OPERATION>;
            // The page is wrapped together with its totals so that a later hit can return all
            // three values.
            Model.PageData page = new Model.PageData(result, count, pageCount);
            AggregateCacheDependency cd = CacheDependencyFactory.DependencyFacade.GetFUNCTION_OPERATIONCacheDependency();
            // Pages with index 3 or lower are stored at High priority and later pages at Normal,
            // so under memory pressure the cache evicts the deeper pages first.
            if (pageIndex <= 3)
            {
                Caches.TryAddCache(cacheKey, page, cd, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.High, null);
            }
            else
            {
                Caches.TryAddCache(cacheKey, page, cd, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
            }
            return result;
        }

        /// <summary>
        /// 获得数据列表，从缓存
        /// </summary>
        public List<Model.FUNCTION_OPERATION> GetAllList()
        {
            // Goes through the filtered list method with no columns, condition or order, so it
            // shares that method's key and caching.
            return GetList(null, null, null);
        }

        #endregion 查询方法
    }
}
