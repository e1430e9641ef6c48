/*
 * Business logic for COSTCITY rows, with a DALFactory data object behind it and the ASP.NET
 * HttpRuntime cache in front of its reads. Each read checks the cache, falls back to the data
 * layer on a miss, and stores the result with a DependencyFacade dependency so the entry drops
 * when that dependency changes. Writes reach the data layer first. Only when caching is enabled
 * are the inherited Exists, Model, List, Max and Count entries that the change can make stale
 * removed. The province and bulk-insert methods skip both the factory object and the cache and
 * call the SQL Server data class directly.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace BLL
{
    /// <summary>
    /// COSTCITY 的摘要说明。
    /// </summary>
    public class COSTCITY : RemoveCaches
	{
		/// <summary>
		/// Chosen by DALFactory; every cached read and every write below goes through this object,
		/// while the last three methods build their own SQL Server object instead.
		/// </summary>
		private readonly IDAL.ICOSTCITY dal=DALFactory.DataAccess.CreateCOSTCITY();
		public COSTCITY():base("COSTCITY_")
		{}

		#region  成员方法

		#region  增加
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.COSTCITY model)
		{
			
			// A non-null result counts as success, and only then are count, max and list entries
			// cleared, since a new row can change all three.
			string result=dal.Add(model);
            if (Caches.EnableCache && result != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;
		}

        /// <summary>
        /// Each row is inserted and its result ignored, then the shared entries are cleared once
        /// after the loop rather than per row. If a data layer call throws, the rows before it stay
        /// written and the clearing below is not reached.
        /// </summary>
        public void Add(List<Model.COSTCITY> l)
        {
            foreach (Model.COSTCITY model in l)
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
		#endregion  成员方法

		#region  修改

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.COSTCITY model)
		{
			
            // On success the cached model for this CC_TRANERCODE is dropped together with lists
            // and count; the max entry is left as it is.
            bool result=dal.Update(model);
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.CC_TRANERCODE);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
		}

        /// <summary>
        /// Model entries are dropped per row that updated, but lists and count are cleared once at
        /// the end, even when no row updated.
        /// </summary>
        public void Update(List<Model.COSTCITY> l)
        {
            foreach (Model.COSTCITY model in l)
            {
                bool result = dal.Update(model);
                if (Caches.EnableCache && result)
                {
                    RemoveModelCache(model.CC_TRANERCODE);
                }
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }
		#endregion  成员方法

		#region  删除数据

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string CC_TRANERCODE)
		{
			
			// Delete also removes the Exists entry, which may still hold true for this code, and
			// the max entry, since removing a row can change it.
			bool result=dal.Delete(CC_TRANERCODE);
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache(CC_TRANERCODE);
                RemoveModelCache(CC_TRANERCODE);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
		}

        /// <summary>
        /// Per-code entries are removed only for codes the data layer reports deleted; list, max
        /// and count are cleared once after the loop.
        /// </summary>
        public void Delete(List<string> l)
        {
            foreach (string code in l)
            {
                if (dal.Delete(code))
                {
                    if (Caches.EnableCache)
                    {
                        RemoveExistsCache(code);
                        RemoveModelCache(code);
                    }
                }
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }
		#endregion  成员方法

		#region  是否存在该记录
		
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string CC_TRANERCODE)
		{
			
			// With caching off, every call reaches the data layer. Otherwise the key is basicKey
			// plus Exists_ plus the code, so code 0101 gives basicKey + "Exists_0101".
			if(!Caches.EnableCache) return dal.Exists(CC_TRANERCODE);
			string key = basicKey + "Exists_" + CC_TRANERCODE;
			if(System.Web.HttpRuntime.Cache[key] !=null) return (bool)System.Web.HttpRuntime.Cache[key];
			bool result = dal.Exists(CC_TRANERCODE);
			System.Web.Caching.AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetCOSTCITYCacheDependency();
			// The answer lives until it goes unread for 20 minutes (sliding expiration) or the
			// dependency changes, whichever comes first.
			Caches.TryAddCache(key, result, aggregateCacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
			return result;
		}
		#endregion  是否存在该记录

		#region  得到一个对象实体

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.COSTCITY GetModel(string CC_TRANERCODE)
		{
			
			// Same cache-aside steps as Exists under a Model_ key, with the same 20-minute sliding
			// lifetime and dependency.
			if(!Caches.EnableCache) return dal.GetModel(CC_TRANERCODE);
			string key = basicKey + "Model_" + CC_TRANERCODE;
			if(System.Web.HttpRuntime.Cache[key] !=null) return (Model.COSTCITY)System.Web.HttpRuntime.Cache[key];
			Model.COSTCITY result = dal.GetModel(CC_TRANERCODE);
			System.Web.Caching.AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetCOSTCITYCacheDependency();
			Caches.TryAddCache(key, result, aggregateCacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
			return result;
		}
		#endregion  得到一个对象实体

		#region  得到一个列表实体

        /// <summary>
        /// The full list sits under a single List_All key with no time limit; only the dependency,
        /// eviction or removal ends it.
        /// </summary>
        public List<Model.COSTCITY> GetAllList()
        {
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.COSTCITY>;
            string key = basicKey + "List_All";
            if (System.Web.HttpRuntime.Cache[key] != null) return (List<Model.COSTCITY>)System.Web.HttpRuntime.Cache[key];
            List<Model.COSTCITY> result = dal.GetList() as List<Model.COSTCITY>;
            System.Web.Caching.AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetCOSTCITYCacheDependency();
            Caches.TryAddCache(key, result, aggregateCacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.COSTCITY> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.COSTCITY>;
			// Every query input is in the key, so each sort, filter, size and page is cached
			// apart. For example, fldSort ID, sort true, condition x=1, size 20 and page 2 give
			// basicKey + "List_ID_True_x=1_20_2".
			string key = basicKey + "List_" + fldSort + "_" + sort + "_" + strCondition + "_" + pageSize + "_" + pageIndex;
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                // A hit holds a PageData carrying the rows with their total and page counts, so
                // both out parameters are filled without a database call.
                Model.PageData result = (Model.PageData)System.Web.HttpRuntime.Cache[key];
                pageCount = result.PageCount;
                count = result.Count;
                return (List<Model.COSTCITY>)result.Data;
            }
            List<Model.COSTCITY> result2 = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.COSTCITY>;
			Model.PageData pageData = new Model.PageData(result2,count,pageCount);
			System.Web.Caching.AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetCOSTCITYCacheDependency();
            // Pages with index 3 or lower are stored at High priority, so memory pressure removes
            // Normal entries before them.
            if (pageIndex <= 3)
                Caches.TryAddCache(key, pageData, aggregateCacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
            else
                Caches.TryAddCache(key, pageData, aggregateCacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
			return result2;
		}

		#endregion  得到一个列表实体

        /// <summary>
        /// 获得快递省份数据列表
        /// </summary>
        /// <param name="code"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataSet GetCostCityProvince_List(string code, string id)
        {
            // Builds a new SQL Server data object per call and returns its DataSet unchanged and
            // uncached.
            SQLServerDAL.COSTCITY dalsql = new SQLServerDAL.COSTCITY();
            return dalsql.GetCostCityProvince_List(code, id);
        }

        /// <summary>
        /// 是否获得快递省份数据
        /// </summary>
        /// <param name="code"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool IsGetCostCityProvince(string code, string id)
        {
            SQLServerDAL.COSTCITY dalsql = new SQLServerDAL.COSTCITY();
            return dalsql.IsGetCostCityProvince(code, id);
        }

        /// <summary>
        /// 批量插入运费信息
        /// </summary>
        /// <param name="l"></param>
        /// <returns></returns>
        public bool TranCost_InsertMore(List<Model.COSTCITY> l)
        {
            // Sends the whole list to the SQL Server data class in one call and returns its bool;
            // no entry in this class's cache is removed here.
            SQLServerDAL.COSTCITY dalsql = new SQLServerDAL.COSTCITY();
            return dalsql.TranCost_InsertMore(l);
        }

		#endregion  成员方法
	}
}
