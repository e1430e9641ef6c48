/*
 * Business-layer access to V_WORTH rows keyed by DM, routed through an IV_WORTH data-access object
 * and, when EnableCache is set, through HttpRuntime.Cache. Writes go to the database first and
 * then remove whichever cached groups they may have made stale. Reads look for a key built from
 * basicKey, a kind tag and the arguments. When the key is absent they ask the data layer and pass
 * the result to Caches.TryAddCache tied to the V_WORTH aggregate dependency.
 */
using System;
using System.Collections.Generic;
using IDAL;
using DALFactory;
using Model;

namespace BLL
{
    /// <summary>
    /// 业务逻辑类V_WORTH 的摘要说明。
    /// </summary>
    public class V_WORTH : RemoveCaches
    {
        /// <summary>
        /// Obtained from the DataAccess factory; the only route to stored data.
        /// </summary>
        private readonly IV_WORTH dal = DataAccess.CreateV_WORTH();

        /// <summary>
        /// Hands RemoveCaches the prefix "V_WORTH_".
        /// </summary>
        public V_WORTH() : base("V_WORTH_") { }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.V_WORTH model)
        {
            // Invalidation happens only for a non-null result from dal.Add; Model and Exists
            // entries are left as they are.
            string result = dal.Add(model);
            if (EnableCache && (result != null))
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
        public void Add(List<Model.V_WORTH> l)
        {
            // Individual add outcomes are discarded; count, max and list entries are cleared once
            // afterwards, also when nothing was in the list.
            List<Model.V_WORTH>.Enumerator enumerator = l.GetEnumerator();

            while (enumerator.MoveNext())
            {
                Model.V_WORTH model = enumerator.Current;
                dal.Add(model);
            }

            if (EnableCache)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }

        }

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.V_WORTH model)
		{
            // A successful update drops the Model entry stored under model.DM and the list and
            // count entries; Max and Exists stay cached.
            bool result = dal.Update(model);
            if (EnableCache && result)
            {
                RemoveModelCache(model.DM);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }

        /// <summary>
        /// 更新一批数据
        /// </summary>
        public void Update(List<Model.V_WORTH> l)
        {
            // A row's Model entry is removed only when its own update succeeds; list and count are
            // dropped once after the loop.
            List<Model.V_WORTH>.Enumerator enumerator = l.GetEnumerator();
            while (enumerator.MoveNext())
            {
                Model.V_WORTH model = enumerator.Current;
                bool result = dal.Update(model);
                if (EnableCache && result)
                    RemoveModelCache(model.DM);
            }

            if (EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }

        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string DM)
        {
            // After a successful delete, this DM's Exists and Model entries and the list, max and
            // count entries are all cleared.
            bool result = dal.Delete(DM);
            if (EnableCache && result)
            {

                RemoveExistsCache(DM);
                RemoveModelCache(DM);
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
            // Per-DM Exists and Model removal follows each successful delete; the three shared
            // groups are cleared once after the loop.
            List<string>.Enumerator enumerator = l.GetEnumerator();
            while (enumerator.MoveNext())
            {
                string DM = enumerator.Current;
                bool result = dal.Delete(DM);
                if (EnableCache && result)
                {
                    RemoveExistsCache(DM);
                    RemoveModelCache(DM);
                }
            }

            if (EnableCache)
            {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }

        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string DM)
        {
            if (!EnableCache) return dal.Exists(DM);
            else
            {
                // DM "B7" maps to basicKey + "Exists_B7"; with caching on, a null DM throws at
                // ToString before any lookup.
                string CacheKey = basicKey + "Exists_" + DM.ToString();
                if (System.Web.HttpRuntime.Cache[CacheKey] != null)
                    return (bool)System.Web.HttpRuntime.Cache[CacheKey];

                bool result = dal.Exists(DM);
                //设置缓存过期策略
                System.Web.Caching.AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetV_WORTHCacheDependency();
                // Stored with no absolute expiry and a 20-minute sliding window: repeated reads
                // keep it alive, 20 idle minutes or a dependency change remove it.
                Caches.TryAddCache(CacheKey, result, aggregateCacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(0, 20, 0), System.Web.Caching.CacheItemPriority.Normal, null);

                return result;
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.V_WORTH GetModel(string DM)
        {
            if (!EnableCache) return dal.GetModel(DM);
            else
            {
                // Uses the "Model_" tag and otherwise matches the Exists lookup.
                string CacheKey = basicKey + "Model_" + DM.ToString();
                if (System.Web.HttpRuntime.Cache[CacheKey] != null)
                    return (Model.V_WORTH)System.Web.HttpRuntime.Cache[CacheKey];

                Model.V_WORTH result = dal.GetModel(DM);
                //设置缓存过期策略
                System.Web.Caching.AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetV_WORTHCacheDependency();
                // Same dependency and 20-minute sliding window as the Exists entry.
                Caches.TryAddCache(CacheKey, result, aggregateCacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(0, 20, 0), System.Web.Caching.CacheItemPriority.Normal, null);

                return result;
            }
        }

        #endregion  BasicMethod
        #region ExtensionMethod

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.V_WORTH> GetAllList()
        {
            if (!EnableCache)
                return dal.GetList() as List<Model.V_WORTH>;
            else
            {

                // The whole table shares one key; an as-cast returns null rather than throwing
                // when dal.GetList() yields another list type.
                string CacheKey = basicKey + "List_All";

                //如果缓存中存在此键为CacheKey的缓存项，则返回此缓存项的值，否则返回null
                if (System.Web.HttpRuntime.Cache[CacheKey] != null)
                    return (List<Model.V_WORTH>)System.Web.HttpRuntime.Cache[CacheKey];

               // 检索指定的键值在缓存中存储的对象(从数据库返回数据)
                List<Model.V_WORTH> result = dal.GetList() as List<Model.V_WORTH>;

                //设置缓存过期策略
                System.Web.Caching.AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetV_WORTHCacheDependency();
                // Stored without time-based expiry, so only the dependency or the cache itself
                // removes it.
                Caches.TryAddCache(CacheKey, result, aggregateCacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);

                return result;
            }
        }

        /// <summary>
        /// 获取分页数据
        /// </summary>
        public List<Model.V_WORTH> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.V_WORTH>;

            // Example: ("DM", false, "", 15, 1) produces basicKey + "List_DM_False__15_1". On a
            // hit the cached PageData supplies both out values and the rows.
            string CacheKey = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (System.Web.HttpRuntime.Cache[CacheKey] != null)
            {
                Model.PageData data = (PageData)System.Web.HttpRuntime.Cache[CacheKey];
                pageCount = data.PageCount;
                count = data.Count;
                return (List<Model.V_WORTH>)data.Data;
            }

            // The out values set by the data layer are bundled with the rows into a PageData so a
            // later hit can return them.
            List<Model.V_WORTH> result = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.V_WORTH>;
            //存储分页格式：对象1+对象2，分页数据+记录数+页数
            Model.PageData pd = new Model.PageData(result, count, pageCount);

            // pageIndex 3 or less is passed High priority and anything higher Normal, so the cache
            // evicts deeper pages sooner under memory pressure; the return value is the list
            // alone.
            System.Web.Caching.AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetV_WORTHCacheDependency();

            //重要数据放前三页
            if (pageIndex <= 3)
                Caches.TryAddCache(CacheKey, pd, aggregateCacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
            else
                Caches.TryAddCache(CacheKey, pd, aggregateCacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);

            return result;
        }
        #endregion ExtensionMethod
    }
}
