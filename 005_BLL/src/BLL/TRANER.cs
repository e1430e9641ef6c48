/*
 * Business-layer access to TRANER records: each write goes straight to the DAL, and then, if
 * Caches.EnableCache is on, the inherited Remove* helpers are called for the cached views that the
 * write affects. Reads look in HttpRuntime.Cache under keys built from basicKey, a kind tag and
 * the arguments. The two GetAllList overloads store what they load on a miss, together with the
 * aggregate dependency from DependencyFacade. Exists, GetModel and GetList answer a miss from the
 * DAL. Reads and writes are linked only through the shared HttpRuntime.Cache.
 */
using System.Collections.Generic;
using System.Web.Caching;
using CacheDependencyFactory;
using System.Web;
using Model;
using DBUtility;//请先添加引用

namespace BLL
{
    /// <summary>
    /// TRANER
    /// </summary>
    public class TRANER :RemoveCaches
    {
        /// <summary>
        /// Every method below goes through this one DAL object, so DALFactory decides which
        /// concrete data access runs.
        /// </summary>
        private readonly IDAL.ITRANER dal = DALFactory.DataAccess.CreateTRANER();
        /// <summary>
        /// Hands the prefix "TRANER_" to the base class; the keys below start with the inherited
        /// basicKey.
        /// </summary>
        public TRANER() : base("TRANER_") { }

        #region BasicMethod

        #region AddData

        /// <summary>
        /// 增加数据,完毕后去除相关缓存
        /// </summary>
        public string Add(Model.TRANER model)
        {
            // The DAL returns the new record's key. A null key counts as a failed insert: no cache
            // is touched and null goes back to the caller.
            string key = dal.Add(model);     
            if (Caches.EnableCache && key != null)//如果启用了缓存则移除下层所有相关数据
            {
                // An insert changes totals, the maximum and every list, so those three caches are
                // cleared; per-record Exists and Model entries are left as they are.
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return key;
        }


        /// <summary>
        /// 增加一批数据 来源于list中的POJO
        /// </summary>
        public void Add(List<Model.TRANER> l)
        {
            // Rows are inserted one by one and their returned keys are not checked; an empty list
            // inserts nothing.
            foreach (Model.TRANER model in l)
            {
                dal.Add(model);       
            }
            // Unlike the single Add, this clears the caches whenever caching is on, even if the
            // list was empty.
            if (Caches.EnableCache)//如果启用了缓存则移除下层所有相关数据
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
        }

        #endregion

        #region Update Data

        /// <summary>
        ///  根据主键，更新一条数据
        /// </summary>
        public bool Update(Model.TRANER model)
        {
            // A false result from the DAL leaves every cache entry untouched.
            bool result = dal.Update(model);
            if (Caches.EnableCache && result)//如果启用了缓存则移除相关数据
            {
                // Clears the Model entry for this TRANER_CODE and then the list and count caches;
                // the Exists and max caches are not cleared on update.
                RemoveModelCache(model.TRANER_CODE);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }


        /// <summary>
        ///  根据主键，更新一批数据
        /// </summary>
        public void Update(List<Model.TRANER> l)
        {
            foreach (Model.TRANER model in l)
            {
                // Only rows whose update reports success lose their Model entry.
                bool result = dal.Update(model);
                if (Caches.EnableCache && result)//如果启用了缓存则移除相关数据
                {
                    RemoveModelCache(model.TRANER_CODE);
                }
            }
            // The list and count caches are cleared once after the loop rather than once per row,
            // and this happens even if no row was updated.
            if (Caches.EnableCache)//如果启用了缓存则移除相关数据
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }

        #endregion

        #region DeleteData
        /// <summary>
        ///  删除一条数据
        /// </summary>
        public bool Delete(string TRANER_CODE)
        {
            // A delete clears the widest set of entries: the record's Exists and Model entries
            // plus the list, max and count caches.
            bool result = dal.Delete(TRANER_CODE);
            if (Caches.EnableCache && result)//如果启用了缓存则移除相关数据
            {
                RemoveExistsCache(TRANER_CODE);
                RemoveModelCache(TRANER_CODE);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
        }


        /// <summary>
        /// 删除一批数据
        /// </summary>
        public void Delete(List<string> l)
        {
            // Each code is deleted separately. Per-record entries are cleared only on success, and
            // the shared caches are cleared once afterwards.
            foreach (string TRANER_CODE in l)
            {
                bool result = dal.Delete(TRANER_CODE);
                if (Caches.EnableCache && result)//如果启用了缓存则移除相关数据
                {
                    RemoveExistsCache(TRANER_CODE);
                    RemoveModelCache(TRANER_CODE);
                }
            }
            if (Caches.EnableCache)//如果启用了缓存则移除相关数据
            {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }
        #endregion

        #region GetCacheData

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string TRANER_CODE)
        {
            // With caching off, every call goes to the DAL.
            if (!Caches.EnableCache)
                return dal.Exists(TRANER_CODE);
            else
            {
                // For example, code "A01" gives basicKey + "Exists_A01". TRANER_CODE must not be
                // null here, because ToString is called on it.
                string key = basicKey + "Exists_" + TRANER_CODE.ToString();
                // The cache indexer returns null for an absent key, so a cached false still counts
                // as a hit and is unboxed below.
                if (HttpRuntime.Cache[key] != null)
                    return (bool)HttpRuntime.Cache[key];
                else
                {
                    bool existsObject = dal.Exists(TRANER_CODE);
                                    
                    return existsObject;
                }
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.TRANER GetModel(string TRANER_CODE)
        {
            if (!Caches.EnableCache)
                return dal.GetModel(TRANER_CODE);
            else
            {
                // Model entries use basicKey + "Model_" + code, a separate namespace from the
                // Exists keys for the same code.
                string key = basicKey + "Model_" + TRANER_CODE.ToString();
                if (HttpRuntime.Cache[key] != null)
                    return (Model.TRANER)HttpRuntime.Cache[key];
                else
                {
                    Model.TRANER model = dal.GetModel(TRANER_CODE);
                                    
                    return model;
                }
            }
        }

        /// <summary>
        /// 获得所有数据列表
        /// </summary>
        public List<Model.TRANER> GetAllList()
        {
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.TRANER>;
            else
            {
                // One fixed key holds the whole table, so any write that clears the list caches
                // forces the next call to reload it.
                string key = basicKey + "List_All";
                if (HttpRuntime.Cache[key] != null)
                    return (List<Model.TRANER>)HttpRuntime.Cache[key];
                else
                {
                    List<Model.TRANER> list = dal.GetList() as List<Model.TRANER>;

                    // The entry gets neither absolute nor sliding expiry. It can therefore leave
                    // the cache only through its dependency, an explicit removal, or eviction
                    // under memory pressure.
                    AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetTRANERCacheDependency();
                    Caches.TryAddCache(key, list, aggregateCacheDependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
                                    
                    return list;
                }
            }
        }

        /// <summary>
        /// Gets a data list by cache.只看需要显示的医生
        /// </summary> 
        public List<Model.TRANER> GetAllList(bool youxiao)
        {
            if (!Caches.EnableCache)
                return dal.GetList(youxiao) as List<Model.TRANER>;
            else
            {
                // The flag is part of the key, so the true and false lists are cached separately,
                // e.g. basicKey + "List_All_YX_True".
                string key = basicKey + "List_All_YX_" + youxiao.ToString();
                if (HttpRuntime.Cache[key] != null)
                    return (List<Model.TRANER>)HttpRuntime.Cache[key];
                else
                {
                    List<Model.TRANER> list = dal.GetList(youxiao) as List<Model.TRANER>;

                    AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetTRANERCacheDependency();
                    Caches.TryAddCache(key, list, aggregateCacheDependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
                                    
                    return list;
                }
            }
        }

        /// <summary>
        /// 获取分页数据列表
        /// </summary>
        public List<Model.TRANER> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.TRANER>;
            else
            {
                // Every paging argument is in the key. For example, fldSort "NAME", sort true, an
                // empty condition, pageSize 20 and pageIndex 2 give basicKey +
                // "List_NAME_True__20_2".
                string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
                if (HttpRuntime.Cache[key] != null)
                {
                    // A hit holds a PageData wrapper, and the out totals come from it so they
                    // match the cached page.
                    PageData pageData = (PageData)HttpRuntime.Cache[key];
                    pageCount = pageData.PageCount;
                    count = pageData.Count;
                    return (List<Model.TRANER>)pageData.Data;
                }
                else
                {
                    // On a miss, the DAL sets pageCount and count directly through the out
                    // parameters.
                    List<Model.TRANER> list = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.TRANER>;
                                    
                    return list;
                }
            }
        }
        #endregion
        #endregion  BasicMethod
    }
}
