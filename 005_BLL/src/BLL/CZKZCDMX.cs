/*
 * Business logic for CZKZCDMX rows keyed by the integer MXBH, pairing a DALFactory data object
 * with the HttpRuntime cache. Reads follow cache-aside: look up a key built from basicKey, call
 * the data layer on a miss, then store the result with the DependencyFacade dependency for this
 * table. Writes hit the data layer first, then clear the inherited entries that the change can
 * affect. The two coupon queries go straight to the SQL Server data class and are never cached.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace BLL
{
    /// <summary>
    /// CZKZCDMX 的摘要说明。
    /// </summary>
    public class CZKZCDMX : RemoveCaches
	{
		/// <summary>
		/// Every cached read and write here goes through this factory-made object, while the coupon
		/// queries create their own SQL Server object.
		/// </summary>
		private readonly IDAL.ICZKZCDMX dal=DALFactory.DataAccess.CreateCZKZCDMX();
		public CZKZCDMX():base("CZKZCDMX_")
		{}

		#region  成员方法

		#region  增加
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.CZKZCDMX model)
		{
            // A zero result is treated as failure, and then no cache entry is touched. Any other
            // value clears count, max and lists, because one more row changes all of them.
            int result = dal.Add(model);
            if (Caches.EnableCache && result != 0)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;
        }

        /// <summary>
        /// The results of the individual inserts are not checked. The shared entries are cleared
        /// once after the loop, so a batch costs a single invalidation.
        /// </summary>
        public void Add(List<Model.CZKZCDMX> l)
        {
            foreach (Model.CZKZCDMX model in l)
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
		public bool Update(Model.CZKZCDMX model)
		{
			
            // Only the model entry for this MXBH is removed along with lists and count; max stays
            // cached.
            bool result=dal.Update(model);
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.MXBH);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
		}

        /// <summary>
        /// Model entries are removed row by row for successful updates, while lists and count are
        /// cleared once after the loop whatever the outcome.
        /// </summary>
        public void Update(List<Model.CZKZCDMX> l)
        {
            foreach (Model.CZKZCDMX model in l)
            {
                bool result = dal.Update(model);
                if (Caches.EnableCache && result)
                {
                    RemoveModelCache(model.MXBH);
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
		public bool Delete(int MXBH)
		{
			
			// A successful delete clears every kind of entry for this table, including Exists for
			// this MXBH, which could still read true.
			bool result=dal.Delete(MXBH);
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache((int)MXBH);
                RemoveModelCache(MXBH);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
		}

        /// <summary>
        /// The data layer decides per id; ids it fails to delete keep their Exists and Model
        /// entries.
        /// </summary>
        public void Delete(List<int> l)
        {
            foreach (int code in l)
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
		public bool Exists(int MXBH)
		{
			
			// The integer id is turned into text in the key, so MXBH 42 is cached as basicKey +
			// "Exists_42".
			if(!Caches.EnableCache) return dal.Exists(MXBH);
			string key = basicKey + "Exists_" + MXBH;
			if(System.Web.HttpRuntime.Cache[key] !=null) return (bool)System.Web.HttpRuntime.Cache[key];
			bool result = dal.Exists(MXBH);
			System.Web.Caching.AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetCZKZCDMXCacheDependency();
			// The entry ends after 20 minutes without a read or when the dependency changes,
			// whichever comes first.
			Caches.TryAddCache(key, result, aggregateCacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
			return result;
		}

        /// <summary>
        /// 根据金额(实付金额)查询优惠卷信息
        /// </summary>
        /// <param name="amount">实付金额</param><param name="date">当前系统时间</param>
        /// <returns>优惠券的所有信息</returns>
        public DataSet GetCouponCodeByAmount(decimal amount, DateTime date)
        {
             // The DataSet comes straight from a new SQL Server data object on each call, with no
             // caching.
             SQLServerDAL.CZKZCDMX sql = new  SQLServerDAL.CZKZCDMX() ;
            return sql.GetCouponCodeByAmount(amount, date);
        }

        /// <summary>
        /// 根据商品单据编号和当前日期获取可用优惠券
        /// </summary>
        /// <param name="date">当前系统时间</param>
        /// <param name="djbh">商品单据编号</param>
        /// <returns></returns>
        public DataSet GetUsableCoupon(DateTime date ,string djbh)
        {
            // Same direct, uncached SQL Server call as the amount query, here driven by date and
            // djbh.
            SQLServerDAL.CZKZCDMX sql = new  SQLServerDAL.CZKZCDMX();
            return sql.GetUsableCoupon(date, djbh);
        }

		#endregion  是否存在该记录

		#region  得到一个对象实体

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.CZKZCDMX GetModel(int MXBH)
		{
			
			// Same cache-aside steps as Exists but under a Model_ key, with the same lifetime.
			if(!Caches.EnableCache) return dal.GetModel(MXBH);
			string key = basicKey + "Model_" + MXBH;
			if(System.Web.HttpRuntime.Cache[key] !=null) return (Model.CZKZCDMX)System.Web.HttpRuntime.Cache[key];
			Model.CZKZCDMX result = dal.GetModel(MXBH);
			System.Web.Caching.AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetCZKZCDMXCacheDependency();
			Caches.TryAddCache(key, result, aggregateCacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
			return result;
		}
		#endregion  得到一个对象实体

		#region  得到一个列表实体

        /// <summary>
        /// The whole table is cached under List_All with neither absolute nor sliding expiry, so
        /// only the dependency, eviction or removal ends it.
        /// </summary>
        public List<Model.CZKZCDMX> GetAllList()
        {
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.CZKZCDMX>;
            string key = basicKey + "List_All";
            if (System.Web.HttpRuntime.Cache[key] != null) return (List<Model.CZKZCDMX>)System.Web.HttpRuntime.Cache[key];
            List<Model.CZKZCDMX> result = dal.GetList() as List<Model.CZKZCDMX>;
            System.Web.Caching.AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetCZKZCDMXCacheDependency();
            Caches.TryAddCache(key, result, aggregateCacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.CZKZCDMX> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.CZKZCDMX>;
			// The key holds sort field, direction, condition, size and index in that order. For
			// example, MXBH, false, empty, 10 and 1 give basicKey + "List_MXBH_False__10_1".
			string key = basicKey + "List_" + fldSort + "_" + sort + "_" + strCondition + "_" + pageSize + "_" + pageIndex;
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                // The stored PageData carries the counts with the rows, which lets a hit set both
                // out values without calling the data layer.
                Model.PageData result = (Model.PageData)System.Web.HttpRuntime.Cache[key];
                pageCount = result.PageCount;
                count = result.Count;
                return (List<Model.CZKZCDMX>)result.Data;
            }
            List<Model.CZKZCDMX> result2 = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.CZKZCDMX>;
			Model.PageData pageData = new Model.PageData(result2,count,pageCount);
			System.Web.Caching.AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetCZKZCDMXCacheDependency();
            // Index 3 and below get High priority, so under memory pressure they are kept longer
            // than later pages.
            if (pageIndex <= 3)
                Caches.TryAddCache(key, pageData, aggregateCacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
            else
                Caches.TryAddCache(key, pageData, aggregateCacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
			return result2;
		}

		#endregion  得到一个列表实体

		#endregion  成员方法
	}
}
