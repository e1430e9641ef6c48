/*
 * Business-layer wrapper for DANWEI rows keyed by the string DWDM. When Caches.EnableCache is set,
 * reads try HttpRuntime.Cache under a key made from basicKey and the arguments, and fall back to a
 * factory-created data-access object. Writes go to the data layer and then clear the cache groups
 * they can make stale. Exists, GetModel and GetAllList store what they load under the DANWEI cache
 * dependency, but the paged GetList returns a miss without storing it.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;
using Model;
using DBUtility;


namespace BLL
{
	public class DANWEI:RemoveCaches
	{
	  /// <summary>
	  /// Created through DALFactory once per instance; every method here reads or writes through
	  /// it.
	  /// </summary>
	  private readonly IDAL.IDANWEI dal= DALFactory.DataAccess.CreateDANWEI();
		/// <summary>
		/// Passes this type's prefix to RemoveCaches; keys below start with the inherited basicKey.
		/// </summary>
		public DANWEI():base("DANWEI_")
		{}
              
                  #region  基本方法

        public string Add(Model.DANWEI model)
        {
            string result = dal.Add(model);
            
            // A null result from the data layer counts as failure and skips cache removal;
            // otherwise count, max and list entries are cleared.
            if (Caches.EnableCache && result != null)
            {
                

                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;
        }

        /// <summary>
        /// Results of the individual inserts are ignored, so the shared caches are cleared after
        /// the loop whenever caching is on, even for an empty list.
        /// </summary>
        public void Add(List<Model.DANWEI> l)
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

        public bool Update(Model.DANWEI model)
        {
            bool result = dal.Update(model);
 
            // Success clears this DWDM's model entry along with list and count; exists and max
            // entries remain.
            if (Caches.EnableCache && result)
            {
                

                RemoveModelCache(model.DWDM);
                RemoveListCache();
                RemoveCountCache();
                
            }
            return result;
        }

        /// <summary>
        /// Only successfully updated rows lose their model entry; list and count are cleared once
        /// at the end regardless.
        /// </summary>
        public void Update(List<Model.DANWEI> l)
        {
            foreach (var item in l)
            {
                bool result = dal.Update(item);
                if (Caches.EnableCache && result)
                    RemoveModelCache(item.DWDM);
            }
            if (Caches.EnableCache)
            {
                
                RemoveListCache();
                RemoveCountCache();
            }
        }

        public bool Delete(string DWDM)
        {
            bool result = dal.Delete(DWDM);

            // Clears all five groups after a successful delete, since the row disappears from
            // every cached view.
            if (Caches.EnableCache && result)
            {
                

                RemoveExistsCache(DWDM);
                RemoveModelCache(DWDM);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
        }

        /// <summary>
        /// Exists and model entries are cleared only for ids whose delete succeeded; list, max and
        /// count are cleared once after the loop.
        /// </summary>
        public void Delete(List<string> l)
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

        public bool Exists(string DWDM)
        {
		    // With caching on, DWDM must be non-null, because ToString is called on it to build
		    // the key.
		    if(!Caches.EnableCache)return dal.Exists(DWDM);
            
            string key = basicKey + "Exists_" + DWDM.ToString();
            if (HttpRuntime.Cache[key] != null)
            {
                return (bool)HttpRuntime.Cache[key];
            }

		    bool result= dal.Exists(DWDM);
            AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetDANWEICacheDependency();
            // Cached for a 20-minute sliding window and also bound to the DANWEI dependency, which
            // can remove it sooner.
            Caches.TryAddCache(key, result, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return result;
		}

        public Model.DANWEI GetModel(string DWDM)
        {
            if (!Caches.EnableCache)return dal.GetModel(DWDM);
            
            // Uses a Model_ key, so for DWDM "01" the entry is basicKey + "Model_01".
            string key = basicKey + "Model_" + DWDM.ToString();
            if (HttpRuntime.Cache[key] != null)
            {
                return (Model.DANWEI)HttpRuntime.Cache[key];
            }

		    Model.DANWEI result= dal.GetModel(DWDM);
            AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetDANWEICacheDependency();
            Caches.TryAddCache(key, result, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return result;
		}

        public List<Model.DANWEI> GetAllList()
        {
            if (!Caches.EnableCache)return dal.GetList() as List<Model.DANWEI>;
            
            string key = basicKey + "List_All";
            if (HttpRuntime.Cache[key] != null)
            {
                return (List<Model.DANWEI>)HttpRuntime.Cache[key];
            }
            List<Model.DANWEI> result = dal.GetList() as List<Model.DANWEI>;
            AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetDANWEICacheDependency();
            // The full list has no expiry of its own and is removed through the dependency or
            // cache scavenging.
            Caches.TryAddCache(key, result, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration,  CacheItemPriority.Normal, null);
            return result;
        }

                /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.DANWEI> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache) return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.DANWEI>;

            // Same key layout as the other paged lists: sort field, direction, filter, page size
            // and page index, joined by underscores.
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (HttpRuntime.Cache[key] != null)
            {
                PageData pageData = (PageData)HttpRuntime.Cache[key];
                pageCount = pageData.PageCount;
                count = pageData.Count;
                return pageData.Data as List<Model.DANWEI>;
            }
            // On a miss the rows and out counts come straight from the data layer and nothing is
            // added to the cache, so a hit needs an entry already stored under this key.
            List<Model.DANWEI> result = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.DANWEI>;
            return result;
        }
		#endregion  基本方法
	}
}
