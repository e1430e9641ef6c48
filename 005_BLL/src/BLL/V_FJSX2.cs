/*
 * Caches reads of V_FJSX2 records, keyed by the string DM, in HttpRuntime.Cache in front of the
 * data-access object. A read builds a key from basicKey, a kind tag and its arguments, returns the
 * cached value on a hit, and otherwise fetches and stores it under the V_FJSX2 dependency. Writes
 * call the data layer and then the inherited Remove*Cache methods: per item only when the write
 * succeeded, and once after the loop for batches. When Caches.EnableCache is false, every call
 * simply forwards to the data layer.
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
	/// 业务逻辑类V_FJSX2
	/// </summary>
	public class V_FJSX2:RemoveCaches
	{
		/// <summary>
		/// Built by DALFactory.DataAccess when this object is constructed and used for all database
		/// access here.
		/// </summary>
		private readonly IDAL.IV_FJSX2 dal=DALFactory.DataAccess.CreateV_FJSX2();
		
		public V_FJSX2():base("V_FJSX2_"){ }	
		#region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.V_FJSX2 model)
        {
            string result = dal.Add(model);
            // A null result means nothing was inserted, so the cache is not touched.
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
        public void Add(List<Model.V_FJSX2> l)
        {
            // Per-row results are discarded. The shared entries are cleared once after the batch
            // regardless of how many rows went in.
            foreach (Model.V_FJSX2 model in l)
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
		public bool Update(Model.V_FJSX2 model)
		{
			bool result = dal.Update(model);
			// Invalidation only follows a successful update; the Max entry is kept.
			if (Caches.EnableCache && result)
			{
			    RemoveModelCache(model.DM);
				RemoveListCache();
				RemoveCountCache();
			}
			return result;
		}

        /// <summary>
        /// 更新一批数据
        /// </summary>
        public void Update(List<Model.V_FJSX2> l)
        {
            foreach (Model.V_FJSX2 model in l)
            {
                bool result = dal.Update(model);
				// Model entries go per item. The List and Count entries are cleared once after the
				// loop, even if no update succeeded.
				if(Caches.EnableCache && result){RemoveModelCache(model.DM);	}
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
		public bool Delete(string DM)
        {
            bool result = dal.Delete(DM);
            if (Caches.EnableCache && result)
			{
			    // Dropping the Exists entry stops a cached true from reporting the removed DM as
			    // still present.
			    RemoveExistsCache(DM);
                RemoveModelCache(DM);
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
		public bool Exists(string DM)
		{
            if (!Caches.EnableCache)
                return dal.Exists(DM);

            // A null DM throws NullReferenceException at ToString. For DM "A1" the key is basicKey
            // + "Exists_A1".
            string cacheKey = basicKey + "Exists_"+DM.ToString();
			// A cached false is non-null, so it is returned from the cache as well.
			if(HttpRuntime.Cache[cacheKey]!=null)
				return (bool)HttpRuntime.Cache[cacheKey];
			bool result = dal.Exists(DM);
            System.Web.Caching.AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetV_FJSX2CacheDependency();
			// The entry lasts 20 minutes past its last read unless the dependency removes it
			// sooner.
			Caches.TryAddCache(cacheKey,result,dependency,System.Web.Caching.Cache.NoAbsoluteExpiration,TimeSpan.FromMinutes(20),System.Web.Caching.CacheItemPriority.Normal,null);
			return result;
		}

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
		public Model.V_FJSX2 GetModel(string DM)
        {		
            if (!Caches.EnableCache)
                return dal.GetModel(DM);

            string cacheKey = basicKey + "Model_"+DM.ToString();
			// Because only non-null values count as hits, a DM with no record always goes back to
			// the data layer.
			if(HttpRuntime.Cache[cacheKey]!=null)
				return (Model.V_FJSX2)HttpRuntime.Cache[cacheKey];
			Model.V_FJSX2 model=dal.GetModel(DM);
            System.Web.Caching.AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetV_FJSX2CacheDependency();

			Caches.TryAddCache(cacheKey,model,dependency,System.Web.Caching.Cache.NoAbsoluteExpiration,TimeSpan.FromMinutes(20),System.Web.Caching.CacheItemPriority.Normal,null);
			return model;
		}


		/// <summary>
		/// 获得全部数据列表
		/// </summary>
		public List<Model.V_FJSX2> GetAllList()
		{
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.V_FJSX2>;

            // With no arguments there is one list entry, stored without sliding expiration.
            string cacheKey = basicKey + "List_All";
			if(HttpRuntime.Cache[cacheKey]!=null)
				return (List<Model.V_FJSX2>)HttpRuntime.Cache[cacheKey];
			List<Model.V_FJSX2> list=dal.GetList() as List<Model.V_FJSX2>;
            System.Web.Caching.AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetV_FJSX2CacheDependency();

			Caches.TryAddCache(cacheKey,list,dependency,System.Web.Caching.Cache.NoAbsoluteExpiration,System.Web.Caching.Cache.NoSlidingExpiration,System.Web.Caching.CacheItemPriority.Normal,null);
			return list;
		}
		
		/// <summary>
		/// 获得分页后的数据集,同时返回分页页数和总条数
		/// </summary>
		public List<Model.V_FJSX2> GetList(int pageSize,int pageIndex,string fldSort,bool sort,string strCondition,out int pageCount,out int count)
		{
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.V_FJSX2>;

			// For fldSort "DM", sort true, condition "", pageSize 50 and pageIndex 1, the key is
			// basicKey + "List_DM_True__50_1".
			string cacheKey = basicKey + "List_"+ fldSort+"_"+sort.ToString() + "_"+strCondition+ "_"+pageSize.ToString()+ "_"+pageIndex.ToString();      
			if(HttpRuntime.Cache[cacheKey]!=null)
			{
				// On a hit the cached PageData supplies pageCount and count, so no query runs.
				Model.PageData pageData=(Model.PageData)HttpRuntime.Cache[cacheKey];
				pageCount=pageData.PageCount;
				count=pageData.Count;
				return (List<Model.V_FJSX2>)pageData.Data;
			}
			//从数据库抓取分页数据
			List<Model.V_FJSX2> list= dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition,out pageCount,out count) as List<Model.V_FJSX2>;
            Model.PageData pd = new Model.PageData(list, count, pageCount);
            System.Web.Caching.AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetV_FJSX2CacheDependency();
            // Index values of 3 or less get High priority and survive memory pressure longer than
            // later pages.
            if (pageIndex <= 3)
                Caches.TryAddCache(cacheKey, pd, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
            else
                Caches.TryAddCache(cacheKey, pd,dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);

			return list;
		}
		#endregion  BasicMethod
	}
}
