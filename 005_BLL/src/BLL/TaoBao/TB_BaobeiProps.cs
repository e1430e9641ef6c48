/*
 * Business layer for TB_BaobeiProps records keyed by an int MID, using the same cache pattern as
 * the other RemoveCaches subclasses. Reads look in HttpRuntime.Cache under keys prefixed
 * "TaoBao_TB_BaobeiProps_", fall back to the factory-made DAL, and store results with the table
 * dependency from the dependency facade. Writes go to the DAL first. When caching is on and the
 * write succeeds, they clear the affected per-record entries and the shared list, count and max
 * entries.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Web.Caching;

namespace BLL.TaoBao
{
    /// <summary>
    /// 宝贝属性
    /// </summary>
    public class TB_BaobeiProps : RemoveCaches
    {
        private readonly IDAL.TaoBao.ITB_BaobeiProps dal = DALFactory.DataAccess.CreateTaoBaoTB_BaobeiProps();
        public TB_BaobeiProps()
            : base("TaoBao_TB_BaobeiProps_")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.TaoBao.TB_BaobeiProps model)
        {
            int result = dal.Add(model);

            // Zero is treated as a failed insert, and any other value clears counts, max and
            // lists.
            if (Caches.EnableCache && result != 0)
            {
                RemoveCountCache();

                RemoveMaxCache();

                RemoveListCache();
            }

            return result;
        }

        public void Add(List<Model.TaoBao.TB_BaobeiProps> l)
        {
            foreach (Model.TaoBao.TB_BaobeiProps o in l)
                dal.Add(o);
            // Cleared once after all the inserts, whatever each one returned.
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
        public bool Update(Model.TaoBao.TB_BaobeiProps model)
        {
            bool result = dal.Update(model);

            if (Caches.EnableCache && result)
            {
                // MID names the cached entity; for example, MID 15 is cached as
                // "TaoBao_TB_BaobeiProps_Model_15".
                RemoveModelCache(model.MID);

                RemoveListCache();

                RemoveCountCache();
            }
            return result;
        }

        public void Update(List<Model.TaoBao.TB_BaobeiProps> l)
        {
            foreach (Model.TaoBao.TB_BaobeiProps o in l)
            {
                bool result = dal.Update(o);
                // Per-record entries are dropped only for updates the DAL reports as done, while
                // lists and counts are cleared once afterwards.
                if (Caches.EnableCache && result)
                    RemoveModelCache(o.MID);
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
            bool result = dal.Delete(MID);

            if (Caches.EnableCache && result)
            {
                // Both the Exists and the Model entries for this MID go, so later reads return to
                // the DAL.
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
            foreach (int o in l)
            {
                bool result = dal.Delete(o);
                // Per-key entries are cleared only for successful deletes, while shared entries
                // are cleared once after the loop.
                if (Caches.EnableCache && result)
                {
                    RemoveExistsCache(o);

                    RemoveModelCache(o);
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
            if (!Caches.EnableCache)
                return dal.Exists(MID);

            string cacheKey = basicKey + "Exists_" + MID.ToString();

            // A cached false is non-null once boxed, so negative answers are also served from the
            // cache.
            if (HttpRuntime.Cache[cacheKey] != null)
                return (bool)HttpRuntime.Cache[cacheKey];

            bool result = dal.Exists(MID);

            AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_BaobeiPropsCacheDependency();

            // The 20-minute sliding expiry keeps the entry while it keeps being read, and the
            // dependency can remove it sooner.
            Caches.TryAddCache(cacheKey, result, dependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);

            return result;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.TaoBao.TB_BaobeiProps GetModel(int MID)
        {
            if (!Caches.EnableCache)
                return dal.GetModel(MID);

            string cacheKey = basicKey + "Model_" + MID.ToString();

            // A null model is never a hit, so a missing MID is looked up in the DAL on every call.
            if (HttpRuntime.Cache[cacheKey] != null)
                return (Model.TaoBao.TB_BaobeiProps)HttpRuntime.Cache[cacheKey];

            Model.TaoBao.TB_BaobeiProps model = dal.GetModel(MID);

            AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_BaobeiPropsCacheDependency();

            Caches.TryAddCache(cacheKey, model, dependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);

            return model;
        }

        public List<Model.TaoBao.TB_BaobeiProps> GetAllList()
        {
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.TaoBao.TB_BaobeiProps>;

            // The full list is stored under "List_All". RemoveListCache clears it along with the
            // paged lists because they share the "List_" prefix.
            string cacheKey = basicKey + "List_All";

            if (HttpRuntime.Cache[cacheKey] != null)
                return (List<Model.TaoBao.TB_BaobeiProps>)HttpRuntime.Cache[cacheKey];

            List<Model.TaoBao.TB_BaobeiProps> list = dal.GetList() as List<Model.TaoBao.TB_BaobeiProps>;

            AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_BaobeiPropsCacheDependency();

            // There is no sliding expiry, so only the dependency, eviction or a write through this
            // class removes the list.
            Caches.TryAddCache(cacheKey, list, dependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);

            return list;
        }

        /// <summary>
        /// 获得查询分页数据
        /// </summary>
        public List<Model.TaoBao.TB_BaobeiProps> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.TaoBao.TB_BaobeiProps>;

            // For example, fldSort "MID", sort false, condition "MID>0", size 10 and page 4 give
            // "TaoBao_TB_BaobeiProps_List_MID_False_MID>0_10_4".
            string cacheKey = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();

            if (HttpRuntime.Cache[cacheKey] != null)
            {
                // Restores both totals from PageData, so the out values match those of the first
                // query.
                Model.PageData cacheData = (Model.PageData)HttpRuntime.Cache[cacheKey];

                pageCount = cacheData.PageCount;
                count = cacheData.Count;

                return (List<Model.TaoBao.TB_BaobeiProps>)cacheData.Data;
            }

            List<Model.TaoBao.TB_BaobeiProps> list = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.TaoBao.TB_BaobeiProps>;

            Model.PageData data = new Model.PageData(list, count, pageCount);

            AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_BaobeiPropsCacheDependency();

            // In the example above, page 4 is stored at Normal priority. Pages with index 3 or
            // lower get High priority, so they outlast later pages under memory pressure.
            if (pageIndex <= 3)
                Caches.TryAddCache(cacheKey, data, dependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.High, null);
            else
                Caches.TryAddCache(cacheKey, data, dependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);

            return list;
        }
    }
}
