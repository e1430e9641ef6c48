/*
 * Business layer for service sites that forwards writes and reads to a data-access object and
 * keeps read results in the ASP.NET runtime cache. Read methods build keys from basicKey, which
 * comes from the base class, and cache what the DAL returns under a dependency from the dependency
 * facade. Write methods call the base class's Remove helpers after a successful change, so later
 * reads go back to the DAL. Caches.EnableCache is checked on every call, so switching it off sends
 * all reads and writes straight to the DAL without touching the cache. GetMain and the two
 * service-station helpers build on these same members.
 */
namespace BLL
{
    public class ServiceSites : RemoveCaches
    {
        /// <summary>
        /// Each instance gets its own DAL object from the factory; every method except GetMain uses
        /// it.
        /// </summary>
        private readonly IDAL.IServiceSites dal = DALFactory.DataAccess.CreateServiceSites();
        /// <summary>
        /// The prefix is passed to the base class; the cache keys built below all start with
        /// basicKey.
        /// </summary>
        public ServiceSites() : base("ServiceSites_")
        { }
		/// <summary>
		/// 增加一条数据
		/// </summary>
		/// <returns>影响行数</returns>
        public int Add(Model.ServiceSites model)
        {
            // A zero result is taken as nothing inserted, so the cache is left as it was.
            int ret = dal.Add(model);
            if ((Caches.EnableCache) && ret != 0)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return ret;
        }

		/// <summary>
		/// 批量增加数据
		/// </summary>
		///<param name="l">Model.ServiceSites的列表</param>
        public void Add(System.Collections.Generic.List<Model.ServiceSites> l)
        {
            // The DAL results are not checked here, so the caches are cleared once after the loop
            // even when every insert fails or the list is empty.
            foreach (Model.ServiceSites model in l) dal.Add(model);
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
        public bool Update(Model.ServiceSites model)
        {
            bool ret = dal.Update(model);
            if ((Caches.EnableCache) && ret)
            {
                // Only this row's model entry is dropped; Exists and Max entries are left, since
                // an update does not add or remove ids.
                RemoveModelCache(model.SS_ID);
                RemoveListCache();
                RemoveCountCache();
            }
            return ret;
        }

		/// <summary>
		/// 批量更新数据
		/// </summary>
		///<param name="l">Model.ServiceSites的列表</param>
        public void Update(System.Collections.Generic.List<Model.ServiceSites> l)
        {
            foreach (Model.ServiceSites model in l)
            {
                bool ret = dal.Update(model);
                // Model entries are dropped one at a time for rows that really changed, while the
                // list and count entries are cleared once after the loop.
                if ((Caches.EnableCache) && ret) RemoveModelCache(model.SS_ID);
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }

		/// <summary>
		/// 根据索引删除数据
		/// </summary>
        public bool Delete(int SS_ID)
        {
            bool ret = dal.Delete(SS_ID);
            if ((Caches.EnableCache) && ret)
            {
                // A delete changes whether the id exists, so the cached Exists answer for this id
                // is removed along with the model.
                RemoveExistsCache(SS_ID);
                RemoveModelCache(SS_ID);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return ret;
        }

		/// <summary>
		/// 批量删除数据
		/// </summary>
		///<param name="l">SS_ID的列表</param>
        public void Delete(System.Collections.Generic.List<int> l)
        {
            foreach (int id in l)
            {
                bool ret = dal.Delete(id);
                if ((Caches.EnableCache) && ret)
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
		/// 判断一条数据是否存在
		/// </summary>
        public bool Exists(int SS_ID)
        {
            // With caching off, each call goes to the DAL and nothing is stored.
            if (!Caches.EnableCache) return dal.Exists(SS_ID);
            string key = basicKey + "Exists_" + SS_ID.ToString();
            // The cached value is a boxed bool, so a stored false is still a non-null hit and
            // saves a DAL call.
            if (System.Web.HttpRuntime.Cache[key] != null) return (bool)System.Web.HttpRuntime.Cache[key];
            bool result = dal.Exists(SS_ID);
            // The dependency is attached so the entry can also be removed through the facade, and
            // not only by the Remove calls in the write methods.
            System.Web.Caching.AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetServiceSitesCacheDependency();
            Caches.TryAddCache(key, result, aggregateCacheDependency,System.Web.Caching.Cache.NoAbsoluteExpiration,System.TimeSpan.FromMinutes(20),System.Web.Caching.CacheItemPriority.Normal,null);
            return result;
        }

		/// <summary>
		/// 得到一条数据
		/// </summary>
        public Model.ServiceSites GetModel(int SS_ID)
        {
            if (!Caches.EnableCache) return dal.GetModel(SS_ID);
            // Keys are per id. For id 7 the key is basicKey followed by "Model_7".
            string key = basicKey + "Model_" + SS_ID.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null) return (Model.ServiceSites)System.Web.HttpRuntime.Cache[key];
            Model.ServiceSites result = dal.GetModel(SS_ID);
            System.Web.Caching.AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetServiceSitesCacheDependency();
            Caches.TryAddCache(key, result, aggregateCacheDependency,System.Web.Caching.Cache.NoAbsoluteExpiration,System.TimeSpan.FromMinutes(20),System.Web.Caching.CacheItemPriority.Normal,null);
            return result;
        }

		/// <summary>
		/// 得到的List集合
		/// </summary>
        public System.Collections.Generic.List<Model.ServiceSites> GetAllList()
        {
            // The DAL result is converted with "as", so the return is null unless the DAL returns
            // a List of this type.
            if (!Caches.EnableCache) return dal.GetList() as System.Collections.Generic.List<Model.ServiceSites>;
            string key = basicKey + "List_All";
            if (System.Web.HttpRuntime.Cache[key] != null) return (System.Collections.Generic.List<Model.ServiceSites>)System.Web.HttpRuntime.Cache[key];
            System.Collections.Generic.List<Model.ServiceSites> result = dal.GetList() as System.Collections.Generic.List<Model.ServiceSites>;
            System.Web.Caching.AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetServiceSitesCacheDependency();
            // Unlike Exists and GetModel, which pass a 20-minute sliding span, the full list is
            // stored with no sliding expiration.
            Caches.TryAddCache(key, result, aggregateCacheDependency,System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal,null);
            return result;
        }

		/// <summary>
		/// 分页得到的List集合
		/// </summary>
        public System.Collections.Generic.List<Model.ServiceSites> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache) return dal.GetList(pageSize, pageIndex,fldSort,sort,strCondition, out pageCount, out count) as System.Collections.Generic.List<Model.ServiceSites>;
            // Every query argument goes into the key. For example, sorting by "SS_ID" ascending
            // (true), with an empty condition, page size 10 and page 2, gives basicKey +
            // "List_SS_ID_True__10_2".
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null)
            {

                // The page is cached together with its totals, so a cache hit can still fill both
                // out parameters.
                Model.PageData pageData = (Model.PageData)System.Web.HttpRuntime.Cache[key];
                pageCount = pageData.PageCount;
                count = pageData.Count;
                return (System.Collections.Generic.List<Model.ServiceSites>)pageData.Data;
            }
            System.Collections.Generic.List<Model.ServiceSites> lt = dal.GetList(pageSize, pageIndex,fldSort,sort,strCondition, out pageCount, out count) as System.Collections.Generic.List<Model.ServiceSites>;
            Model.PageData newPageData = new Model.PageData(lt,count,pageCount);
            System.Web.Caching.AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetServiceSitesCacheDependency();
            // Pages with index 3 or lower are stored at High priority and later pages at Normal;
            // the priority is the only difference between the two calls.
            if (pageIndex <= 3) Caches.TryAddCache(key, newPageData, aggregateCacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration,System.Web.Caching.CacheItemPriority.High,null);
            else Caches.TryAddCache(key, newPageData, aggregateCacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration,System.Web.Caching.Cache.NoSlidingExpiration,System.Web.Caching.CacheItemPriority.Normal,null);
            return lt;
        }

		/// <summary>
		/// 添加服务站
		/// </summary>
		/// <param name="stationName">服务站名称</param>
		/// <param name="phone1">固定电话</param>
		/// <param name="phone2">手机号码</param>
		/// <param name="province">省份ID</param>
		/// <param name="city">城市ID</param>
		/// <param name="area">区域ID</param>
		/// <param name="address">详细地址</param>
		/// <param name="adminId">管理员ID</param>
		/// <param name="id">返回新增ID</param>
		/// <param name="isStop">是否停用</param>
		/// <returns>操作成功return true,否则return false</returns>
		public bool InsertNewServiceStation(string stationName, string phone1,string phone2, string province, string city, string area, string address, string adminId, out int id, bool isStop)
		{
			Model.ServiceSites model = new Model.ServiceSites();
			model.SS_Name = stationName;
			model.Phone1 = phone1;
			model.Phone2 = phone2;
			model.SS_ProId = province;
			model.SS_CityId = city;
			model.SS_AreaId = area;
			model.SS_Address = address;
			model.SS_admin = adminId;
			model.SS_AddTime = System.DateTime.Now;
			// The stop flag is stored as 1 for stopped and 0 for active.
			model.SS_IsDel = isStop ? 1 : 0;
			// The id is whatever Add returns, and Add clears the count, max and list caches only
			// when that value is nonzero. A positive value counts as success.
			id = this.Add(model);
			return (id>0);
		}

		/// <summary>
		/// 更新服务站
		///</summary>
		/// <param name="serviceSites">服务站</param>
		/// <param name="stationName">服务站名称</param>
		/// <param name="phone1">固定电话</param>
		/// <param name="phone2">手机号码</param>
		/// <param name="province">省份ID</param>
		/// <param name="city">城市ID</param>
		/// <param name="area">区域ID</param>
		/// <param name="address">详细地址</param>
		/// <param name="adminId">管理员ID</param>
		/// <param name="isStop">是否停用</param>
		/// <returns>操作成功return true,否则return false</returns>
		public bool UpdateServiceStation(Model.ServiceSites serviceSites,string stationName, string phone1, string phone2, string province, string city, string area, string address, string adminId,bool isStop)
		{
			// The model passed in is changed in place before it is saved. SS_AddTime and SS_ID are
			// kept, and Update uses SS_ID to find the cache entry to drop.
			serviceSites.SS_Name = stationName;
			serviceSites.Phone1 = phone1;
			serviceSites.Phone2 = phone2;
			serviceSites.SS_ProId = province;
			serviceSites.SS_CityId = city;
			serviceSites.SS_AreaId = area;
			serviceSites.SS_Address = address;
			serviceSites.SS_admin = adminId;
			serviceSites.SS_IsDel = isStop ? 1 : 0;
			return this.Update(serviceSites);
		}

		public System.Data.DataSet GetMain(int startIndex, int pageSize, string where, out int recordCount)
		{
			// A SQL Server DAL object is created directly rather than through the factory, and
			// this query bypasses the cache.
			SQLServerDAL.ServiceSites dal = new SQLServerDAL.ServiceSites();
			return dal.GetMain(startIndex, pageSize, where, out recordCount);
		}
        
	}
}
