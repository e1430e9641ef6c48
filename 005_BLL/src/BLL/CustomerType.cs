/*
 * Business layer for customer type rows, built like the product comment class. Calls go to a
 * factory-made data object. With Caches.EnableCache on, reads are cached in HttpRuntime.Cache
 * under keys starting with basicKey, and writes run the base class's removal helpers after the
 * database call. A read checks the cache first, falls back to the data layer on a miss and stores
 * the result with the customer type dependency from the dependency facade. The last method reads
 * through a directly built SQL Server data object and is not cached.
 */
namespace BLL
{
    /// <summary>
    /// 客户类型
    /// </summary>
    public class CustomerType:RemoveCaches
    {
        private readonly IDAL.ICustomerType dal = DALFactory.DataAccess.CreateCustomerType();
        #region  构造方法
        /// <summary>
        /// Hands the prefix to RemoveCaches; the keys below start with the inherited basicKey.
        /// </summary>
        public CustomerType() : base("CustomerType_") { }
        #endregion

        #region  方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.CustomerType model)
        {
            int reruslt = dal.Add(model);
            // Zero from the data layer means nothing is cleared; any other value clears the count,
            // max and list entries and is returned.
            if (Caches.EnableCache&&reruslt!=0)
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
        public void Add(System.Collections.Generic.List<Model.CustomerType> l)
        {
            // Clearing happens once after the whole loop and does not depend on any insert's
            // result or on the list being non-empty.
            foreach (Model.CustomerType model in l) dal.Add(model);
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
        public bool Update(Model.CustomerType model)
        {
            // Update clears the model entry for CT_ID plus list and count, but not the max or
            // exists entries.
            bool reruslt = dal.Update(model);
            if (Caches.EnableCache && reruslt)
            {
                RemoveModelCache(model.CT_ID);
                RemoveListCache();
                RemoveCountCache();
            }
            return reruslt;
        }
        /// <summary>
        /// 更新一批数据
        /// </summary>
        public void Update(System.Collections.Generic.List<Model.CustomerType> l)
        {
            foreach (Model.CustomerType model in l)
            {
                bool reruslt = dal.Update(model);
                // Per-row model removal follows only a successful update; list and count are
                // cleared once afterwards either way.
                if (Caches.EnableCache && reruslt) RemoveModelCache(model.CT_ID);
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
        public bool Delete(int CT_ID)
        {
            // After a successful delete, the exists and model entries for this id go first, then
            // list, max and count.
            bool reruslt = dal.Delete(CT_ID);
            if (Caches.EnableCache && reruslt)
            {
                RemoveExistsCache(CT_ID);
                RemoveModelCache(CT_ID);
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
            foreach (int CT_ID in l)
            {
                // Only ids whose delete returned true lose their exists and model entries; the
                // shared entries are cleared once after the loop.
                bool reruslt = dal.Delete(CT_ID);
                if (Caches.EnableCache && reruslt)
                {
                    RemoveExistsCache(CT_ID);
                    RemoveModelCache(CT_ID);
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
        public bool Exists(int CT_ID)
        {
            // With caching off there is no cache read or write at all.
            if (!Caches.EnableCache) return dal.Exists(CT_ID);

            // For CT_ID 7 the key is basicKey + "Exists_7".
            string key = basicKey + "Exists_" + CT_ID.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null) return (bool)System.Web.HttpRuntime.Cache[key];

            bool reruslt = dal.Exists(CT_ID);
            System.Web.Caching.AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetCustomerTypeCacheDependency();
            // 20-minute sliding expiry at Normal priority; the customer type dependency can drop
            // the entry earlier.
            Caches.TryAddCache(key, reruslt, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
            return reruslt;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.CustomerType GetModel(int CT_ID)
        {
            if (!Caches.EnableCache) return dal.GetModel(CT_ID);

            string key = basicKey + "Model_" + CT_ID.ToString();
            // A hit is cast back to Model.CustomerType, and the object is returned as stored.
            if (System.Web.HttpRuntime.Cache[key] != null) return (Model.CustomerType)System.Web.HttpRuntime.Cache[key];

            Model.CustomerType reruslt = dal.GetModel(CT_ID);
            System.Web.Caching.AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetCustomerTypeCacheDependency();
            Caches.TryAddCache(key, reruslt, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
            return reruslt;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public System.Collections.Generic.List<Model.CustomerType> GetAllList()
        {
            // The as cast gives null if the data layer returns another collection type.
            if (!Caches.EnableCache) return dal.GetList() as System.Collections.Generic.List<Model.CustomerType>;

            string key = basicKey + "List_All";
            if (System.Web.HttpRuntime.Cache[key] != null) return (System.Collections.Generic.List<Model.CustomerType>)System.Web.HttpRuntime.Cache[key];

            System.Collections.Generic.List<Model.CustomerType> reruslt = dal.GetList() as System.Collections.Generic.List<Model.CustomerType>;
            System.Web.Caching.AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetCustomerTypeCacheDependency();
            // No time expiry; the full list stays until the dependency changes or the cache evicts
            // it.
            Caches.TryAddCache(key, reruslt, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            return reruslt;
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public System.Collections.Generic.List<Model.CustomerType> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache) return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as System.Collections.Generic.List<Model.CustomerType>;

            // Example: fldSort "CT_ID", sort false, strCondition "", pageSize 20, pageIndex 1
            // gives basicKey + "List_CT_ID_False__20_1".
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                // PageData carries the totals, so a hit fills both out parameters without a query.
                Model.PageData cacheData = (Model.PageData)System.Web.HttpRuntime.Cache[key];
                pageCount = cacheData.PageCount;
                count = cacheData.Count;
                return (System.Collections.Generic.List<Model.CustomerType>)cacheData.Data;
            }

            System.Collections.Generic.List<Model.CustomerType> reruslt = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as System.Collections.Generic.List<Model.CustomerType>;
            Model.PageData data = new Model.PageData(reruslt, count, pageCount);
            System.Web.Caching.AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetCustomerTypeCacheDependency();
            // pageIndex 3 and below is cached at High priority and 4 and up at Normal, so early
            // pages survive memory pressure longer.
            if (pageIndex > 3) Caches.TryAddCache(key, data, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            else Caches.TryAddCache(key, data, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
            return reruslt;
        }

        #endregion  成员方法

        #region  取得所有的客户类型信息

        /// <summary>
        /// 取得客户类型信息
        /// </summary>
        /// <param name="customerId">客户账号</param>
        /// <returns></returns>
        public System.Data.DataSet GetCustomerTypeByCustomerID(string customerId)
        {
            // Uses a new SQLServerDAL.CustomerType rather than dal, so it bypasses the factory,
            // and the result is not cached.
            return new SQLServerDAL.CustomerType().GetCustomerTypeByCustomerID(customerId);
        }
        #endregion
    }
}
