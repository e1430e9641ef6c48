/*
 * Business-layer access to USER_FUNCOPERATE records keyed by UFO_UGCODE, through an
 * IUSER_FUNCOPERATE data-access object and, when EnableCache is on, through HttpRuntime.Cache.
 * Writes reach the database first, then clear the inherited cache groups the change can affect.
 * Each read looks up a key made from basicKey, a kind tag and its arguments. On a miss it queries
 * the data layer and hands the result to Caches.TryAddCache with the aggregate dependency from
 * CacheDependencyFactory.DependencyFacade, so an entry can also be dropped when that dependency
 * signals a change.
 */
using System;
using System.Data;
using System.Collections.Generic;
using IDAL;
using DALFactory;
using Model;

namespace BLL
{
    /// <summary>
    /// 业务逻辑类USER_FUNCOPERATE 的摘要说明。
    /// </summary>
    public class USER_FUNCOPERATE : RemoveCaches
    {
        /// <summary>
        /// Built by the DataAccess factory; this is the only path to the database.
        /// </summary>
        private readonly IUSER_FUNCOPERATE dal = DataAccess.CreateUSER_FUNCOPERATE();

         /// <summary>
         /// Gives RemoveCaches the prefix "USER_FUNCOPERATE_".
         /// </summary>
         public USER_FUNCOPERATE() : base("USER_FUNCOPERATE_") { }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.USER_FUNCOPERATE model)
        {

            // Cache groups are cleared only when dal.Add returns a non-null string; Model and
            // Exists entries of other keys are not touched.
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
        public void Add(List<Model.USER_FUNCOPERATE> l)
        {
            // Failures inside the loop go unnoticed here; count, max and list entries are cleared
            // once afterwards, for an empty list as well.
            List<Model.USER_FUNCOPERATE>.Enumerator enumerator = l.GetEnumerator();

            while (enumerator.MoveNext())
            {
                Model.USER_FUNCOPERATE model = enumerator.Current;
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
        /// 修改一条数据
        /// </summary>
        public bool Update(Model.USER_FUNCOPERATE model)
        {
            // The Model entry is removed under model.UFO_UGCODE, so that property must hold the
            // same key GetModel was called with.
            bool result = dal.Update(model);
            if (EnableCache && result)
            {
                RemoveModelCache(model.UFO_UGCODE);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }

        /// <summary>
        /// 更新一批数据
        /// </summary>
        public void Update(List<Model.USER_FUNCOPERATE> l)
        {
            // Model entries are dropped row by row, only after a successful update; list and count
            // are cleared once at the end.
            List<Model.USER_FUNCOPERATE>.Enumerator enumerator = l.GetEnumerator();
            while (enumerator.MoveNext())
            {
                Model.USER_FUNCOPERATE model = enumerator.Current;
                bool result = dal.Update(model);
                if (EnableCache && result)
                    RemoveModelCache(model.UFO_UGCODE);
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
        public bool Delete(string UFO_UGCODE)
        {
            // Success clears this key's Exists and Model entries and the shared list, max and
            // count entries.
            bool result = dal.Delete(UFO_UGCODE);
            if (EnableCache && result)
            {

                RemoveExistsCache(UFO_UGCODE);
                RemoveModelCache(UFO_UGCODE);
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
            // Exists and Model entries go for each key actually deleted; the shared three are
            // cleared once, even for an empty list.
            List<string>.Enumerator enumerator = l.GetEnumerator();
            while (enumerator.MoveNext())
            {
                string UFO_UGCODE = enumerator.Current;
                bool result = dal.Delete(UFO_UGCODE);
                if (EnableCache && result)
                {
                    RemoveExistsCache(UFO_UGCODE);
                    RemoveModelCache(UFO_UGCODE);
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
        public bool Exists(string UFO_UGCODE)
        {
            // Key example: "G01" gives basicKey + "Exists_G01". With caching on, a null key throws
            // at ToString; with it off, the key goes straight to dal.Exists.
            if (!EnableCache)
                return dal.Exists(UFO_UGCODE);

            string CacheKey = basicKey + "Exists_" + UFO_UGCODE.ToString();
            // A cached false is boxed and non-null, so it is served from the cache.
            if (System.Web.HttpRuntime.Cache[CacheKey] != null)
                return (bool)System.Web.HttpRuntime.Cache[CacheKey];


            bool result = dal.Exists(UFO_UGCODE);
            //设置缓存过期策略
            System.Web.Caching.AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetUSER_FUNCOPERATECacheDependency();
            // A miss is stored with no absolute expiry and a 20-minute sliding window. An entry
            // read at least every 20 minutes stays until the dependency changes or the cache drops
            // it; one left unread for 20 minutes lapses.
            Caches.TryAddCache(CacheKey, result, aggregateCacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(0, 20, 0), System.Web.Caching.CacheItemPriority.Normal, null);

            return result;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.USER_FUNCOPERATE GetModel(string UFO_UGCODE)
        {
            if (!EnableCache) return dal.GetModel(UFO_UGCODE);

            // Same pattern as Exists, under the "Model_" tag.
            string CacheKey = basicKey + "Model_" + UFO_UGCODE.ToString();
            if (System.Web.HttpRuntime.Cache[CacheKey] != null)
                return (Model.USER_FUNCOPERATE)System.Web.HttpRuntime.Cache[CacheKey];

            Model.USER_FUNCOPERATE result = dal.GetModel(UFO_UGCODE);
            //设置缓存过期策略
            System.Web.Caching.AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetUSER_FUNCOPERATECacheDependency();
            // Stored with the same dependency and 20-minute sliding window as the Exists answer.
            Caches.TryAddCache(CacheKey, result, aggregateCacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(0, 20, 0), System.Web.Caching.CacheItemPriority.Normal, null);

            return result;
        }

        /// <summary>
        /// 获得记录个数
        /// </summary>
        public int GetCount()
        {
            // The count is read from dal.GetDataSet("count(*)", null, null) as the first cell of
            // the first row of the first table; a result with no table or row throws at that
            // index.
            if (!EnableCache)
            {
                DataSet ds = dal.GetDataSet("count(*)", null, null);
                return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            }

            string CacheKey = basicKey + "Counts_All";
            // A cached 0 is a boxed int, not null, so it still counts as a hit.
            if (System.Web.HttpRuntime.Cache[CacheKey] != null)
                return (int)System.Web.HttpRuntime.Cache[CacheKey];

            DataSet dsx = dal.GetDataSet("count(*)", null, null);
            int result = Convert.ToInt32(dsx.Tables[0].Rows[0][0]);
            //设置缓存过期策略
            System.Web.Caching.AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetUSER_FUNCOPERATECacheDependency();
            // Unlike Exists and GetModel, the count gets neither absolute nor sliding expiry, so
            // it stays until the dependency fires or the entry is removed.
            Caches.TryAddCache(CacheKey, result, aggregateCacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);

            return result;
        }
        #endregion  BasicMethod
        #region ExtensionMethod
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.USER_FUNCOPERATE> GetList(string strWhat, string strWhere, string strOrderby)
        {
            if (!EnableCache)
                return dal.GetList(strWhat, strWhere, strOrderby) as List<Model.USER_FUNCOPERATE>;

            // The three strings are concatenated without separators and a null part adds nothing,
            // so GetAllList's (null, null, null) uses basicKey + "List_".
            string CacheKey = basicKey + "List_" + strWhat + strWhere + strOrderby;
            if (System.Web.HttpRuntime.Cache[CacheKey] != null)
                return (List<Model.USER_FUNCOPERATE>)System.Web.HttpRuntime.Cache[CacheKey];

            List<Model.USER_FUNCOPERATE> result = dal.GetList(strWhat, strWhere, strOrderby) as List<Model.USER_FUNCOPERATE>;
            //设置缓存过期策略
            System.Web.Caching.AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetUSER_FUNCOPERATECacheDependency();
            // Kept with the table dependency and no time-based expiry.
            Caches.TryAddCache(CacheKey, result, aggregateCacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);

            return result;
        }


        /// <summary>
        /// 获取分页数据
        /// </summary>
        public List<Model.USER_FUNCOPERATE> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.USER_FUNCOPERATE>;

            // Key parts are joined by underscores: ("UFO_UGCODE", false, "x=1", 20, 1) gives
            // basicKey + "List_UFO_UGCODE_False_x=1_20_1".
            string CacheKey = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (System.Web.HttpRuntime.Cache[CacheKey] != null)
            {
                // The stored PageData refills both out parameters, which C# requires before this
                // branch may return.
                Model.PageData data = (PageData)System.Web.HttpRuntime.Cache[CacheKey];
                pageCount = data.PageCount;
                count = data.Count;
                return (List<Model.USER_FUNCOPERATE>)data.Data;
            }

            // The data layer sets the out values, and they are packed with the rows into a
            // PageData so a later hit can restore them.
            List<Model.USER_FUNCOPERATE> result = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.USER_FUNCOPERATE>;
            //存储分页格式：对象1+对象2，分页数据+记录数+页数
            Model.PageData pd = new Model.PageData(result, count, pageCount);

            // Any pageIndex of 3 or lower, including 0 or negative values, is passed with High
            // priority, which ASP.NET's cache removes after Normal items under memory pressure.
            // Page 4 and beyond go in at Normal.
            System.Web.Caching.AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetUSER_FUNCOPERATECacheDependency();

            //重要数据放前三页
            if (pageIndex <= 3)
                Caches.TryAddCache(CacheKey, pd, aggregateCacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
            else
                Caches.TryAddCache(CacheKey, pd, aggregateCacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);

            // Callers get the list itself, not the PageData wrapper.
            return result;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.USER_FUNCOPERATE> GetAllList()
        {
            // Goes through the cached string-filter GetList with all three parts null, so it
            // shares that method's key and expiry rules.
            return GetList(null, null, null);
        }
        #endregion ExtensionMethod
    }
}
