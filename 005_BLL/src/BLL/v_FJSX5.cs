/*
 * Puts a runtime cache in front of the V_FJSX5 data access, keyed by the string DM and used only
 * while Caches.EnableCache is true. Reads look in HttpRuntime.Cache under basicKey plus a kind tag
 * and their arguments. Misses go to the DAL and are stored with the V_FJSX5 cache dependency; the
 * paged query stores a PageData so the out counts survive. Writes call the DAL and then clear,
 * through the RemoveCaches base, the count, max, list, model and exists entries that the change
 * can leave stale.
 */
using System;
using System.Collections.Generic;
using Model;
using BLL;
namespace BLL{
	/// <summary>
	/// 业务逻辑类V_FJSX5 的摘要说明。
	/// </summary>
	public class V_FJSX5 :RemoveCaches
	{
		/// <summary>
		/// Factory-built DAL behind every read and write in this class.
		/// </summary>
		private readonly IDAL.IV_FJSX5 dal=DALFactory.DataAccess.CreateV_FJSX5();
		/// <summary>
		/// The base constructor receives the prefix "V_FJSX5_".
		/// </summary>
		public V_FJSX5():base("V_FJSX5_")
		{}
		#region  基本方法

		#region Add
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string  Add(Model.V_FJSX5 model)
		{
			// A non-null string from the DAL marks a successful insert and triggers the clearing
			// below.
			string result = dal.Add(model);
            if (Caches.EnableCache && result != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;
		}
		/// <summary>
		/// 批量增加数据
		/// </summary>
		public void Add(List<Model.V_FJSX5> l)
		{
			foreach (Model.V_FJSX5 model in l)
			{
				// Individual results are ignored; the clearing after the loop runs whether or not
				// any row went in, unless a DAL call throws first.
				dal.Add(model);
			}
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
		public bool Update(Model.V_FJSX5 model)
		{
			// Only a true result from the DAL leads to cache removal.
			bool result=dal.Update(model);
            if (Caches.EnableCache && result == true)
            {
                // Clears this DM's Model entry and the list and count caches; Max and Exists
                // entries remain.
                RemoveModelCache(model.DM);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
		}
		/// <summary>
		/// 批量更新数据
		/// </summary>
		public void Update(List<Model.V_FJSX5> l)
		{
			foreach (Model.V_FJSX5 model in l)
			{
                // Model entries are removed for each successful row, and the list and count caches
                // once after the loop.
                bool result=dal.Update(model);
                if (Caches.EnableCache && result == true) RemoveModelCache(model.DM);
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
			
            // On success all five kinds go: this DM's Exists and Model entries, then the list, max
            // and count caches.
            bool result = dal.Delete(DM);
            if (Caches.EnableCache && result == true)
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
		/// 批量删除数据
		/// </summary>
		public void Delete(List<string> l)
		{
			foreach (string DM in l)
			{	
                // A DM whose delete returns false keeps its cached Exists and Model entries; the
                // shared caches are cleared after the loop in any case.
                bool result=dal.Delete(DM);
                if(Caches.EnableCache && result==true)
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
		
		#region Exists
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string DM)
		{
            // With caching off, this is a straight DAL call.
            if (!Caches.EnableCache) return dal.Exists(DM);

            // DM must be non-null because ToString is called on it; for "X9" the key is basicKey +
            // "Exists_X9".
            string key = basicKey + "Exists_" + DM.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                // A cached false is a non-null boxed value and is returned as a hit.
                return (bool)System.Web.HttpRuntime.Cache[key];
            }
            bool result = dal.Exists(DM);
            // Kept until the V_FJSX5 dependency changes or 20 minutes pass without access.
            System.Web.Caching.AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetV_FJSX5CacheDependency();
            Caches.TryAddCache(key, result, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
		}
		#endregion
		
		#region GetModel
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.V_FJSX5 GetModel(string DM)
		{
            if (!Caches.EnableCache) return dal.GetModel(DM);

            string key = basicKey + "Model_" + DM.ToString();
            // A null model is never a cached hit, so an unknown DM reaches the DAL every time.
            if (System.Web.HttpRuntime.Cache[key] != null) return (Model.V_FJSX5)System.Web.HttpRuntime.Cache[key];

            Model.V_FJSX5 result = dal.GetModel(DM);
            System.Web.Caching.AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetV_FJSX5CacheDependency();
            Caches.TryAddCache(key, result, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
		}
		#endregion
		
		#region GetAllList
		public List<Model.V_FJSX5> GetAllList()
		{
            // The as cast returns null when the DAL hands back a list of another type.
            if (!Caches.EnableCache) return dal.GetList() as List<Model.V_FJSX5>;

            string key = basicKey + "List_All";
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                return (List<Model.V_FJSX5>)System.Web.HttpRuntime.Cache[key];
            }
            List<Model.V_FJSX5> result = dal.GetList() as List<Model.V_FJSX5>;
            System.Web.Caching.AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetV_FJSX5CacheDependency();
            // The whole-list entry has no time-based expiry; only the dependency or eviction
            // removes it.
            Caches.TryAddCache(key, result, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
		 }
		#endregion

		#region 通用分页查询方法
		public List<Model.V_FJSX5> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
            if (!Caches.EnableCache) return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.V_FJSX5>;
            // Every argument is part of the key, so each sort, condition, size and page
            // combination gets its own entry; e.g. fldSort "DM", true, "", 15, 1 gives basicKey +
            // "List_DM_True__15_1".
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                // On a hit, the out values are restored from the cached PageData.
                Model.PageData pageData = (Model.PageData)System.Web.HttpRuntime.Cache[key];
                pageCount = pageData.PageCount;
                count = pageData.Count;
                return (List<Model.V_FJSX5>)pageData.Data;
            }
            List<Model.V_FJSX5> result = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.V_FJSX5>;
            // Wraps the page with count and pageCount for reuse on later hits.
            Model.PageData data = new Model.PageData(result, count, pageCount);
            System.Web.Caching.AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetV_FJSX5CacheDependency();
            // pageIndex above 3 gets Normal priority; pages up to 3 get High, so the runtime keeps
            // them longer under memory pressure.
            if (pageIndex > 3) Caches.TryAddCache(key, data, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            else Caches.TryAddCache(key, data, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
            // The caller gets the list just read, with the out values set by the DAL.
            return result;
        }
		#endregion

		#endregion  基本方法
	}
}
