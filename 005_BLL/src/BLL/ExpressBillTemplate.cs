/*
 * Provides create, update, delete, existence, single-record and list access to express bill
 * templates. Each call goes to the data-access object from DALFactory, and when Caches.EnableCache
 * is set, results are kept in the ASP.NET HttpRuntime cache. A read builds a key from the
 * inherited basicKey, an operation tag and its arguments. On a miss it asks the data layer and
 * stores the result with the dependency from DependencyFacade. A write calls the data layer first
 * and only then clears the cache groups it can make stale, using the inherited Remove*Cache
 * helpers. The two extension methods create the SQL Server data class directly and do not touch
 * the cache.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Model;
namespace BLL
{
    public class ExpressBillTemplate : RemoveCaches
    {
        #region BasicMethod
        /// <summary>
        /// Data-access object chosen by the factory; each instance of this class creates its own.
        /// </summary>
        private readonly IDAL.IExpressBillTemplate dal = DALFactory.DataAccess.CreateExpressBillTemplate();
        /// <summary>
        /// The prefix handed to the base class is the one the Remove*Cache helpers work with; keys
        /// below start with the inherited basicKey.
        /// </summary>
        public ExpressBillTemplate()
            : base("ExpressBillTemplate_")
        { }

        public int Add(Model.ExpressBillTemplate model)
        {
            int result = dal.Add(model);
            // A result of 0 is taken as a failed insert, so the caches are kept. Any other value
            // clears the count, max and list entries, because a new row changes all three.
            if (Caches.EnableCache && result != 0)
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
        public void Add(List<Model.ExpressBillTemplate> l)
        {
            foreach (Model.ExpressBillTemplate model in l)
            {
                dal.Add(model);
            }

            // The caches are cleared once after the loop whatever each insert returned, and even
            // for an empty list.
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
        public bool Update(Model.ExpressBillTemplate model)
        {
            bool result = dal.Update(model);
            // Only the changed record's Model entry and the list and count entries are cleared
            // here; Exists and Max entries are left alone. Nothing is cleared when the data layer
            // reports that no update happened.
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.Template_ID);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }

        /// <summary>
        /// 更新多条
        /// </summary>
        public void Update(List<Model.ExpressBillTemplate> l)
        {
            foreach (Model.ExpressBillTemplate model in l)
            {
                bool result = dal.Update(model);
                // Model entries are cleared only for rows the data layer reports as updated. The
                // shared list and count entries are cleared once, after the loop.
                if (Caches.EnableCache && result) RemoveModelCache(model.Template_ID);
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
        public bool Delete(int Template_ID)
        {
            bool result = dal.Delete(Template_ID);
            // A successful delete can change every cached view, so all five groups are cleared:
            // Exists and Model for this ID, plus list, max and count.
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache(Template_ID);
                RemoveModelCache(Template_ID);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
        }

        /// <summary>
        /// 删除多条数据
        /// </summary>
        public void Delete(List<int> l)
        {
            foreach (int Template_ID in l)
            {
                bool result = dal.Delete(Template_ID);
                // Per-ID entries are cleared only for IDs that were actually deleted. The shared
                // groups are cleared once, after the loop, even if nothing was deleted.
                if (Caches.EnableCache && result)
                {
                    RemoveExistsCache(Template_ID);
                    RemoveModelCache(Template_ID);
                }
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }

        public bool Exists(int Template_ID)
        {
            // With caching off, every call goes straight to the data layer.
            if (!Caches.EnableCache) return dal.Exists(Template_ID);

            string cacheKey = basicKey + "Exists_" + Template_ID.ToString();
            // The cached value is a boxed bool, so a stored false is also non-null and counts as a
            // hit. For example, Template_ID 7 uses the key basicKey + "Exists_7".
            if (System.Web.HttpRuntime.Cache[cacheKey] != null) return (bool)System.Web.HttpRuntime.Cache[cacheKey];

            bool value = dal.Exists(Template_ID);
            System.Web.Caching.AggregateCacheDependency cd = CacheDependencyFactory.DependencyFacade.GetExpressBillTemplateCacheDependency();
            // Exists and Model entries expire after 20 minutes without access, on top of the table
            // dependency. The list entries below have no expiry and rely only on the dependency
            // and explicit removal.
            Caches.TryAddCache(cacheKey, value, cd, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20),
                System.Web.Caching.CacheItemPriority.Normal, null);

            return value;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.ExpressBillTemplate GetModel(int Template_ID)
        {
            if (!Caches.EnableCache) return dal.GetModel(Template_ID);

            string cacheKey = basicKey + "Model_" + Template_ID.ToString();
            if (System.Web.HttpRuntime.Cache[cacheKey] != null) return (Model.ExpressBillTemplate)System.Web.HttpRuntime.Cache[cacheKey];

            Model.ExpressBillTemplate value = dal.GetModel(Template_ID);
            System.Web.Caching.AggregateCacheDependency cd = CacheDependencyFactory.DependencyFacade.GetExpressBillTemplateCacheDependency();
            Caches.TryAddCache(cacheKey, value, cd, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20)
                , System.Web.Caching.CacheItemPriority.Normal, null);

            return value;
        }

        /// <summary>
        /// 获得全部数据列表
        /// </summary>
        public List<Model.ExpressBillTemplate> GetAllList()
        {
            if (!Caches.EnableCache) return dal.GetList() as List<Model.ExpressBillTemplate>;

            // There is a single key for the whole list, which RemoveListCache is expected to clear
            // after writes.
            string CacheKey = basicKey + "List_All";

            if (System.Web.HttpRuntime.Cache[CacheKey] != null) return (List<Model.ExpressBillTemplate>)System.Web.HttpRuntime.Cache[CacheKey];

            List<Model.ExpressBillTemplate> resultlist = dal.GetList() as List<Model.ExpressBillTemplate>;

            System.Web.Caching.AggregateCacheDependency cd = CacheDependencyFactory.DependencyFacade.GetExpressBillTemplateCacheDependency();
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
        public List<Model.ExpressBillTemplate> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition,
            out int pageCount, out int count)
        {
            if (!Caches.EnableCache) return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.ExpressBillTemplate>;

            // Every query argument goes into the key, so each distinct query is cached on its own.
            // For example, fldSort "Template_ID", sort true, an empty condition, pageSize 20 and
            // pageIndex 0 give basicKey + "List_Template_ID_True__20_0".
            string CacheKey = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();

            if (System.Web.HttpRuntime.Cache[CacheKey] != null)
            {
                // A page is stored as PageData so that a hit can restore both out counts without
                // querying.
                Model.PageData m = (Model.PageData)System.Web.HttpRuntime.Cache[CacheKey];
                pageCount = m.PageCount;
                count = m.Count;

                return (List<Model.ExpressBillTemplate>)m.Data;
            }

            List<Model.ExpressBillTemplate> resultlist = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.ExpressBillTemplate>;
            Model.PageData mdata = new Model.PageData(resultlist, count, pageCount);

            System.Web.Caching.AggregateCacheDependency cd = CacheDependencyFactory.DependencyFacade.GetExpressBillTemplateCacheDependency();

            // Indexes up to 3 (the first four pages, counting from 0) are stored at High priority,
            // so memory pressure evicts them later than the Normal-priority pages beyond.
            if (pageIndex <= 3) Caches.TryAddCache(CacheKey, mdata, cd, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration,
                System.Web.Caching.CacheItemPriority.High, null);
            else Caches.TryAddCache(CacheKey, mdata, cd, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration,
                System.Web.Caching.CacheItemPriority.Normal, null);

            return resultlist;
        }
        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 根据电商编号获取对应的单据模板信息
        /// </summary>
        /// <param name="tranerId">电商编号</param>
        /// <returns>单据模板对象集合</returns>
        public DataSet GetByTranerId(string tranerId)
        {
            // Bypasses both the factory-chosen data object and the cache, so each call queries the
            // SQL Server data class.
            return new SQLServerDAL.ExpressBillTemplate().GetByTranerId(tranerId);
        }

        /// <summary>
        /// 获取电商和单据模板的名称和值
        /// </summary>
        public DataSet GetTranerAndExpressBillTemplate()
        {
            // Also not cached: every call creates a new SQL Server data object and queries it.
            return new SQLServerDAL.ExpressBillTemplate().GetTranerAndExpressBillTemplate();
        }
        #endregion  ExtensionMethod
    }
}
