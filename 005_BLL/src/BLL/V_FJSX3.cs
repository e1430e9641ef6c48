/*
 * Business layer for Model.V_FJSX3 records keyed by DM, forwarding to the IV_FJSX3 object that the
 * factory supplies. When Caches.EnableCache is on, reads look in HttpRuntime.Cache under keys
 * built from basicKey and fall back to the data layer. Results are then stored with an aggregate
 * dependency from DependencyFacade. Writes clear the affected entries through the Remove*Cache
 * helpers inherited from RemoveCaches, and only for records the data layer reports as changed.
 */
using System;
using System.Collections.Generic;
using Model;
using IDAL;
using DBUtility;
using System.Web;
using System.Web.Caching;
using DALFactory;
using System.Web.UI;
using System.Data.SqlClient;
using CacheDependencyFactory;
namespace BLL
{
    public class V_FJSX3 : RemoveCaches
    {
		private readonly IV_FJSX3 dal=DataAccess.CreateV_FJSX3();
        public V_FJSX3()
            :base("V_FJSX3_")
        {

        }
		#region  BasicMethod

		#region Add
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.V_FJSX3 model)
		{
            string obj = dal.Add(model);
            // A new row can change counts, max values and lists, so only those entries are
            // cleared, and only when Add returned a non-null key.
            if (Caches.EnableCache && obj != null) 
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return obj;
		}

		/// <summary>
		/// 增加多条数据
		/// </summary>
		public void Add(List<Model.V_FJSX3> l)
		{
            foreach (Model.V_FJSX3 model in l)
            {
                dal.Add(model);
            }
            // The batch clears the caches once after the loop, whatever the individual results
            // were.
            if (Caches.EnableCache)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
        }
        #endregion

        #region Update
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.V_FJSX3 model)
        {
            bool result = dal.Update(model);
			// A successful update clears the model entry for its DM plus lists and counts; Exists
			// and max entries are kept.
			if (Caches.EnableCache && result)
			{
				RemoveModelCache(model.DM);
                RemoveListCache();
                RemoveCountCache();
			}
            return result;

        }

        /// <summary>
        /// 更新多条数据
        /// </summary>
        public void Update(List<Model.V_FJSX3> l)
        {
            foreach (Model.V_FJSX3 model in l)
            {
                bool result = dal.Update(model);
                // Model entries are removed per record only for successful updates; list and count
                // entries are cleared once at the end.
                if (Caches.EnableCache && result)
                    RemoveModelCache(model.DM);
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }
		#endregion

        #region Delete
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string DM)
		{
			bool result=dal.Delete(DM);
			// Delete clears every kind of entry, including the Exists entry for this DM, because
			// that answer flips to false.
			if (Caches.EnableCache && result)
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
		/// 删除多条数据
		/// </summary>
		public void Delete(List<string> l)
		{
            foreach (string DM in l)
            {
                bool result = dal.Delete(DM);
                if (Caches.EnableCache && result)
                {
                    RemoveExistsCache(DM);
                    RemoveModelCache(DM);
                }
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }
		#endregion
 
        public bool Exists(string DM)
        {
            if (!Caches.EnableCache)  return dal.Exists(DM);

            // With DM "A01", the key is basicKey + "Exists_A01".
            string cacheKey = basicKey + "Exists_" + DM.ToString();
            // A boxed false is non-null, so negative answers come from the cache too.
            if (HttpRuntime.Cache[cacheKey] != null) return (bool)HttpRuntime.Cache[cacheKey];
            bool result = dal.Exists(DM);
            System.Web.Caching.AggregateCacheDependency se = CacheDependencyFactory.DependencyFacade.GetV_FJSX3CacheDependency();
            // The arguments ask for no absolute expiry and a 20-minute sliding expiry, so the
            // entry also goes when its dependency fires.
            Caches.TryAddCache(cacheKey, result, se, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return result;
        }
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.V_FJSX3 GetModel(string DM)
        {
            if (!Caches.EnableCache) return dal.GetModel(DM);

            string cacheKey = basicKey + "Model_" + DM.ToString();

            if (HttpRuntime.Cache[cacheKey] != null) return (Model.V_FJSX3)HttpRuntime.Cache[cacheKey];
            Model.V_FJSX3 result = dal.GetModel(DM);
            System.Web.Caching.AggregateCacheDependency se = CacheDependencyFactory.DependencyFacade.GetV_FJSX3CacheDependency();
            Caches.TryAddCache(cacheKey, result, se, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return result;
		}
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.V_FJSX3> GetAllList()
        {
            if (!Caches.EnableCache) return dal.GetList() as List<Model.V_FJSX3>;

            // The full list uses a single fixed key, so any list-cache clear forces the next call
            // back to the data layer.
            string cacheKey = basicKey + "List_All";
            if (HttpRuntime.Cache[cacheKey] != null) return (List<Model.V_FJSX3>)HttpRuntime.Cache[cacheKey];
            List<Model.V_FJSX3> result = dal.GetList() as List<Model.V_FJSX3>;
            System.Web.Caching.AggregateCacheDependency se = CacheDependencyFactory.DependencyFacade.GetV_FJSX3CacheDependency();
            // There is no sliding expiry here, so the entry lasts until the dependency fires,
            // memory pressure evicts it, or a write calls RemoveListCache.
            Caches.TryAddCache(cacheKey, result, se, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
            return result;
		}

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.V_FJSX3> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache) return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.V_FJSX3>;
            // Every paging argument is part of the key: fldSort "DM", sort true, an empty
            // condition, pageSize 20 and pageIndex 2 give basicKey + "List_DM_True__20_2".
            string cacheKey = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (HttpRuntime.Cache[cacheKey] != null)
            {
                // The cached PageData restores both out values, so a hit reports the same counts
                // as the original query.
                Model.PageData obj = (Model.PageData)HttpRuntime.Cache[cacheKey];
                pageCount = obj.PageCount;
                count = obj.Count;
                return (List<Model.V_FJSX3>)obj.Data;
            }

            List<Model.V_FJSX3> result = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.V_FJSX3>;
            Model.PageData pageData = new Model.PageData(result, count, pageCount);
            System.Web.Caching.AggregateCacheDependency se = CacheDependencyFactory.DependencyFacade.GetV_FJSX3CacheDependency();
            // Pages with index 4 and up are stored at Normal priority and earlier ones at High;
            // neither has an expiry.
            if (pageIndex > 3) Caches.TryAddCache(cacheKey, pageData, se, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null); //前面的页优先级高一点；后面的页优先级低一点
            else Caches.TryAddCache(cacheKey, pageData, se, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.High, null);
            return result;
        }
        #endregion
    }
}
