/*
 * Business-layer access to FJSX5 records keyed by the string SXDM, with an optional ASP.NET cache
 * in front of the DAL. When Caches.EnableCache is on, reads keep their results under keys made
 * from basicKey plus a kind tag (Exists_, Model_, List_…) and tie them to the FJSX5 cache
 * dependency. Writes go to the DAL first, and only when they succeed do they clear the cached
 * kinds the change could make stale, through the RemoveCaches base methods. When caching is off,
 * every method is a plain pass-through.
 */
using System;
using System.Collections.Generic;
using SQLServerDAL;
using System.Web.Caching;
using CacheDependencyFactory;
using Model;

namespace BLL
{
    //FJSX5
    public class FJSX5 : RemoveCaches
    {
        /// <summary>
        /// The factory-built DAL that all the cached methods read through and write through.
        /// </summary>
        private readonly IDAL.IFJSX5 dal = DALFactory.DataAccess.CreateFJSX5();
        /// <summary>
        /// Passes the "FJSX5_" prefix to RemoveCaches; the Remove* helpers used below come from
        /// that base.
        /// </summary>
        public FJSX5() : base("FJSX5_") { }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.FJSX5 model)
        {
            string SXDM = dal.Add(model);
            // A null SXDM means nothing was added, so the caches are left alone. A new row changes
            // the count, the max and any list, but no cached single-record entry, so only those
            // three are cleared.
            if (!Caches.EnableCache || SXDM == null) return SXDM;
            else
            {
                RemoveCountCache(); RemoveMaxCache(); RemoveListCache();
                return SXDM;
            }
        }

        /// <summary>
        /// 批处理：增加数据列表
        /// </summary>
        public void Add(List<Model.FJSX5> l)
        {
            foreach (Model.FJSX5 model in l)
            {
                dal.Add(model);
            }
            // Caches are cleared once after the loop, whether or not any row was added. A throwing
            // row stops the loop before this point is reached.
            if (!Caches.EnableCache) return;
            else
            {
                RemoveCountCache(); RemoveMaxCache(); RemoveListCache();
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.FJSX5 model)
        {
            bool flag = dal.Update(model);
            // An update keeps the same SXDM, so the Exists and Max entries stay valid. The changed
            // record's model entry is cleared, together with lists and counts.
            if (!Caches.EnableCache || !flag) return flag;
            else
            {
                RemoveModelCache(model.SXDM);
                RemoveListCache();
                RemoveCountCache();
                return flag;
            }
        }

        /// <summary>
        /// 批处理：更新数据列表
        /// </summary>
        public void Update(List<Model.FJSX5> l)
        {
            bool flag;
            foreach (Model.FJSX5 model in l)
            {
                flag = dal.Update(model);
                // Each updated record's own model entry is cleared as it goes. The list and count
                // caches are cleared once after the loop, even if no update succeeded.
                if (Caches.EnableCache && flag) RemoveModelCache(model.SXDM);
            }
            if (!Caches.EnableCache) return;
            else { RemoveListCache(); RemoveCountCache(); }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string SXDM)
        {
            bool flag = dal.Delete(SXDM);
            // Delete is the only single-row write that clears the Exists entry, since the key
            // stops existing. The Max, list and count entries are cleared as well.
            if (!Caches.EnableCache || !flag) return flag;
            else
            {
                RemoveExistsCache(SXDM); RemoveModelCache(SXDM);
                RemoveListCache(); RemoveMaxCache(); RemoveCountCache();
                return flag;
            }
        }

        /// <summary>
        /// 批处理：删除数据列表
        /// </summary>
        public void Delete(List<string> l)
        {
            bool flag;
            foreach (string SXDM in l)
            {
                flag = dal.Delete(SXDM);
                if (Caches.EnableCache && flag) { RemoveExistsCache(SXDM); RemoveModelCache(SXDM); }
            }
            if (!Caches.EnableCache) return;
            else { RemoveListCache(); RemoveMaxCache(); RemoveCountCache(); }
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string SXDM)
        {
            // With caching off, every call goes to the database.
            if (!Caches.EnableCache) return dal.Exists(SXDM);//不存在缓存
            else
            {
                // One entry per SXDM; for example, SXDM "A01" gives basicKey + "Exists_A01".
                string cacheKey = basicKey + "Exists_" + SXDM.ToString();
                // A cached false is still a non-null boxed bool, so a negative answer is served
                // from the cache too.
                if (System.Web.HttpRuntime.Cache[cacheKey] != null)
                    return (bool)System.Web.HttpRuntime.Cache[cacheKey];
                else
                {
                    bool flag = dal.Exists(SXDM);
                    AggregateCacheDependency dependency =
                    DependencyFacade.GetFJSX5CacheDependency();
                    // Each entry has a 20-minute sliding expiry and the FJSX5 dependency, so it
                    // also drops when that dependency fires.
                    Caches.TryAddCache(cacheKey, flag, dependency,
                    Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20),
                    CacheItemPriority.Normal, null);
                    return flag;
                }
            }
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.FJSX5 GetModel(string SXDM)
        {
            if (!Caches.EnableCache) return dal.GetModel(SXDM);
            else
            {
                string cacheKey = basicKey + "Model_" + SXDM.ToString();
                if (System.Web.HttpRuntime.Cache[cacheKey] != null)
                    return (Model.FJSX5)System.Web.HttpRuntime.Cache[cacheKey];
                else
                {
                    Model.FJSX5 model = dal.GetModel(SXDM);
                    AggregateCacheDependency dependency =
                    DependencyFacade.GetFJSX5CacheDependency();
                    Caches.TryAddCache(cacheKey, model, dependency,
                    Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20),
                    CacheItemPriority.Normal, null);
                    return model;
                }
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.FJSX5> GetAllList()
        {
            if (!Caches.EnableCache) return dal.GetList() as List<Model.FJSX5>;
            else
            {
                // There is a single key for the whole list, with no sliding expiry, so only the
                // dependency or a Remove*Cache call from a write clears it.
                string cacheKey = basicKey + "List_All";
                if (System.Web.HttpRuntime.Cache[cacheKey] != null)
                    return (List<Model.FJSX5>)System.Web.HttpRuntime.Cache[cacheKey];
                else
                {
                    List<Model.FJSX5> list = dal.GetList() as List<Model.FJSX5>;
                    AggregateCacheDependency dependency =
                    DependencyFacade.GetFJSX5CacheDependency();
                    Caches.TryAddCache(cacheKey, list, dependency,
                    Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration,
                    CacheItemPriority.Normal, null);
                    return list;
                }
            }
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.FJSX5> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition,
        out int pageCount, out int count)
        {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.FJSX5>;
            else
            {
                // The key holds every paging input. For example, fldSort "SXDM", sort true, empty
                // condition, size 20 and index 1 give basicKey + "List_SXDM_True__20_1".
                string cacheKey = basicKey +
                "List_" + fldSort + "_" + sort.ToString() + "_" +
                strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
                if (System.Web.HttpRuntime.Cache[cacheKey] != null)
                {
                    // A hit expects a Model.PageData under the key and restores both out values
                    // from it before returning its Data as the list.
                    Model.PageData data = (Model.PageData)System.Web.HttpRuntime.Cache[cacheKey];
                    pageCount = data.PageCount;
                    count = data.Count;
                    return (List<Model.FJSX5>)data.Data;
                }
                else
                {
                    List<Model.FJSX5> list = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition,
                    out pageCount, out count) as List<Model.FJSX5>;
                    return list;
                }
            }
        }
        public List<Model.FJSX5> GetList(int pageSize, int pageIndex, string TableName, string FieldName, string fldSort, bool sort, string strCondition,
        out int pageCount, out int count)
        {
            // This overload names the table and field itself and calls the SQL Server class
            // directly, skipping both the cache and the factory.
            return new SQLServerDAL.FJSX5().GetList(pageSize, pageIndex, TableName, FieldName, fldSort, sort, strCondition,
                        out pageCount, out count) as List<Model.FJSX5>;
        }
        #endregion  BasicMethod
    }
}
