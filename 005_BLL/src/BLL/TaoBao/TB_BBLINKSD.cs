/*
 * Business layer for TB_BBLINKSD records that wraps a factory-made DAL object with read caching in
 * HttpRuntime.Cache. Every read first checks Caches.EnableCache. When caching is on, a read looks
 * up a key built from basicKey plus its arguments and falls back to the DAL on a miss. It then
 * stores the result with a dependency from DependencyFacade. Writes go to the DAL first, and then,
 * if caching is on, they call the inherited Remove methods so that cached counts, maxima, lists,
 * single models and existence flags are dropped. Which groups each write clears depends on what
 * that write can change.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using Model.TaoBao;
using Model;
using IDAL.TaoBao;
using BLL;
using DALFactory;
using System.Web.Caching;
using CacheDependencyFactory;

namespace BLL.TaoBao
{
    #region TB_BBLINKSD
    /// <summary>
    /// TB_BBLINKSD
    /// </summary>
    public class TB_BBLINKSD : RemoveCaches
    {
        #region 构造
        private readonly ITB_BBLINKSD dal = DALFactory.DataAccess.CreateTaoBaoTB_BBLINKSD();
        /// <summary>
        /// Passes RemoveCaches this table's prefix string. Every cache key in this class starts
        /// with the inherited basicKey.
        /// </summary>
        public TB_BBLINKSD() : base("TaoBao_TB_BBLINKSD_") { }
        #endregion

        #region 增加
        /// <summary>
        /// 增加一条数据,自动删除缓存
        /// </summary>
        public int Add(Model.TaoBao.TB_BBLINKSD model)
        {
            int result = dal.Add(model);
            // A return of 0 counts as nothing inserted and leaves the cache alone. Any other value
            // clears the count, max and list entries, which a new row can change. Model and Exists
            // entries keyed by id are not touched.
            if (Caches.EnableCache && result != 0)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;
        }
        /// <summary>
        /// 增加一条数据,自动删除缓存
        /// </summary>
        public void Add(List<Model.TaoBao.TB_BBLINKSD> l)
        {
            using (List<Model.TaoBao.TB_BBLINKSD>.Enumerator e = l.GetEnumerator())
                while (e.MoveNext())
                {
                    Model.TaoBao.TB_BBLINKSD d = e.Current;
                    dal.Add(d);
                }
            // Clearing runs once after the loop and does not depend on any Add result, so it also
            // runs for an empty list while caching is on.
            if (Caches.EnableCache)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
        }
        #endregion

        #region 修改
        /// <summary>
        /// 修改数据,自动删除缓存
        /// </summary>
        public bool Update(Model.TaoBao.TB_BBLINKSD model)
        {
            bool result = dal.Update(model);
            // Only a successful update clears entries: the model cached under model.MID, plus the
            // lists and counts. Exists and Max entries are not removed here.
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.MID);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }
        /// <summary>
        /// 修改数据,自动删除缓存
        /// </summary>
        public void Update(List<Model.TaoBao.TB_BBLINKSD> l)
        {
            using (List<Model.TaoBao.TB_BBLINKSD>.Enumerator e = l.GetEnumerator())
                while (e.MoveNext())
                {
                    Model.TaoBao.TB_BBLINKSD d = e.Current;
                    bool result = dal.Update(d);
                    // For each item, only that item's model entry is dropped, and only when its
                    // update succeeded. The shared list and count entries are cleared once after
                    // the loop.
                    if (Caches.EnableCache && result)
                        RemoveModelCache(d.MID);
                }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除一条数据,自动删除缓存
        /// </summary>
        public bool Delete(int MID)
        {
            bool result = dal.Delete(MID);
            // A successful delete clears the Exists and model entries for MID and every shared
            // group, so the next Exists or GetModel for that id goes back to the DAL.
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache(MID);
                RemoveModelCache(MID);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
        }
        /// <summary>
        /// 删除一条数据,自动删除缓存
        /// </summary>
        public void Delete(List<int> l)
        {
            using (List<int>.Enumerator e = l.GetEnumerator())
                while (e.MoveNext())
                {
                    int id = e.Current;
                    bool result = dal.Delete(id);
                    // Entries are removed per deleted id. A failed delete leaves that id's Exists
                    // and model entries in the cache.
                    if (Caches.EnableCache && result)
                    {
                        RemoveExistsCache(id);
                        RemoveModelCache(id);
                    }
                }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }
        #endregion

        #region 是否存在该记录
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int MID)
        {
            if (!Caches.EnableCache) return dal.Exists(MID);
            string cacheKey = basicKey + "Exists_" + MID;
            // The hit test only compares to null, so a stored false still counts as a hit, because
            // a boxed bool is never null.
            if (HttpRuntime.Cache[cacheKey] != null) return (bool)HttpRuntime.Cache[cacheKey];
            bool result = dal.Exists(MID);
            AggregateCacheDependency depends = DependencyFacade.GetTaoBaoTB_BBLINKSDCacheDependency();
            // The entry lasts until the dependency fires or until 20 minutes pass without a read.
            // Each access restarts the sliding window.
            Caches.TryAddCache(cacheKey, result, depends, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);

            return result;
        }
        #endregion

        #region 得到一个对象实体
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.TaoBao.TB_BBLINKSD GetModel(int MID)
        {
            if (!Caches.EnableCache) return dal.GetModel(MID);
            string cacheKey = basicKey + "Model_" + MID;
            // A null model never counts as a hit, so an MID with no row is sent to the DAL on
            // every call.
            if (HttpRuntime.Cache[cacheKey] != null) return (Model.TaoBao.TB_BBLINKSD)HttpRuntime.Cache[cacheKey];
            Model.TaoBao.TB_BBLINKSD result = dal.GetModel(MID);
            AggregateCacheDependency depends = DependencyFacade.GetTaoBaoTB_BBLINKSDCacheDependency();
            Caches.TryAddCache(cacheKey, result, depends, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);

            return result;
        }
        #endregion

        #region 得到所有对象实体列表
        /// <summary>
        /// 得到所有对象实体列表
        /// </summary>
        public List<Model.TaoBao.TB_BBLINKSD> GetAllList()
        {
            if (!Caches.EnableCache) return (object)dal.GetList() as List<Model.TaoBao.TB_BBLINKSD>;
            string cacheKey = basicKey + "List_All";
            if (HttpRuntime.Cache[cacheKey] != null) return (List<Model.TaoBao.TB_BBLINKSD>)HttpRuntime.Cache[cacheKey];
            List<Model.TaoBao.TB_BBLINKSD> result = (object)dal.GetList() as List<Model.TaoBao.TB_BBLINKSD>;
            AggregateCacheDependency depends = DependencyFacade.GetTaoBaoTB_BBLINKSDCacheDependency();
            // There is no sliding or absolute expiry, so this entry leaves the cache only through
            // the dependency, a removal by key, or eviction.
            Caches.TryAddCache(cacheKey, result, depends, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);

            return result;
        }

        #endregion

        #region 得到对象实体列表
        /// <summary>
        /// 得到对象实体列表
        /// </summary>
        public List<Model.TaoBao.TB_BBLINKSD> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache) return (object)dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.TaoBao.TB_BBLINKSD>;
            // Example: fldSort "MID", sort true, strCondition "MID>5", pageSize 20 and pageIndex 2
            // give basicKey + "List_MID_True_MID>5_20_2". Each distinct set of arguments gets its
            // own entry.
            string cacheKey = basicKey + "List_" + fldSort + "_" + sort + "_" + strCondition + "_" + pageSize + "_" + pageIndex;
            if (HttpRuntime.Cache[cacheKey] != null)
            {
                // The cached PageData carries both totals, so a hit fills the out parameters
                // without calling the DAL.
                PageData pageData = (PageData)HttpRuntime.Cache[cacheKey];
                pageCount = pageData.PageCount;
                count = pageData.Count;
                return (List<Model.TaoBao.TB_BBLINKSD>)pageData.Data;
            }
            List<Model.TaoBao.TB_BBLINKSD> result = (object)dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.TaoBao.TB_BBLINKSD>;
            // PageData takes count before pageCount, and the hit path above reads them back under
            // those same names.
            PageData newData = new PageData(result, count, pageCount);
            AggregateCacheDependency depends = DependencyFacade.GetTaoBaoTB_BBLINKSDCacheDependency();
            // Pages up to 3 (for example 1, 2 and 3) are stored at High priority, so memory
            // pressure evicts them later. From page 4 onward, pages use Normal priority.
            if (pageIndex <= 3)
                Caches.TryAddCache(cacheKey, newData, depends, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.High, null);
            else
                Caches.TryAddCache(cacheKey, newData, depends, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);

            return result;
        }
        #endregion
    }
    #endregion
}
