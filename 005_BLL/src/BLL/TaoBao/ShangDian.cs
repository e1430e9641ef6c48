/*
 * Adds optional HttpRuntime caching around the TB_SHANGDIAN data-access interface, keyed by
 * integer MID. When Caches.EnableCache is off, reads go straight to the data layer. Otherwise they
 * look up a key built from basicKey, and on a miss they query the data layer and store the result
 * under the dependency from the cache-dependency factory. Writes reach the data layer first and
 * then, only if caching is on, call the RemoveCaches helpers for the entry kinds the change can
 * affect. Paged results are stored as PageData so a hit can restore their totals.
 */
using System;
using System.Collections.Generic;
using IDAL.TaoBao;
using Model.TaoBao;

namespace BLL.TaoBao
{
    public class TB_SHANGDIAN : RemoveCaches
    {
        /// <summary>
        /// The factory chooses the concrete data class, so this class depends only on the
        /// interface.
        /// </summary>
        private readonly IDAL.TaoBao.ITB_SHANGDIAN dal = DALFactory.DataAccess.CreateTaoBaoTB_SHANGDIAN();
        /// <summary>
        /// Hands the key prefix to the base class, and every cache key below starts with basicKey.
        /// </summary>
        public TB_SHANGDIAN()
            : base("TaoBao_TB_SHANGDIAN_")
        {

        }

        #region  成员方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.TaoBao.TB_SHANGDIAN model)
        {
            // A result of 0 skips invalidation. Any other value calls the count, max and list
            // helpers. Model and exists entries are left, since no existing row changed.
            int result = dal.Add(model);
            if (Caches.EnableCache && result != 0)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;
        }

        /// <summary>
        /// 增加一批数据
        /// </summary>
        public void Add(List<Model.TaoBao.TB_SHANGDIAN> l)
        {
            // Per-item results are ignored. The helpers run once after the loop, even for an empty
            // list or when every add returned 0.
            foreach (Model.TaoBao.TB_SHANGDIAN model in l)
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
        public bool Update(Model.TaoBao.TB_SHANGDIAN model)
        {
            // On success the model entry for model.MID goes, along with the list and count
            // entries. The max and exists helpers are not called on update.
            bool result = dal.Update(model);
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.MID);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }

        /// <summary>
        /// 更新一批数据
        /// </summary>
        public void Update(List<Model.TaoBao.TB_SHANGDIAN> l)
        {
            foreach (Model.TaoBao.TB_SHANGDIAN model in l)
            {
                // Only the MIDs whose update succeeded lose their model entry. List and count
                // entries are cleared once after the loop, regardless of results.
                bool result = dal.Update(model);
                if (Caches.EnableCache && result)
                    RemoveModelCache(model.MID);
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
        public bool Delete(int MID)
        {
            // A successful delete calls every helper: exists and model for this MID, plus list,
            // max and count.
            bool result = dal.Delete(MID);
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

        public void Delete(List<int> l)
        {
            foreach (int id in l)
            {
                // Per-MID entries are cleared only for ids whose delete succeeded. The shared
                // entries are cleared once at the end.
                bool result = dal.Delete(id);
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

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int MID)
        {
            if (!Caches.EnableCache) return dal.Exists(MID);

            // Example: MID 42 gives basicKey + "Exists_42". A cached false is a boxed bool and not
            // null, so it is treated as a hit.
            string cachekey = basicKey + "Exists_" + MID.ToString();
            object obj = System.Web.HttpRuntime.Cache[cachekey];
            if (obj == null)
            {
                bool result = dal.Exists(MID);
                System.Web.Caching.AggregateCacheDependency Dependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_SHANGDIANCacheDependency();
                // With a 20-minute sliding expiration, the entry drops after 20 minutes without a
                // read, or sooner if the dependency changes.
                Caches.TryAddCache(cachekey, result, Dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
                return result;
            }
            else
                return (bool)obj;
        }
        
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.TaoBao.TB_SHANGDIAN GetModel(int MID)
        {
            if (!Caches.EnableCache) return dal.GetModel(MID);

            string cachekey = basicKey + "Model_" + MID.ToString();
            object obj = System.Web.HttpRuntime.Cache[cachekey];
            if (obj == null)
            {
                // A miss caches the model with the same dependency and 20-minute sliding
                // expiration as Exists.
                Model.TaoBao.TB_SHANGDIAN result = dal.GetModel(MID);
                System.Web.Caching.AggregateCacheDependency Dependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_SHANGDIANCacheDependency();
                Caches.TryAddCache(cachekey, result, Dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
                return result;
            }
            else
                return (Model.TaoBao.TB_SHANGDIAN)obj;
        }

        /// <summary>
        /// 获得所有记录列表
        /// </summary>
        public List<Model.TaoBao.TB_SHANGDIAN> GetAllList()
        {
            // Using `as` yields null if the data layer returns anything but a
            // List<Model.TaoBao.TB_SHANGDIAN>.
            if (!Caches.EnableCache) return dal.GetList() as List<Model.TaoBao.TB_SHANGDIAN>;

            string cachekey = basicKey + "List_All";
            object obj = System.Web.HttpRuntime.Cache[cachekey];
            if (obj == null)
            {
                List<Model.TaoBao.TB_SHANGDIAN> result = dal.GetList() as List<Model.TaoBao.TB_SHANGDIAN>;
                System.Web.Caching.AggregateCacheDependency Dependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_SHANGDIANCacheDependency();
                // The full list has no expiration, so it stays until the dependency changes or the
                // cache evicts it.
                Caches.TryAddCache(cachekey, result, Dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
                return result;
            }
            else
                return (List<Model.TaoBao.TB_SHANGDIAN>)obj;
        }

        public List<Model.TaoBao.TB_SHANGDIAN> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache) return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.TaoBao.TB_SHANGDIAN>;

            // All paging arguments are part of the key. For example, fldSort "MID", sort false, an
            // empty condition, pageSize 10 and pageIndex 4 give basicKey + "List_MID_False__10_4".
            string cachekey = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            object _cache = System.Web.HttpRuntime.Cache[cachekey];
            if (_cache != null)
            {
                // The PageData restores pageCount and count, so a hit needs no query at all.
                Model.PageData pd = (Model.PageData)_cache;
                pageCount = pd.PageCount;
                count = pd.Count;
                return (List<Model.TaoBao.TB_SHANGDIAN>)pd.Data;
            }
            else
            {
                List<Model.TaoBao.TB_SHANGDIAN> l = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.TaoBao.TB_SHANGDIAN>;
                // The totals are stored with the rows so that later hits can fill both out
                // parameters.
                Model.PageData pd = new Model.PageData(l, count, pageCount);
                System.Web.Caching.AggregateCacheDependency Dependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_SHANGDIANCacheDependency();
                // Pages with pageIndex 3 or lower get High priority, so under memory pressure they
                // are kept longer than Normal ones. For example, pageIndex 3 is High and pageIndex
                // 4 is Normal.
                if (pageIndex <= 3)
                    Caches.TryAddCache(cachekey, pd, Dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
                else
                    Caches.TryAddCache(cachekey, pd, Dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
                // Returns the freshly fetched list rather than the stored PageData.
                return l;
            }
        }
        #endregion
    }
}
