/*
 * Wraps the Area data-access object with an HttpRuntime.Cache layer. Reads build a key from
 * basicKey, a kind tag and the arguments, return a cached value on a hit, and otherwise ask the
 * data layer and store the result under the Area dependency from CacheDependencyFactory. Writes go
 * straight to the data layer and then call the inherited Remove*Cache methods. Single-item writes
 * call them only when the write reports success; batch writes call them once after the loop. With
 * Caches.EnableCache off, every method is a pass-through to the data layer.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web;


using Model;
namespace BLL
{
	/// <summary>
	/// 业务逻辑类Area
	/// </summary>
	public class Area:RemoveCaches
	{
		/// <summary>
		/// Created once per instance by DALFactory.DataAccess; every read and write below goes
		/// through this object.
		/// </summary>
		private readonly IDAL.IArea dal=DALFactory.DataAccess.CreateArea();
		
		public Area():base("Area_"){ }	
		#region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.Area model)
        {
            // A null return counts as a failed insert, so the cache is left untouched in that
            // case.
            string result = dal.Add(model);
            if(Caches.EnableCache && result!=null)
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
        public void Add(List<Model.Area> l)
        {
            // Individual results are ignored. The shared entries are cleared once after the loop,
            // so a 100-row batch causes one round of removals rather than 100.
            foreach (Model.Area model in l)
            {
                dal.Add(model);
            }
			if(Caches.EnableCache)
			{
				RemoveCountCache();
				RemoveMaxCache();
				RemoveListCache();
			}
        }
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Area model)
		{
			// Only a successful update invalidates anything. Unlike Add and Delete, the Max entry
			// is left in place.
			bool result = dal.Update(model);
			if (Caches.EnableCache && result)
			{
			    RemoveModelCache(model.CityId);
				RemoveListCache();
				RemoveCountCache();
			}
			return result;
		}

        /// <summary>
        /// 更新一批数据
        /// </summary>
        public void Update(List<Model.Area> l)
        {
            foreach (Model.Area model in l)
            {
                bool result = dal.Update(model);
				// Model entries are dropped per item inside the loop. List and count entries are
				// cleared once afterwards, even if no update succeeded.
				if(Caches.EnableCache && result){RemoveModelCache(model.CityId);	}
            }
			if(Caches.EnableCache)
			{
				RemoveListCache();
				RemoveCountCache();
			}
        }

        
        /// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string CityId)
        {
            bool result = dal.Delete(CityId);
            if (Caches.EnableCache && result)
			{
			    // The Exists entry must go too; otherwise a cached true could outlive the deleted
			    // row until its dependency or sliding timeout fires.
			    RemoveExistsCache(CityId);
                RemoveModelCache(CityId);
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
            foreach (string n in l)
            {
                bool result = dal.Delete(n);
				if(Caches.EnableCache && result){RemoveExistsCache(n);RemoveModelCache(n);}
            }
			if(Caches.EnableCache)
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
            if (!Caches.EnableCache)
                return dal.Exists(CityId);

            // A null CityId throws NullReferenceException here before any lookup. For id "0101"
            // the key is basicKey + "Exists_0101".
            string cacheKey = basicKey + "Exists_"+CityId.ToString();
			// A boxed false is non-null, so negative answers are also served from the cache.
			if(HttpRuntime.Cache[cacheKey]!=null)
				return (bool)HttpRuntime.Cache[cacheKey];
			bool result = dal.Exists(CityId);
            System.Web.Caching.AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetAreaCacheDependency();
			// The 20-minute sliding expiration keeps the entry alive only while it keeps being
			// read.
			Caches.TryAddCache(cacheKey,result,dependency,System.Web.Caching.Cache.NoAbsoluteExpiration,TimeSpan.FromMinutes(20),System.Web.Caching.CacheItemPriority.Normal,null);
			return result;
		}

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
		public Model.Area GetModel(string AreaId)
        {		
            if (!Caches.EnableCache)
                return dal.GetModel(AreaId);

            string cacheKey = basicKey + "Model_"+AreaId.ToString();
			// A null model is never stored as a hit here, so lookups of an absent id always reach
			// the data layer.
			if(HttpRuntime.Cache[cacheKey]!=null)
				return (Model.Area)HttpRuntime.Cache[cacheKey];
			Model.Area model=dal.GetModel(AreaId);
            System.Web.Caching.AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetAreaCacheDependency();

			Caches.TryAddCache(cacheKey,model,dependency,System.Web.Caching.Cache.NoAbsoluteExpiration,TimeSpan.FromMinutes(20),System.Web.Caching.CacheItemPriority.Normal,null);
			return model;
		}


		/// <summary>
		/// 获得全部数据列表
		/// </summary>
		public List<Model.Area> GetAllList(string CityId)
		{
            if (!Caches.EnableCache)
                return dal.GetList(CityId) as List<Model.Area>;

            // A null CityId concatenates as empty, giving basicKey + "List_".
            string cacheKey = basicKey + "List_" + CityId;
			if(HttpRuntime.Cache[cacheKey]!=null)
				return (List<Model.Area>)HttpRuntime.Cache[cacheKey];
			List<Model.Area> list=dal.GetList(CityId) as List<Model.Area>;
            System.Web.Caching.AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetAreaCacheDependency();

			// List entries have no sliding expiration; they stay until the dependency or cache
			// eviction removes them.
			Caches.TryAddCache(cacheKey,list,dependency,System.Web.Caching.Cache.NoAbsoluteExpiration,System.Web.Caching.Cache.NoSlidingExpiration,System.Web.Caching.CacheItemPriority.Normal,null);
			return list;
		}
		
		/// <summary>
		/// 获得分页后的数据集,同时返回分页页数和总条数
		/// </summary>
		public List<Model.Area> GetList(int pageSize,int pageIndex,string fldSort,bool sort,string strCondition,out int pageCount,out int count)
		{
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.Area>;

			// Every argument that shapes the page goes into the key. For fldSort "Name", sort
			// true, empty condition, pageSize 20 and pageIndex 2, the key is basicKey +
			// "List_Name_True__20_2".
			string cacheKey = basicKey + "List_"+ fldSort+"_"+sort.ToString() + "_"+strCondition+ "_"+pageSize.ToString()+ "_"+pageIndex.ToString();      
			if(HttpRuntime.Cache[cacheKey]!=null)
			{
				// PageData is cached whole, so a hit can restore both out values without a
				// database call.
				Model.PageData pageData=(Model.PageData)HttpRuntime.Cache[cacheKey];
				pageCount=pageData.PageCount;
				count=pageData.Count;
				return (List<Model.Area>)pageData.Data;
			}
			//从数据库抓取分页数据
			List<Model.Area> list= dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition,out pageCount,out count) as List<Model.Area>;
            Model.PageData pd = new Model.PageData(list, count, pageCount);
            System.Web.Caching.AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetAreaCacheDependency();
            // Pages with an index of 3 or less get High priority, so the cache evicts them later
            // than deeper pages under memory pressure.
            if (pageIndex <= 3)
                Caches.TryAddCache(cacheKey, pd, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
            else
                Caches.TryAddCache(cacheKey, pd,dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);

			return list;
		}
		#endregion  BasicMethod
	}
}
