/*
 * Provides cached create, update, delete and lookup operations for FJSX3 records, which are keyed
 * by the string SXDM. It follows the same pattern as the other business classes. Calls go to the
 * factory-created data object, and when Caches.EnableCache is set, reads are served from
 * HttpRuntime.Cache under keys built from the inherited basicKey. Writes clear the affected key
 * groups through the inherited Remove*Cache helpers, and only after the data layer has run. The
 * paged GetList returns a cached PageData entry when one exists under its key. The extension
 * GetList lets the caller name the table and fields and goes straight to the SQL Server data
 * class.
 */
using System;
using System.Collections.Generic;
using Model;
namespace BLL
{
    public class FJSX3 : RemoveCaches
    {
        #region BasicMethod
        /// <summary>
        /// Created per instance through the factory, so callers never pick the concrete data class.
        /// </summary>
        private readonly IDAL.IFJSX3 dal = DALFactory.DataAccess.CreateFJSX3();
        /// <summary>
        /// The prefix handed to the base class is the one the Remove*Cache helpers work with.
        /// </summary>
        public FJSX3()
            : base("FJSX3_")
        { }

        public string Add(Model.FJSX3 model)
        {
            string result = dal.Add(model);
            // Add returns the new key as a string. A null return is taken as a failed insert, and
            // the caches are then kept.
            if (Caches.EnableCache && result != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;
        }

        /// <summary>
        /// 增加多条
        /// </summary>
        public void Add(List<Model.FJSX3> l)
        {
            foreach (Model.FJSX3 model in l)
            {
                dal.Add(model);
            }

            // The shared groups are cleared once after the batch, whether or not any insert
            // succeeded.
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
        public bool Update(Model.FJSX3 model)
        {
            bool result = dal.Update(model);
            // Only the updated record's Model entry and the list and count entries are cleared;
            // Exists and Max entries stay.
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.SXDM);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }

        /// <summary>
        /// 更新多条
        /// </summary>
        public void Update(List<Model.FJSX3> l)
        {
            foreach (Model.FJSX3 model in l)
            {
                bool result = dal.Update(model);
                // Each successful update clears only that record's Model entry. The list and count
                // entries are cleared once, after the loop.
                if (Caches.EnableCache && result) RemoveModelCache(model.SXDM);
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
        public bool Delete(string SXDM)
        {
            bool result = dal.Delete(SXDM);
            // Deleting can stale every group, so Exists and Model for this SXDM, the list, max and
            // count are all cleared on success.
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache(SXDM);
                RemoveModelCache(SXDM);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
        }

        /// <summary>
        /// 删除多条数据
        /// </summary>
        public void Delete(List<string> l)
        {
            foreach (string SXDM in l)
            {
                bool result = dal.Delete(SXDM);
                // Only IDs the data layer reports as deleted lose their per-ID entries.
                if (Caches.EnableCache && result)
                {
                    RemoveExistsCache(SXDM);
                    RemoveModelCache(SXDM);
                }
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }

        public bool Exists(string SXDM)
        {
            // With caching off, a null SXDM goes to the data layer as is; with caching on, the
            // ToString call below throws on null.
            if (!Caches.EnableCache) return dal.Exists(SXDM);

            string cacheKey = basicKey + "Exists_" + SXDM.ToString();
            // A stored false is a non-null boxed bool, so negative answers are cached too.
            if (System.Web.HttpRuntime.Cache[cacheKey] != null) return (bool)System.Web.HttpRuntime.Cache[cacheKey];

            bool value = dal.Exists(SXDM);
            System.Web.Caching.AggregateCacheDependency cd = CacheDependencyFactory.DependencyFacade.GetFJSX3CacheDependency();
            // The entry stays while it is read at least every 20 minutes, and it also drops when
            // the FJSX3 dependency fires.
            Caches.TryAddCache(cacheKey, value, cd, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20),
                System.Web.Caching.CacheItemPriority.Normal, null);

            return value;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.FJSX3 GetModel(string SXDM)
        {
            if (!Caches.EnableCache) return dal.GetModel(SXDM);

            string cacheKey = basicKey + "Model_" + SXDM.ToString();
            // The cast requires the entry under this key to be an FJSX3 model, so other types must
            // never be stored under a Model_ key.
            if (System.Web.HttpRuntime.Cache[cacheKey] != null) return (Model.FJSX3)System.Web.HttpRuntime.Cache[cacheKey];

            Model.FJSX3 value = dal.GetModel(SXDM);
            System.Web.Caching.AggregateCacheDependency cd = CacheDependencyFactory.DependencyFacade.GetFJSX3CacheDependency();
            Caches.TryAddCache(cacheKey, value, cd, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20)
                , System.Web.Caching.CacheItemPriority.Normal, null);

            return value;
        }

        /// <summary>
        /// 获得全部数据列表
        /// </summary>
        public List<Model.FJSX3> GetAllList()
        {
            if (!Caches.EnableCache) return dal.GetList() as List<Model.FJSX3>;

            // One key for the full list, with no expiry, so it lives until the dependency fires or
            // RemoveListCache clears it.
            string CacheKey = basicKey + "List_All";

            if (System.Web.HttpRuntime.Cache[CacheKey] != null) return (List<Model.FJSX3>)System.Web.HttpRuntime.Cache[CacheKey];

            List<Model.FJSX3> resultlist = dal.GetList() as List<Model.FJSX3>;

            System.Web.Caching.AggregateCacheDependency cd = CacheDependencyFactory.DependencyFacade.GetFJSX3CacheDependency();
            // The full list has Normal priority, so under memory pressure it may be evicted before
            // first pages stored at High priority elsewhere.
            Caches.TryAddCache(CacheKey, resultlist, cd, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration,
                System.Web.Caching.CacheItemPriority.Normal, null);

            return resultlist;
        }

        /// <summary>
        /// 获得数据列表（普通分页算法）
        /// </summary>
        /// <param name="pageSize">条目数</param>
        /// <param name="pageIndex">第几页，0表示第1页</param>
        /// <param name="fldSort">排序字段</param>
        /// <param name="sort">是否升序</param>
        /// <param name="strCondition">条件语句（必须以AND开头）</param>
        /// <param name="pageCount">总页数</param>
        /// <param name="count">数据总数</param>
        public List<Model.FJSX3> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition,
            out int pageCount, out int count)
        {
            if (!Caches.EnableCache) return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.FJSX3>;

            // The key joins sort field, direction, condition, page size and index. For example,
            // "SXDM", false, " AND 1=1", 10 and 2 give basicKey + "List_SXDM_False_ AND 1=1_10_2".
            string CacheKey = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();

            if (System.Web.HttpRuntime.Cache[CacheKey] != null)
            {
                // Cached pages are PageData objects, so both out values are filled from the entry
                // and the data layer is not asked.
                Model.PageData m = (Model.PageData)System.Web.HttpRuntime.Cache[CacheKey];
                pageCount = m.PageCount;
                count = m.Count;

                return (List<Model.FJSX3>)m.Data;
            }

            List<Model.FJSX3> resultlist = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.FJSX3>;

            return resultlist;
        }

        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 获取列表分页数据
        /// </summary>
        /// <param name="pageSize">每页记录条数</param>
        /// <param name="pageIndex">当前页码</param>
        /// <param name="TableName">表名</param>
        /// <param name="FieldName">显示字段</param>
        /// <param name="fldSort">排序字段名</param>
        /// <param name="sort">排序方式(升序或降序)</param>
        /// <param name="strCondition">条件</param>
        /// <param name="pageCount">总页数</param>
        /// <param name="count">记录总数</param>
        public List<Model.FJSX3> GetList(int pageSize, int pageIndex, string TableName, string FieldName,
            string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            // Not cached: the caller chooses table and fields, and the call goes directly to the
            // SQL Server data class.
            return new SQLServerDAL.FJSX3().GetList(pageSize, pageIndex, TableName, FieldName, fldSort, sort, strCondition, out pageCount, out count) as List<Model.FJSX3>;
        }
        #endregion  ExtensionMethod

    }
}
