/*
 * Wraps the RETURNDOC data-access object from DALFactory with HttpRuntime.Cache when
 * Caches.EnableCache is on. Reads look up a key built from basicKey. On a miss they load from the
 * data layer and store the result through Caches.TryAddCache, with a dependency from
 * CacheDependencyFactory, so later calls with the same arguments can be served from memory.
 * Successful writes call the base-class removal methods that match the change. GetModelDataSet,
 * GetListMULU and the two lookups at the end go to the data layer directly and never use the
 * cache.
 */
using System.Collections.Generic;
using System.Web;

namespace BLL
{
	public class RETURNDOC : RemoveCaches
	{
		private readonly IDAL.IRETURNDOC dal = DALFactory.DataAccess.CreateRETURNDOC();
		public RETURNDOC():base("RETURNDOC_"){}
		public string Add(Model.RETURNDOC model)
		{
			var res = dal.Add(model);
			// Add returns a string; a null result counts as failure and leaves the cache
			// untouched.
			if (!Caches.EnableCache || res == null) return res; 
			RemoveCountCache();
			RemoveMaxCache();
			RemoveListCache();
			return res; 

		}
		public void Add(List<Model.RETURNDOC> l)
		{
			foreach(var m in l)
			{
				dal.Add(m);
			}
			if (!Caches.EnableCache)  return ; 
			RemoveCountCache();
			RemoveMaxCache();
			RemoveListCache();
		}
		public bool Update(Model.RETURNDOC model)
		{
			var res = dal.Update(model);
			if (!Caches.EnableCache || !res) return res; 
			RemoveModelCache(model.RD_ID);
			RemoveListCache();
			RemoveCountCache();
			return res; 

		}
		public void Update(List<Model.RETURNDOC> l)
		{
			foreach(var m in l)
			{
				var res = dal.Update(m);
				if(Caches.EnableCache && res)RemoveModelCache(m.RD_ID);
			}
			if (!Caches.EnableCache)  return ; 
			RemoveListCache();
			RemoveCountCache();
		}
		public bool Delete(string RD_ID)
		{
			var res = dal.Delete(RD_ID);
			if (!Caches.EnableCache || !res) return res; 
			// Unlike Update, a delete also clears the Exists entry for this id, whose cached true
			// would no longer hold.
			RemoveExistsCache(RD_ID);
			RemoveModelCache(RD_ID);
			RemoveListCache();
			RemoveMaxCache();
			RemoveCountCache();
			return res;
		}
		public void Delete(List<string> l)
		{
			foreach(var k in l)
			{
			var res = dal.Delete(k);
			if(Caches.EnableCache && res)
			{
				RemoveExistsCache(k);
				RemoveModelCache(k); 
				}
			}
			if (!Caches.EnableCache)  return ; 
			RemoveListCache();
			RemoveMaxCache();
			RemoveCountCache();
		}
		public bool Exists(string RD_ID)
		{
			if (!Caches.EnableCache) return dal.Exists(RD_ID);
			// With caching on, a null RD_ID throws here at ToString.
			string cachekey = basicKey + "Exists_" + RD_ID.ToString();
			if (HttpRuntime.Cache[cachekey] != null)
				return (bool)HttpRuntime.Cache[cachekey];
			var res = dal.Exists(RD_ID);
			var dependency = CacheDependencyFactory.DependencyFacade.GetRETURNDOCCacheDependency();
			// The value is kept for 20 minutes after its last access (sliding expiration) and is
			// also tied to the RETURNDOC dependency from the factory.
			Caches.TryAddCache(cachekey, res, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
			return  res; 

		}
		public Model.RETURNDOC GetModel(string RD_ID)
		{
			if (!Caches.EnableCache) 
						return dal.GetModel(RD_ID);
			string cachekey = basicKey + "Model_" + RD_ID.ToString();
			if (HttpRuntime.Cache[cachekey] != null)
				return (Model.RETURNDOC)HttpRuntime.Cache[cachekey];
			var model = dal.GetModel(RD_ID);
			var dependency = CacheDependencyFactory.DependencyFacade.GetRETURNDOCCacheDependency();
			Caches.TryAddCache(cachekey, model, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
			return model; 

		}
		public System.Data.DataSet GetModelDataSet(string RD_ID)
		{
			return dal.GetModelDataSet(RD_ID);
		}
		
		
		public List<Model.RETURNDOC> GetAllList()
		{
				if (!Caches.EnableCache) 
			return  dal.GetList() as List<Model.RETURNDOC>;
			string cachekey = basicKey + "List_" + "All";
			if (HttpRuntime.Cache[cachekey] != null)
				return (List<Model.RETURNDOC>)HttpRuntime.Cache[cachekey];
			var res = dal.GetList() as List<Model.RETURNDOC>;
			var dependency = CacheDependencyFactory.DependencyFacade.GetRETURNDOCCacheDependency();
			// The full list has neither absolute nor sliding expiration, so it stays until the
			// dependency, a removal call or memory pressure evicts it.
			Caches.TryAddCache(cachekey, res, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
			return res ; 
		}
		public List<Model.RETURNDOC> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
				if (!Caches.EnableCache) 
					return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount,out count) as List<Model.RETURNDOC>;
			var cachekey = basicKey + "List_" + fldSort + "_" + sort + "_" + strCondition + "_" + pageSize + "_" + pageIndex;
			if (HttpRuntime.Cache[cachekey] != null)
				{
					var pageData = (Model.PageData)HttpRuntime.Cache[cachekey];
					pageCount = pageData.PageCount;
					count = pageData.Count;
					return (List<Model.RETURNDOC>)pageData.Data; 
				}
			var l = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount,out count) as List<Model.RETURNDOC>;
			// Stores the page together with its totals so that a later cache hit can fill
			// pageCount and count without a query.
			var pds= new Model.PageData(l, count, pageCount);
			var dependency = CacheDependencyFactory.DependencyFacade.GetRETURNDOCCacheDependency();
            // Pages with an index up to 3 get High priority and later ones get Normal, so under
            // memory pressure the cache tends to drop deep pages first. For example, pageIndex 2
            // is stored as High and pageIndex 4 as Normal.
            if (pageIndex > 3)
            {
                Caches.TryAddCache(cachekey, pds, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            }
            else
            {
                Caches.TryAddCache(cachekey, pds, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
            }
			return l;
		}
		
		public System.Data.DataSet GetListMULU(string tabName, string fldName, string ID, bool Disk, int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
				
					// Passes the table, field and id names through unchanged and bypasses the
					// cache.
					return dal.GetListMULU( tabName,  fldName,  ID,  Disk, pageSize, pageIndex, fldSort, sort, strCondition, out pageCount,out count);
			
			
			
		}


        /// <summary>
        /// 返回根据客户编号查询的已确认退货记录（此方法也可以用来判断是否可以修改客户编号）
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public System.Data.DataSet GetReturnDocByCustomerId(string customerId)
        {
            // Uses a new SQLServerDAL.RETURNDOC rather than the factory instance, and no cache.
            SQLServerDAL.RETURNDOC dar = new SQLServerDAL.RETURNDOC();
            return dar.GetReturnDocByCustomerID(customerId);
        }

        /// <summary>
        /// 判断失败的退货单号是否存在
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public bool IsExistNonAuditReturnDoc(string orderId)
        {
            SQLServerDAL.RETURNDOC da = new SQLServerDAL.RETURNDOC();
            // True when the first table of the returned DataSet has at least one row; a DataSet
            // with no tables throws here.
            return da.GetNonAuditReturnDocByOrderId(orderId).Tables[0].Rows.Count > 0;
        }


    }
}
