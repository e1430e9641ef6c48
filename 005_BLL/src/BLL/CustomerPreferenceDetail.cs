/*
 * Business-layer wrapper for CustomerPreferenceDetail rows keyed by an integer
 * Preference_DetailID. When Caches.EnableCache is set, each read first looks in HttpRuntime.Cache
 * under a key built from basicKey and the arguments. On a miss it loads from the factory-created
 * data-access object and stores the result with the CustomerPreferenceDetail cache dependency.
 * Each write calls the data layer and then removes the cache groups the change affects.
 * GetByMainID creates SQLServerDAL.CustomerPreferenceDetail directly and skips the cache.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;
using Model;
using DBUtility;


namespace BLL
{
	public class CustomerPreferenceDetail:RemoveCaches
	{
	  /// <summary>
	  /// Factory-built data-access object used by every method here except GetByMainID.
	  /// </summary>
	  private readonly IDAL.ICustomerPreferenceDetail dal= DALFactory.DataAccess.CreateCustomerPreferenceDetail();
		/// <summary>
		/// Passes this type's prefix to RemoveCaches; keys below are built from the inherited
		/// basicKey.
		/// </summary>
		public CustomerPreferenceDetail():base("CustomerPreferenceDetail_")
		{}
              
                  #region  基本方法

        public int Add(Model.CustomerPreferenceDetail model)
        {
            int result = dal.Add(model);
            
            // The data layer's int result is read as success when non-zero, and zero leaves every
            // cache untouched. On success count, max and list caches are cleared, since a new row
            // can change all three.
            if (Caches.EnableCache && result!= 0)
            {
                

                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;
        }

        /// <summary>
        /// Insert results are discarded, so with caching on the three shared groups are cleared
        /// after the loop even when the list is empty or no insert succeeded.
        /// </summary>
        public void Add(List<Model.CustomerPreferenceDetail> l)
        {
            foreach (var item in l)
            {
                 dal.Add(item);
            }
            if (Caches.EnableCache)
            {
                

                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
        }

        public bool Update(Model.CustomerPreferenceDetail model)
        {
            bool result = dal.Update(model);
 
            // Only the edited row's model entry plus lists and count are cleared; exists and max
            // entries are kept.
            if (Caches.EnableCache && result)
            {
                

                RemoveModelCache(model.Preference_DetailID);
                RemoveListCache();
                RemoveCountCache();
                
            }
            return result;
        }

        /// <summary>
        /// Model entries are removed per successful update; list and count are cleared once after
        /// the loop whatever the outcomes.
        /// </summary>
        public void Update(List<Model.CustomerPreferenceDetail> l)
        {
            foreach (var item in l)
            {
                bool result = dal.Update(item);
                if (Caches.EnableCache && result)
                    RemoveModelCache(item.Preference_DetailID);
            }
            if (Caches.EnableCache)
            {
                
                RemoveListCache();
                RemoveCountCache();
            }
        }

        public bool Delete(int Preference_DetailID)
        {
            bool result = dal.Delete(Preference_DetailID);

            // A successful delete clears all five groups, including the exists and model entries
            // for this id.
            if (Caches.EnableCache && result)
            {
                

                RemoveExistsCache(Preference_DetailID);
                RemoveModelCache(Preference_DetailID);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
        }

        /// <summary>
        /// The loop clears per-id entries only for ids whose delete succeeded; shared groups are
        /// cleared once at the end.
        /// </summary>
        public void Delete(List<int> l)
        {
            foreach (var item in l)
            {
                bool result = dal.Delete(item);

                if (Caches.EnableCache && result)
                {
                    RemoveExistsCache(item);
                    RemoveModelCache(item);
                }
            }
            if (Caches.EnableCache)
            {
                
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }

        public bool Exists(int Preference_DetailID)
        {
		    if(!Caches.EnableCache)return dal.Exists(Preference_DetailID);
            
            // An int id cannot be null, so the key can always be built. For example, id 42 gives
            // basicKey + "Exists_42".
            string key = basicKey + "Exists_" + Preference_DetailID.ToString();
            if (HttpRuntime.Cache[key] != null)
            {
                return (bool)HttpRuntime.Cache[key];
            }

		    bool result= dal.Exists(Preference_DetailID);
            AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetCustomerPreferenceDetailCacheDependency();
            // Uses a 20-minute sliding expiry, so each read of the entry pushes its removal back;
            // the dependency can still remove it earlier.
            Caches.TryAddCache(key, result, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return result;
		}

        public Model.CustomerPreferenceDetail GetModel(int Preference_DetailID)
        {
            // Mirrors Exists with a Model_ key and the same 20-minute sliding window.
            if (!Caches.EnableCache)return dal.GetModel(Preference_DetailID);
            
            string key = basicKey + "Model_" + Preference_DetailID.ToString();
            if (HttpRuntime.Cache[key] != null)
            {
                return (Model.CustomerPreferenceDetail)HttpRuntime.Cache[key];
            }

		    Model.CustomerPreferenceDetail result= dal.GetModel(Preference_DetailID);
            AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetCustomerPreferenceDetailCacheDependency();
            Caches.TryAddCache(key, result, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return result;
		}

        public List<Model.CustomerPreferenceDetail> GetAllList()
        {
            // The as cast gives null if the data layer's list is not a
            // List<Model.CustomerPreferenceDetail>.
            if (!Caches.EnableCache)return dal.GetList() as List<Model.CustomerPreferenceDetail>;
            
            string key = basicKey + "List_All";
            if (HttpRuntime.Cache[key] != null)
            {
                return (List<Model.CustomerPreferenceDetail>)HttpRuntime.Cache[key];
            }
            List<Model.CustomerPreferenceDetail> result = dal.GetList() as List<Model.CustomerPreferenceDetail>;
            AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetCustomerPreferenceDetailCacheDependency();
            // No absolute or sliding expiry is set, so the full list lives until the dependency or
            // memory scavenging removes it.
            Caches.TryAddCache(key, result, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration,  CacheItemPriority.Normal, null);
            return result;
        }

                /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.CustomerPreferenceDetail> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache) return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.CustomerPreferenceDetail>;

            // The key includes sort field, direction, filter, page size and page index, so
            // changing any one of them caches a different page.
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (HttpRuntime.Cache[key] != null)
            {
                // Row total and page count come back from the stored PageData, so the out
                // parameters match the cached rows.
                PageData pageData = (PageData)HttpRuntime.Cache[key];
                pageCount = pageData.PageCount;
                count = pageData.Count;
                return pageData.Data as List<Model.CustomerPreferenceDetail>;
            }
            List<Model.CustomerPreferenceDetail> result = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.CustomerPreferenceDetail>;
            PageData pd = new PageData(result, count, pageCount);
            AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetCustomerPreferenceDetailCacheDependency();
            // Pages with index 3 or lower are stored with High priority and later ones with
            // Normal, so deeper pages go first when memory is reclaimed.
            if (pageIndex <= 3)
            {
                Caches.TryAddCache(key, pd, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.High, null);
            }
            else
            {
                Caches.TryAddCache(key, pd, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
            }
            return result;
        }
		#endregion  基本方法

        /// <summary>
        /// Passes mainId straight to a directly created SQLServerDAL.CustomerPreferenceDetail;
        /// nothing here reads or writes the cache.
        /// </summary>
        public DataSet GetByMainID(string mainId)
        {
            return new SQLServerDAL.CustomerPreferenceDetail().GetByMainID(mainId);
        }	
	}
}
