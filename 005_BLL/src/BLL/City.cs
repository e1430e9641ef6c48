/*
 * Wraps the City data-access object with an optional HttpRuntime cache. When Caches.EnableCache is
 * off, every call goes straight to dal. When it is on, reads look up a key made from the inherited
 * basicKey, a kind tag and the arguments, then fall back to dal and store the result with the city
 * cache dependency. Writes go to dal first and only then call the inherited Remove*Cache helpers,
 * so a failed write leaves cached entries in place. GetCityByProvinceId bypasses both the factory
 * and the cache.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Model;
using DALFactory;
using System.Web.Caching;
using CacheDependencyFactory;

namespace BLL
{
	/// <summary>
	/// City
	/// </summary>
	public class City:RemoveCaches
	{
		/// <summary>
		/// The provider is chosen once per instance by the factory, and every method except
		/// GetCityByProvinceId goes through it.
		/// </summary>
		private readonly IDAL.ICity dal=DALFactory.DataAccess.CreateCity();
		public City():base("City_")
		{}
        #region  BasicMethod

        public string Add(Model.City model)
        {
            // A null result is treated as a failed insert, so the caches are kept. On success,
            // count, max and list entries are dropped, while model and exists entries are left
            // alone.
            string result = dal.Add(model);
            if (Caches.EnableCache && result != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;

        }

        public void Add(List<Model.City> l)
        {
            foreach (Model.City model in l)
            {
                dal.Add(model);
            }
            // Invalidation runs once after the loop and does not depend on individual results,
            // because the return values of dal.Add are not checked here.
            if (Caches.EnableCache)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
        }

        public bool Update(Model.City model)
        {
            bool result = dal.Update(model);
            if (Caches.EnableCache && result)
            {
                // Max and Exists entries are left in place on update; only the record's Model
                // entry and the list and count entries are dropped.
                RemoveModelCache(model.CityId);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }

        public void Update(List<Model.City> l)
        {
            foreach (Model.City model in l)
            {
                bool result = dal.Update(model);
                // Each row that dal reports as updated drops its own Model entry. List and count
                // entries are cleared once after the loop rather than per row.
                if (Caches.EnableCache && result) RemoveModelCache(model.CityId);

            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }

        public bool Delete(string CityId)
        {
            bool result = dal.Delete(CityId);
            if (Caches.EnableCache && result)
            {
                // A delete removes all five kinds of entry, including the Exists flag, which would
                // otherwise keep reporting true for the removed row.
                RemoveExistsCache(CityId);
                RemoveModelCache(CityId);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
        }


        public void Delete(List<string> l)
        {
            foreach (string CityId in l)
            {
                bool result = dal.Delete(CityId);
                if (Caches.EnableCache && result)
                {
                    RemoveExistsCache(CityId);
                    RemoveModelCache(CityId);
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
		public bool Exists(string CityId)
		{
            if (!Caches.EnableCache) return dal.Exists(CityId);
            // Example: CityId "0101" gives the key basicKey + "Exists_0101".
            string key = this.basicKey + "Exists_" + CityId.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                return (bool)System.Web.HttpRuntime.Cache[key];
            }
            
			bool value= dal.Exists(CityId);
            AggregateCacheDependency cacheDependency = DependencyFacade.GetCityCacheDependency();
            // Exists and Model entries use a 20-minute sliding expiration on top of the
            // dependency. The list entries below rely on the dependency alone.
            Caches.TryAddCache(key, value, cacheDependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return value;
		}
		/// <summary>
		/// 获得数据实体
		/// </summary>
		public Model.City GetModel(string CityId)
		{
            if (!Caches.EnableCache) return dal.GetModel(CityId);
            string key = this.basicKey + "Model_" + CityId.ToString();
            // The hit test only accepts non-null entries, so a lookup that found no city goes back
            // to dal on every call.
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                return (Model.City)System.Web.HttpRuntime.Cache[key];
            }
            
			Model.City value= dal.GetModel(CityId);
            AggregateCacheDependency cacheDependency = DependencyFacade.GetCityCacheDependency();
            Caches.TryAddCache(key, value, cacheDependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return value;
        }

        public List<Model.City> GetAllList(string proid)
        {
            if (!Caches.EnableCache) return dal.GetList(proid) as List<Model.City>;
            string key = this.basicKey + "List_" + proid;
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                return (List<Model.City>)System.Web.HttpRuntime.Cache[key];
            }
            List<Model.City> value = dal.GetList(proid) as List<Model.City>;
            AggregateCacheDependency cacheDependency = DependencyFacade.GetCityCacheDependency();
            // Province lists have no time-based expiry and stay until the city dependency or a
            // removal evicts them.
            Caches.TryAddCache(key, value, cacheDependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
            return value;
        }

        public List<Model.City> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache) return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.City>;
            // Every argument is part of the key. Example: fldSort "Name", sort true, strCondition
            // "", pageSize 10 and pageIndex 2 give basicKey + "List_Name_True__10_2".
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                // PageData bundles the page with its totals, so a cache hit can still fill
                // pageCount and count.
                Model.PageData pd = (Model.PageData)System.Web.HttpRuntime.Cache[key];
                pageCount = pd.PageCount;
                count = pd.Count;
                return (List<Model.City>)pd.Data;
            }
            List<Model.City> value = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.City>;
            Model.PageData data = new Model.PageData(value, count, pageCount);
            AggregateCacheDependency cacheDependency = DependencyFacade.GetCityCacheDependency();
            // Pages with index 3 or lower get High priority, so under memory pressure the cache
            // evicts them later than deeper pages.
            if (pageIndex <= 3) Caches.TryAddCache(key, data, cacheDependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.High, null);
            else Caches.TryAddCache(key, data, cacheDependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
            return value;
        }

        #endregion  BasicMethod
        #region  ExtensionMethod
        #endregion
        /// <summary>
        /// 根据省份编号获取该省份下的城市列表
        /// </summary>
        /// <param name="provinceId"></param>
        /// <returns></returns>
        public DataSet GetCityByProvinceId(string provinceId)
        {
            // Returns the DataSet from a new SQLServerDAL.City, with no cache lookup and no
            // factory choice of provider.
            return new SQLServerDAL.City().GetCityByProvinceId(provinceId);//在SQLServerDAL的City类中重载方法GetCityByProvinceId
        }
	}
}
