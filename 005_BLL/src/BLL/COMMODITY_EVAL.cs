/*
 * Business layer for product comment rows. Each call goes to a data-access object made by the
 * factory. While Caches.EnableCache is on, reads are served from HttpRuntime.Cache and writes run
 * the base class's Remove...Cache helpers after the database call returns. Exists, GetModel,
 * GetAllList and the paged GetList look up a key starting with basicKey; on a miss they query the
 * data layer and store the result with the aggregate dependency from the dependency facade. The
 * extension methods at the end pass straight through with no caching.
 */
using System;
using System.Collections.Generic;
using System.Web.Caching;
using Model;
using System.Data;
using System.Web;

namespace BLL
{
    /// <summary>
    /// 商品评论
    /// </summary>
    public class COMMODITY_EVAL : RemoveCaches
    {

        /// <summary>
        /// Obtained once per instance from DALFactory, so the factory chooses the concrete data
        /// layer; only GetHotComment goes around it.
        /// </summary>
        private readonly IDAL.ICOMMODITY_EVAL dal = DALFactory.DataAccess.CreateCOMMODITY_EVAL();
        #region  构造方法
        /// <summary>
        /// Hands the key prefix to RemoveCaches; the keys built below start with the inherited
        /// basicKey, and the removal helpers belong to that base class.
        /// </summary>
        public COMMODITY_EVAL() : base("COMMODITY_EVAL_") { }
        #endregion

        #region  方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.COMMODITY_EVAL model)
        {
            // The data layer's int result decides invalidation: zero skips all cache clearing and
            // is returned to the caller unchanged.
            int reruslt = dal.Add(model);
            if (Caches.EnableCache && reruslt != 0)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return reruslt;
        }
        /// <summary>
        /// 增加一批数据
        /// </summary>
        public void Add(System.Collections.Generic.List<Model.COMMODITY_EVAL> l)
        {
            // Per-row results are ignored, and a null list makes foreach throw. Clearing runs once
            // after the loop whenever caching is on, even for an empty list or when no insert
            // succeeded.
            foreach (Model.COMMODITY_EVAL model in l) dal.Add(model);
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
        public bool Update(Model.COMMODITY_EVAL model)
        {
            // Only a true result clears anything: the model entry for this CE_ID plus the list and
            // count entries. Max and exists entries are left as they are on update.
            bool reruslt = dal.Update(model);
            if (Caches.EnableCache && reruslt)
            {
                RemoveModelCache(model.CE_ID);
                RemoveListCache();
                RemoveCountCache();
            }
            return reruslt;
        }
        /// <summary>
        /// 更新一批数据
        /// </summary>
        public void Update(System.Collections.Generic.List<Model.COMMODITY_EVAL> l)
        {
            foreach (Model.COMMODITY_EVAL model in l)
            {
                // A model's own entry is removed only if its update succeeded, while list and
                // count are cleared once after the loop whatever the outcomes were.
                bool reruslt = dal.Update(model);
                if (Caches.EnableCache && reruslt) RemoveModelCache(model.CE_ID);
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
        public bool Delete(int CE_ID)
        {
            // A successful delete clears every category this class touches: the exists and model
            // entries for the id, then list, max and count.
            bool reruslt = dal.Delete(CE_ID);
            if (Caches.EnableCache && reruslt)
            {
                RemoveExistsCache(CE_ID);
                RemoveModelCache(CE_ID);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return reruslt;
        }
        /// <summary>
        /// 删除一批数据
        /// </summary>
        public void Delete(System.Collections.Generic.List<int> l)
        {
            // Ids are deleted one at a time. Only ids whose delete succeeded lose their exists and
            // model entries, and the shared list, max and count entries are cleared once at the
            // end.
            foreach (int CE_ID in l)
            {
                bool reruslt = dal.Delete(CE_ID);
                if (Caches.EnableCache && reruslt)
                {
                    RemoveExistsCache(CE_ID);
                    RemoveModelCache(CE_ID);
                }
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int CE_ID)
        {
            // With caching off, every call goes to the data layer and the cache is neither read
            // nor written.
            if (!Caches.EnableCache) return dal.Exists(CE_ID);

            // Example: CE_ID 42 gives the key basicKey + "Exists_42".
            string key = basicKey + "Exists_" + CE_ID.ToString();
            // A cached false is a boxed value, not null, so negative answers are also served from
            // the cache.
            if (System.Web.HttpRuntime.Cache[key] != null) return (bool)System.Web.HttpRuntime.Cache[key];

            bool reruslt = dal.Exists(CE_ID);
            System.Web.Caching.AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetCOMMODITY_EVALCacheDependency();
            // Stored with a 20-minute sliding window at Normal priority, so each hit restarts the
            // window. A change reported by the aggregate dependency also drops the entry.
            Caches.TryAddCache(key, reruslt, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
            return reruslt;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.COMMODITY_EVAL GetModel(int CE_ID)
        {
            if (!Caches.EnableCache) return dal.GetModel(CE_ID);

            string key = basicKey + "Model_" + CE_ID.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null) return (Model.COMMODITY_EVAL)System.Web.HttpRuntime.Cache[key];

            // On a miss, the data layer's model is cached with the same 20-minute sliding window
            // that Exists uses.
            Model.COMMODITY_EVAL reruslt = dal.GetModel(CE_ID);
            System.Web.Caching.AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetCOMMODITY_EVALCacheDependency();
            Caches.TryAddCache(key, reruslt, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
            return reruslt;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public System.Collections.Generic.List<Model.COMMODITY_EVAL> GetAllList()
        {
            // The as cast gives null when the data layer returns a collection type other than
            // List<Model.COMMODITY_EVAL>.
            if (!Caches.EnableCache) return dal.GetList() as System.Collections.Generic.List<Model.COMMODITY_EVAL>;

            string key = basicKey + "List_All";
            if (System.Web.HttpRuntime.Cache[key] != null) return (System.Collections.Generic.List<Model.COMMODITY_EVAL>)System.Web.HttpRuntime.Cache[key];

            System.Collections.Generic.List<Model.COMMODITY_EVAL> reruslt = dal.GetList() as System.Collections.Generic.List<Model.COMMODITY_EVAL>;
            System.Web.Caching.AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetCOMMODITY_EVALCacheDependency();
            // The full list has neither absolute nor sliding expiry, so on the cache side only the
            // dependency or cache scavenging removes it.
            Caches.TryAddCache(key, reruslt, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            return reruslt;
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public System.Collections.Generic.List<Model.COMMODITY_EVAL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            // With caching off, the paging call goes straight through and the data layer fills
            // both out counts.
            if (!Caches.EnableCache) return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as System.Collections.Generic.List<Model.COMMODITY_EVAL>;

            // Example: fldSort "CE_ID", sort true, strCondition "", pageSize 10, pageIndex 2 gives
            // basicKey + "List_CE_ID_True__10_2". A null fldSort or condition concatenates as
            // empty, so null and "" share a key.
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                // Pages are cached as PageData so that a hit can restore pageCount and count
                // without a query.
                Model.PageData cacheData = (Model.PageData)System.Web.HttpRuntime.Cache[key];
                pageCount = cacheData.PageCount;
                count = cacheData.Count;
                return (System.Collections.Generic.List<Model.COMMODITY_EVAL>)cacheData.Data;
            }

            System.Collections.Generic.List<Model.COMMODITY_EVAL> reruslt = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as System.Collections.Generic.List<Model.COMMODITY_EVAL>;
            // The PageData constructor takes count before pageCount.
            Model.PageData data = new Model.PageData(reruslt, count, pageCount);
            System.Web.Caching.AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetCOMMODITY_EVALCacheDependency();
            // Pages with index 3 or lower get High priority and later pages Normal, so pageIndex 2
            // outlasts pageIndex 5 under memory pressure. Neither has a time expiry.
            if (pageIndex > 3) Caches.TryAddCache(key, data, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            else Caches.TryAddCache(key, data, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
            return reruslt;
        }
        #endregion  成员方法

        #region ExtensionMethod
        #region 商品评论
        /// <summary>
        ///取得带有商品代码和名称信息的商品评论信息
        /// </summary>
        /// <returns></returns>
        public DataSet GetProductCodeAndNameOfCOMMODITY_EVAL(string tableName)
        {
            // Not cached; the table name goes to the data layer as given.
            return dal.GetProductCodeAndNameOfCOMMODITY_EVAL(tableName);
        }


        /// <summary>
        /// 取得带有用户信息的商品评论
        /// </summary>
        /// <returns></returns>
        public DataSet GetUserOfCOMMODITY_EVAL(string tableName)
        {
            return dal.GetUserOfCOMMODITY_EVAL(tableName);
        }


        /// <summary>
        /// 获取评价统计
        /// </summary>
        /// <param name="startIndex">开始行索引</param>
        /// <param name="pageSize">每页显示数目</param>
        /// <param name="where">查询条件</param>
        /// <param name="recordCount">记录数</param>
        /// <returns></returns>
        public DataSet GetCommentStatistics(int startIndex, int pageSize, string where, out int recordCount)
        {
            // Forwards to the data layer's GetAllCommentStatistics, which sets recordCount.
            return dal.GetAllCommentStatistics(startIndex, pageSize, where, out recordCount);
        }

        /// <summary>
        /// 根据商品ID和评价级别获取所有评论对象
        /// </summary>
        /// <param name="startIndex">开始行</param>
        /// <param name="pageSize">界面数量</param>
        /// <param name="productId">商品id</param>
        /// <param name="level">好中差的级别</param>
        /// <param name="rowCount">返回记录数</param>
        /// <returns></returns>
        public DataSet GetCommentStatisticsByProductIdAndCommentLevel(int startIndex, int pageSize, string productId, string level, out int rowCount)
        {
            return dal.GetCommentStatisticsByProductIdAndCommentLevel(startIndex, pageSize, productId, level, out rowCount);
        }
        ///<summary>
        /// 根据参数取出最近评论的信息
        /// </summary>
        /// <param name="top">参数</param>
        /// <returns></returns>
        public DataSet GetHotComment(string top)
        {
            // Builds a SQL Server data object directly instead of using dal, so this call is tied
            // to that implementation whatever the factory returns.
            return new SQLServerDAL.COMMODITY_EVAL().GetHotComment(top);
        }


        #endregion
        #endregion ExtensionMethod
    }
}
