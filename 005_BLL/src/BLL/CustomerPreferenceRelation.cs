/*
 * Business-layer access to customer preference relations keyed by CustomerID, pairing each dal
 * call with HttpRuntime.Cache handling when Caches.EnableCache is on. Writes call dal and then
 * drop the affected cache groups through the RemoveCaches helpers. Reads look up the cache under
 * basicKey-prefixed keys. On a miss they query dal and store the result through Caches.TryAddCache
 * with an aggregate dependency from DependencyFacade, so entries can also leave the cache when
 * that dependency changes.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Maticsoft.Common;
using System.Web.Caching;
using CacheDependencyFactory;

namespace BLL
{
    /// <summary>
    /// CustomerPreferenceRelation
    /// </summary>
	public partial class CustomerPreferenceRelation:RemoveCaches
	{
		/// <summary>
		/// Factory-created data access; every method below shares this one instance.
		/// </summary>
		private readonly IDAL.ICustomerPreferenceRelation dal=DALFactory.DataAccess.CreateCustomerPreferenceRelation();
        /// <summary>
        /// The "CustomerPreferenceRelation_" prefix is handed to RemoveCaches so this entity's
        /// cache keys stay separate from those of other entities.
        /// </summary>
        public CustomerPreferenceRelation() : base("CustomerPreferenceRelation_") { }
		#region  BasicMethod

		#region  ExtensionMethod
        #endregion

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.CustomerPreferenceRelation model)
		{
            // Count, max and list entries are cleared only when dal returns a non-null string;
            // per-id entries are left in place.
            string ret = dal.Add(model);
            if (Maticsoft.Common.Caches.EnableCache && ret != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return ret;
		}

		/// <summary>
		/// 增加一组数据
		/// </summary>
		public void Add(List<Model.CustomerPreferenceRelation> l)
		{
			// Results of the individual inserts are ignored, and the three cache groups are
			// cleared once after the loop, even for an empty list.
			foreach (Model.CustomerPreferenceRelation model in l)
			{
				dal.Add(model);
			}
            if (Maticsoft.Common.Caches.EnableCache)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.CustomerPreferenceRelation model)
		{
			bool ret=dal.Update(model);
            if (Maticsoft.Common.Caches.EnableCache && ret)
            {
                // CustomerID is the cache id here, so the model entry for that customer is cleared
                // together with the list and count entries; exists and max entries remain.
                RemoveModelCache(model.CustomerID);
                RemoveListCache();
                RemoveCountCache();
            }
            return ret;
		}
		/// <summary>
		/// 更新一组数据
		/// </summary>
		public void Update(List<Model.CustomerPreferenceRelation> l)
		{
			bool ret;
			foreach (Model.CustomerPreferenceRelation model in l)
			{
				// Only successfully updated items lose their model entry; list and count entries
				// are cleared once after the loop regardless.
				ret=dal.Update(model);
				if (Maticsoft.Common.Caches.EnableCache && ret)
					RemoveModelCache(model.CustomerID);
			}
			if (Maticsoft.Common.Caches.EnableCache)
			{
				RemoveListCache();
				RemoveCountCache();
			}
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string CustomerID)
		{
			// A successful delete clears all five cache groups, since existence, the model, lists,
			// max and count can all change.
			bool ret=dal.Delete(CustomerID);
            if (Maticsoft.Common.Caches.EnableCache && ret)
            {
                RemoveExistsCache(CustomerID);
                RemoveModelCache(CustomerID);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return ret;
		}
		/// <summary>
		/// 删除一组数据
		/// </summary>
		public void Delete(List<string> l)
		{
			bool ret;
			foreach (string CustomerID in l)
			{
				// Exists and model entries are dropped per successful delete; the shared list, max
				// and count entries are cleared once after the loop.
				ret=dal.Delete(CustomerID);
				if(Maticsoft.Common.Caches.EnableCache && ret)
				{
					RemoveExistsCache(CustomerID);
					RemoveModelCache(CustomerID);
				}
			}
			if (Maticsoft.Common.Caches.EnableCache)
			{
				RemoveListCache();
				RemoveMaxCache();
				RemoveCountCache();
			}
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string CustomerID)
		{
            if (!Caches.EnableCache)
                return dal.Exists(CustomerID);

            // Example: CustomerID "C7" gives basicKey + "Exists_C7". A cached false is a non-null
            // boxed bool, so it is served from the cache too.
            string cacheKey = basicKey + "Exists_" + CustomerID.ToString();
            if (HttpRuntime.Cache[cacheKey] != null)
                return (bool)HttpRuntime.Cache[cacheKey];

            bool model = dal.Exists(CustomerID);

            //相关依赖
            AggregateCacheDependency aggregateDependency = DependencyFacade.GetCustomerPreferenceRelationCacheDependency();
            // Stored with no absolute expiry and a 20-minute sliding window, so an entry read at
            // least every 20 minutes stays; a dependency change can remove it sooner.
            Caches.TryAddCache(cacheKey, model, aggregateDependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
			return model;
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.CustomerPreferenceRelation GetModel(string CustomerID)
		{
            if (!Caches.EnableCache)
                return dal.GetModel(CustomerID);

            string cacheKey = basicKey + "Model_" + CustomerID.ToString();
            if (HttpRuntime.Cache[cacheKey] != null)
                return (Model.CustomerPreferenceRelation)HttpRuntime.Cache[cacheKey];

            Model.CustomerPreferenceRelation model = dal.GetModel(CustomerID);

            //相关依赖
            AggregateCacheDependency aggregateDependency = DependencyFacade.GetCustomerPreferenceRelationCacheDependency();
            // Cached like Exists but under the "Model_" key, with the same dependency and
            // 20-minute sliding expiry.
            Caches.TryAddCache(cacheKey, model, aggregateDependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
			return model;
		}

        public List<Model.CustomerPreferenceRelation> GetAllList()
        {
            string cacheKey = basicKey + "List_All";
            List<Model.CustomerPreferenceRelation> objModel;

            if (!Caches.EnableCache)
            {
                // With caching off, dal is queried on every call and nothing is stored.
                return dal.GetList() as List<Model.CustomerPreferenceRelation>;
            }

            if (Caches.EnableCache && HttpRuntime.Cache[cacheKey] != null)
            {
                return (List<Model.CustomerPreferenceRelation>)HttpRuntime.Cache[cacheKey];
            }

            // The full list is cached with neither absolute nor sliding expiration, so it leaves
            // only through a dependency change, RemoveListCache or scavenging by the cache.
            objModel = dal.GetList() as List<Model.CustomerPreferenceRelation>;

            //相关依赖
            AggregateCacheDependency aggregateDependency = DependencyFacade.GetCustomerPreferenceRelationCacheDependency();
            Caches.TryAddCache(cacheKey, objModel, aggregateDependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);

            return objModel;
        }

        public List<Model.CustomerPreferenceRelation> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
            // All paging inputs form the key. For example, fldSort "CustomerID", sort false,
            // condition "", pageSize 20 and pageIndex 1 give basicKey +
            // "List_CustomerID_False__20_1".
            string cacheKey = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();

            if (!Maticsoft.Common.Caches.EnableCache)
            {
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.CustomerPreferenceRelation>;
            }

            if (HttpRuntime.Cache[cacheKey] != null)
            {
                // A hit restores pageCount and count from the stored PageData, so callers get the
                // same totals as on the first query.
                Model.PageData pd = (Model.PageData)HttpRuntime.Cache[cacheKey];
                pageCount = pd.PageCount;
                count = pd.Count;
                return (List<Model.CustomerPreferenceRelation>)pd.Data;
            }

            List<Model.CustomerPreferenceRelation> m = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.CustomerPreferenceRelation>;
			//相关依赖
			Model.PageData p = new Model.PageData(m, count, pageCount);
            AggregateCacheDependency aggregateDependency = DependencyFacade.GetCustomerPreferenceRelationCacheDependency();
            // A pageIndex of 3 or below is cached at High priority and higher pages at Normal. For
            // example, pageIndex 3 is High and 4 is Normal, so earlier pages are less likely to be
            // scavenged first.
            if (pageIndex <= 3)
                Caches.TryAddCache(cacheKey, p, aggregateDependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.High, null);
			else
                Caches.TryAddCache(cacheKey, p, aggregateDependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
            return m;

		}

		#endregion  BasicMethod
	}
}
