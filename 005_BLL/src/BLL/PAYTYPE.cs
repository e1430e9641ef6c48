/*
 * Wraps the PAYTYPE data-access object with the same read-through caching, keyed by PT_CODE. Reads
 * consult HttpRuntime.Cache only when Caches.EnableCache is set, and fill misses from the DAL
 * together with the PAYTYPE cache dependency. Successful writes then call the inherited removal
 * helpers. The full list comes from the DAL's parameterless GetList under a fixed key. A separate
 * where-based query returns a cached DataSet taken from the SQL Server DAL class directly.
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
    /// Bll层 PAYTYPE
    /// 编写日期:2011-7-26 15:36:50
    ///<summary>
    public class PAYTYPE : RemoveCaches
    {
        /// <summary>
        /// The single DAL instance that all methods except GetPatTypeByWhere go through.
        /// </summary>
        private readonly IDAL.IPAYTYPE dal = DataAccess.CreatePAYTYPE();

        /// <summary>
        /// Hands the key prefix to RemoveCaches, which provides basicKey and the removal helpers.
        /// </summary>
        public PAYTYPE()
            : base("PAYTYPE_")
        {
        }
        #region  增、删、改

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.PAYTYPE model)
        {
            string result = dal.Add(model);
            // Caches are cleared only when the DAL returns a non-null result; the Model and Exists
            // entries are left alone.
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
        public void Add(List<Model.PAYTYPE> l)
        {
            // Each row is inserted on its own and its result ignored; an exception stops the loop
            // with earlier rows kept, and a null list throws before any insert.
            foreach (var model in l)
            {
                dal.Add(model);
            }

            // Runs after the loop even if nothing was inserted or the list was empty.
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
        public bool Update(Model.PAYTYPE model)
        {
            bool result = dal.Update(model);
            // A false result leaves all entries in place; on success the record's Model entry is
            // dropped with the list and count entries.
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.PT_CODE);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }

        /// <summary>
        /// 批量更新数据
        /// </summary>
        public void Update(List<Model.PAYTYPE> l)
        {
            foreach (var model in l)
            {
                // Model entries are removed only for rows that updated; list and count are cleared
                // after the loop regardless.
                bool isok = dal.Update(model);
                if (Caches.EnableCache && isok) RemoveModelCache(model.PT_CODE);
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }
        /// <summary>
        /// 根据PT_CODE删除一条数据
        /// </summary>
        public bool Delete(string PT_CODE)
        {
            bool result = dal.Delete(PT_CODE);
            // On success, the record's Exists and Model entries and the shared list, max and count
            // entries are all dropped.
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache(PT_CODE);
                RemoveModelCache(PT_CODE);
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
            foreach (var PT_CODE in l)
            {
                // Per-code entries go as each delete succeeds; the shared entries are cleared once
                // at the end.
                bool isok = dal.Delete(PT_CODE);
                if (Caches.EnableCache && isok)
                {
                    RemoveExistsCache(PT_CODE);
                    RemoveModelCache(PT_CODE);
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
        public bool Exists(string PT_CODE)
        {
            if (!Caches.EnableCache) return dal.Exists(PT_CODE);
            // With caching on, a null PT_CODE throws through ToString before the cache is read.
            string cacheKey = basicKey + "Exists_" + PT_CODE.ToString();
            // False is cached as a non-null boxed value, so "not found" answers are served from
            // the cache as well.
            if (System.Web.HttpRuntime.Cache[cacheKey] != null) return (bool)System.Web.HttpRuntime.Cache[cacheKey];
            bool result = dal.Exists(PT_CODE);
            AggregateCacheDependency cd = CacheDependencyFactory.DependencyFacade.GetPAYTYPECacheDependency();
            // Passed with a 20-minute sliding window and no absolute expiry, plus the PAYTYPE
            // dependency.
            Caches.TryAddCache(cacheKey, result, cd, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return result;
        }

        /// <summary>
        /// 根据PT_CODE得到一个对象实体，从缓存
        /// </summary>
        public Model.PAYTYPE GetModel(string PT_CODE)
        {
            if (!Caches.EnableCache) return dal.GetModel(PT_CODE);
            string cacheKey = basicKey + "Model_" + PT_CODE.ToString();
            // A null model never passes this check, so a code with no record is queried again on
            // each call.
            if (System.Web.HttpRuntime.Cache[cacheKey] != null) return (Model.PAYTYPE)System.Web.HttpRuntime.Cache[cacheKey];
            Model.PAYTYPE model = dal.GetModel(PT_CODE);
            AggregateCacheDependency cd = CacheDependencyFactory.DependencyFacade.GetPAYTYPECacheDependency();
            Caches.TryAddCache(cacheKey, model, cd, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return model;
        }

        /// <summary>
        /// 获得数据列表，从缓存
        /// </summary>
        public List<Model.PAYTYPE> GetAllList()
        {
            // The as cast returns null if the DAL hands back another list type.
            if (!Caches.EnableCache) return dal.GetList() as List<Model.PAYTYPE>;
            // One fixed key covers the whole table, so every caller of the full list shares a
            // single entry.
            string cacheKey = basicKey + "List_All";
            if (System.Web.HttpRuntime.Cache[cacheKey] != null) return (List<Model.PAYTYPE>)System.Web.HttpRuntime.Cache[cacheKey];
            List<Model.PAYTYPE> list = dal.GetList() as List<Model.PAYTYPE>;
            AggregateCacheDependency cd = CacheDependencyFactory.DependencyFacade.GetPAYTYPECacheDependency();
            // No sliding window is set; the entry stays until the dependency fires or the cache
            // evicts it.
            Caches.TryAddCache(cacheKey, list, cd, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
            return list;
        }

        /// <summary>
        /// 分页获取数据列表，从缓存
        /// </summary>
        public List<Model.PAYTYPE> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as
                       List<Model.PAYTYPE>;

            // For example, fldSort "name", sort false, condition "x", pageSize 10, pageIndex 4
            // give basicKey + "List_name_False_x_10_4".
            string cacheKey = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();

            if (System.Web.HttpRuntime.Cache[cacheKey] != null)
            {
                // The out values come from the stored PageData, matching what the filling call
                // returned.
                Model.PageData PageData = (Model.PageData)System.Web.HttpRuntime.Cache[cacheKey];
                pageCount = PageData.PageCount;
                count = PageData.Count;
                return (List<Model.PAYTYPE>)PageData.Data;
            }

            List<Model.PAYTYPE> result = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.PAYTYPE>;
            Model.PageData page = new Model.PageData(result, count, pageCount);
            AggregateCacheDependency cd = CacheDependencyFactory.DependencyFacade.GetPAYTYPECacheDependency();
            // Pages 0 to 3 get High priority and deeper pages Normal, so under memory pressure the
            // cache evicts the deeper pages first.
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

        #endregion 查询方法

        #region 自定义方法

        /// <summary>
        /// 根据条件，参看条件像中带的格式拼写
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public DataSet GetPatTypeByWhere(string where)
        {
            // Bypasses the DataAccess factory and creates the SQL Server DAL class directly, both
            // here and on a cache miss.
            if (!Caches.EnableCache) return new SQLServerDAL.PAYTYPE().GetPatTypeByWhere(where);
            // The condition text is appended as it is, so each distinct condition string gets its
            // own cached DataSet.
            string cacheKey = basicKey + "List_where" + where;
            if (System.Web.HttpRuntime.Cache[cacheKey] != null) return (DataSet)System.Web.HttpRuntime.Cache[cacheKey];
            DataSet list = new SQLServerDAL.PAYTYPE().GetPatTypeByWhere(where);
            AggregateCacheDependency cd = CacheDependencyFactory.DependencyFacade.GetPAYTYPECacheDependency();
            // Cached with the PAYTYPE dependency and no sliding window, like the full list.
            Caches.TryAddCache(cacheKey, list, cd, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
            return list;
        }
        #endregion
    }
}
