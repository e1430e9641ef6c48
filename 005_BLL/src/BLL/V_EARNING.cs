/*
 * Provides cached access to V_EARNING records keyed by a string DM, delegating storage to a data
 * layer created by the factory. Each successful write, when caching is on, removes the HttpRuntime
 * cache entries it could invalidate. Each read returns a cached value when present, otherwise it
 * queries the data layer and caches the answer under a basicKey-prefixed key tied to the V_EARNING
 * dependency.
 */
using System;
using System.Collections.Generic;
using Model;
namespace BLL
{
	/// <summary>
	/// V_EARNING
	/// </summary>
	public class V_EARNING:RemoveCaches
	{
		/// <summary>
		/// Created once per instance; every method below uses it.
		/// </summary>
		private readonly IDAL.IV_EARNING dal=DALFactory.DataAccess.CreateV_EARNING();
		public V_EARNING():base("V_EARNING_")
		{}
		

		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.V_EARNING model)
		{
			string returnValue = dal.Add(model);
			// A null returned key marks a failed insert, so caches are kept.
			if (Caches.EnableCache && returnValue != null)
			{
				RemoveCountCache();
				RemoveMaxCache();
				RemoveListCache();
			}
			return returnValue;
		}
		/// <summary>
		/// 批量增加数据
		/// </summary>
		public void Add(List<Model.V_EARNING> l)
		{
			// Results are not checked, so the aggregate caches are cleared after the loop whether
			// or not each insert succeeded.
			foreach(Model.V_EARNING model in l)
			{
				dal.Add(model);
			}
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
		public bool Update(Model.V_EARNING model)
		{
			bool returnValue = dal.Update(model);
			// The model entry for this DM is removed along with the list and count caches; the
			// Exists and Max caches are left as they are.
			if (Caches.EnableCache && returnValue)
			{
				RemoveModelCache(model.DM);
				RemoveListCache();
				RemoveCountCache();
			}
			return returnValue;

		}
		/// <summary>
		/// 批量更新数据
		/// </summary>
		public void Update(List<Model.V_EARNING> l)
		{
			foreach(Model.V_EARNING model in l)
			{
				bool returnValue = dal.Update(model);
				if(Caches.EnableCache && returnValue)
					RemoveModelCache(model.DM);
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
		public bool Delete(string DM)
		{
			// On success, every cache that could mention the removed DM is cleared.
			bool returnValue = dal.Delete(DM);
			if (Caches.EnableCache && returnValue)
			{
				RemoveExistsCache(DM);
				RemoveModelCache(DM);
				RemoveListCache();
				RemoveMaxCache();
				RemoveCountCache();
			}
			return returnValue;
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public void Delete(List<string> l)
		{
			// Keyed entries are removed per successful delete, and aggregate caches once at the
			// end.
			foreach(string DM in l)
			{
				bool returnValue = dal.Delete(DM);
				if(Caches.EnableCache && returnValue)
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
		

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string DM)
		{
			if(!Caches.EnableCache)
				return dal.Exists(DM);
			// DM must not be null, because ToString is called on it.
			string cacheKey = basicKey + "Exists_" + DM.ToString();
			object objModel = System.Web.HttpRuntime.Cache[cacheKey];
			if (objModel != null)
				return (bool)objModel;
			bool value = dal.Exists(DM);
			System.Web.Caching.AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetV_EARNINGCacheDependency();
			// A 20-minute sliding expiry keeps frequently checked keys cached; the dependency can
			// evict them sooner.
			Caches.TryAddCache(cacheKey,value,cacheDependency,System.Web.Caching.Cache.NoAbsoluteExpiration,TimeSpan.FromMinutes(20),System.Web.Caching.CacheItemPriority.Normal,null);
			return value;

		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.V_EARNING GetModel(string DM)
		{
			if(!Caches.EnableCache)
				return dal.GetModel(DM);
			
			string cacheKey = basicKey + "Model_" + DM.ToString();
			object objModel = System.Web.HttpRuntime.Cache[cacheKey];
			// A null read is treated as a miss, so the data layer is queried.
			if (objModel != null)
				return (Model.V_EARNING)objModel;
			Model.V_EARNING model = dal.GetModel(DM);
			System.Web.Caching.AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetV_EARNINGCacheDependency();
			Caches.TryAddCache(cacheKey,model,cacheDependency,System.Web.Caching.Cache.NoAbsoluteExpiration,TimeSpan.FromMinutes(20),System.Web.Caching.CacheItemPriority.Normal,null);
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.V_EARNING> GetAllList()
		{
			if(!Caches.EnableCache)
				return dal.GetList() as List<Model.V_EARNING>;
			string cacheKey = basicKey + "List_All";
			object objList = System.Web.HttpRuntime.Cache[cacheKey];
			if (objList != null)
				return (List<Model.V_EARNING>)objList;
			List<Model.V_EARNING> list = dal.GetList() as List<Model.V_EARNING>;
			System.Web.Caching.AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetV_EARNINGCacheDependency();
			// The full list is cached without time-based expiry.
			Caches.TryAddCache(cacheKey,list,cacheDependency,System.Web.Caching.Cache.NoAbsoluteExpiration,System.Web.Caching.Cache.NoSlidingExpiration,System.Web.Caching.CacheItemPriority.Normal,null);
			return list;
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public List<Model.V_EARNING> GetList(int pageSize,int pageIndex,string fldSort,bool sort,string strCondition, out int pageCount, out int count)
		{
			if (!Caches.EnableCache)
				return dal.GetList(pageSize,pageIndex,fldSort,sort,strCondition,out pageCount ,out count) as List<Model.V_EARNING>;
			// The sort field, direction, condition, page size and page index all go into the key;
			// for example, "DM", false, "", 10 and 2 give basicKey + "List_DM_False__10_2".
			string cacheKey = basicKey 
				+ "List_"+ fldSort 
				+ "_" + sort.ToString()
				+ "_" + strCondition
				+ "_" + pageSize.ToString()
				+ "_" + pageIndex.ToString()
				;
			object objModel = System.Web.HttpRuntime.Cache[cacheKey];
			if (objModel != null)
			{
				// The wrapper restores the page and record counts, so cached pages behave like
				// fresh queries.
				var p = (Model.PageData)objModel;
				pageCount = p.PageCount;
				count = p.Count;
				return (List<Model.V_EARNING>)p.Data;
			}
			
			List<Model.V_EARNING> list = dal.GetList(pageSize,pageIndex,fldSort,sort,strCondition,out pageCount ,out count) as List<Model.V_EARNING>;
			var pd = new Model.PageData(list, count, pageCount);
			System.Web.Caching.AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetV_EARNINGCacheDependency();
			// Index 3 or lower is cached at High priority and everything else at Normal.
			if (pageIndex <= 3)
				Caches.TryAddCache(cacheKey, pd, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
			else
				Caches.TryAddCache(cacheKey, pd, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);

			return list;
		}
		#endregion  BasicMethod
	}
}
