/*
 * Caches margin adjustment detail records keyed by MA_ID, with the same read and invalidation
 * pattern as the other BLL entity classes. Reads return a cached entry when Caches.EnableCache is
 * on and one exists, or query the data layer and store the result under a table dependency.
 * Successful writes clear the cache groups they can affect: entity, Exists, list, Max and Count.
 * Extension helpers build a six-column DataSet for new detail rows and pass lookups by ID straight
 * to SQLServerDAL.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DALFactory;
using CacheDependencyFactory;
using Model;

namespace BLL
{
	/// <summary>
	/// MarginAdjustDetail
	/// </summary>
	public class MarginAdjustDetail:RemoveCaches
	{
		/// <summary>
		/// Factory-made data access used by all BasicMethod calls; the extension queries bypass it.
		/// </summary>
		private readonly IDAL.IMarginAdjustDetail dal=DataAccess.CreateMarginAdjustDetail();
        /// <summary>
        /// Gives RemoveCaches the prefix for this entity.
        /// </summary>
        public MarginAdjustDetail()
            :base("MarginAdjustDetail_")
        { }


		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.MarginAdjustDetail model)
		{
			string result = dal.Add(model);
            // A null return from dal.Add means nothing was stored, so the caches are kept.
            if (Caches.EnableCache && result != null)
            {
                //删除Count缓存
                RemoveCountCache();
                //删除Max缓存
                RemoveMaxCache();
                //删除列表缓存       
                RemoveListCache();
            }
            return result;
    
		}
        /// <summary>
        /// 批量增加
        /// </summary>
        public void Add(List<Model.MarginAdjustDetail> l)
        {
            // Items are inserted in order without checking results; a failure partway leaves
            // earlier items stored.
            foreach (Model.MarginAdjustDetail model in l)
            {
                dal.Add(model);
            }
            // Count, Max and list are cleared once after the loop, not per item.
            if (Caches.EnableCache)
            {
                //删除Count缓存
                RemoveCountCache();
                //删除Max缓存
                RemoveMaxCache();
                //删除列表缓存
                RemoveListCache();
            }
        }
       

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.MarginAdjustDetail model)
		{
			bool result = dal.Update(model);
            // Exists and Max entries survive an update; only entity, list and Count are dropped.
            if (Caches.EnableCache && result)
            {
                //删除实体缓存
                RemoveModelCache(model.MA_ID);

                //删除列表缓存       
                RemoveListCache();
                //删除Count缓存
                RemoveCountCache();

            }
            return result;
		}

        /// <summary>
        /// 批量更新
        /// </summary>
        public void Update(List<Model.MarginAdjustDetail> l)
        {
            foreach (Model.MarginAdjustDetail model in l)
            {
                bool result = dal.Update(model);
                // The entity entry for MA_ID is removed only when that item's update returned
                // true.
                if (Caches.EnableCache && result) RemoveModelCache(model.MA_ID);
            }
            // Runs after the loop regardless of how many updates succeeded.
            if (Caches.EnableCache)
            {
                //删除列表缓存       
                RemoveListCache();
                //删除Count缓存
                RemoveCountCache();
            }
        }
		

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string MA_ID)
		{
            bool result = dal.Delete(MA_ID);
            // All five groups are cleared, so a stale true in the Exists cache cannot outlive the
            // row.
            if (Caches.EnableCache && result)
            {
                //删除存在缓存
                RemoveExistsCache(MA_ID);
                //删除实体缓存
                RemoveModelCache(MA_ID);
                //删除列表缓存
                RemoveListCache();
                //删除Max缓存
                RemoveMaxCache();
                //删除Count缓存
                RemoveCountCache();
            }
            return result;
		}
        /// <summary>
        /// 批量删除
        /// </summary>
        public void Delete(List<string> l)
        {
            foreach (string MA_ID in l)
            {
                bool result = dal.Delete(MA_ID);
                // Per-ID Exists and entity entries go only for successful deletes; the shared
                // groups follow once after the loop.
                if (Caches.EnableCache && result)
                {
                    //删除存在缓存
                    RemoveExistsCache(MA_ID);
                    //删除实体缓存
                    RemoveModelCache(MA_ID);
                }
            }
            if (Caches.EnableCache)
            {
                //删除列表缓存
                RemoveListCache();
                //删除Max缓存
                RemoveMaxCache();
                //删除Count缓存
                RemoveCountCache();
            }
        }
		

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string MA_ID)
		{
            // Caching off means a direct query with no key built.
            if (!Caches.EnableCache) return dal.Exists(MA_ID);
            // A null MA_ID throws NullReferenceException at ToString before any query.
            string cacheKey = basicKey + "Exists_" + MA_ID.ToString();
            // A stored false is still non-null, so it is returned without querying.
            if (System.Web.HttpRuntime.Cache[cacheKey] != null) return (bool)System.Web.HttpRuntime.Cache[cacheKey];
            bool model = dal.Exists(MA_ID);
            var dep = CacheDependencyFactory.DependencyFacade.GetMarginAdjustDetailCacheDependency();
            // Entry expires after 20 minutes without a read, or sooner if the dependency changes.
            Caches.TryAddCache(cacheKey, model, dep, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20d), System.Web.Caching.CacheItemPriority.Normal, null); 
            return model;
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.MarginAdjustDetail GetModel(string MA_ID)
		{
            if (!Caches.EnableCache) return dal.GetModel(MA_ID);
            string cacheKey = basicKey + "Model_" + MA_ID.ToString();
            // A null model is never a hit, so missing IDs are queried again each time.
            if (System.Web.HttpRuntime.Cache[cacheKey] != null) return (Model.MarginAdjustDetail)System.Web.HttpRuntime.Cache[cacheKey];
            Model.MarginAdjustDetail model = dal.GetModel(MA_ID);
            var dep = CacheDependencyFactory.DependencyFacade.GetMarginAdjustDetailCacheDependency();
            Caches.TryAddCache(cacheKey, model, dep, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20d), System.Web.Caching.CacheItemPriority.Normal, null); 
            return model;
		}


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.MarginAdjustDetail> GetAllList()
		{
            if (!Caches.EnableCache) return dal.GetList() as List<Model.MarginAdjustDetail>;
            string cacheKey = basicKey + "List_All";
            if (System.Web.HttpRuntime.Cache[cacheKey] != null) return (List<Model.MarginAdjustDetail>)System.Web.HttpRuntime.Cache[cacheKey];
            var l = (dal.GetList() as List<Model.MarginAdjustDetail>);
            var dep = CacheDependencyFactory.DependencyFacade.GetMarginAdjustDetailCacheDependency();
            // Stored with no expiration; only the dependency or cache eviction drops it.
            Caches.TryAddCache(cacheKey, l, dep, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null); 
            return l;
		}
        /// <summary>
        /// 分页获取数据
        /// </summary>
        public List<Model.MarginAdjustDetail> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache) return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.MarginAdjustDetail>; 
            // For fldSort "MA_ID", sort false, condition "x=1", pageSize 10, pageIndex 1, the key
            // is basicKey + "List_MA_ID_False_x=1_10_1"; any differing argument caches a separate
            // page.
            string cacheKey = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (System.Web.HttpRuntime.Cache[cacheKey] != null)
            {
                // The hit path unpacks PageData so pageCount and count are set without a query.
                Model.PageData p = (Model.PageData)System.Web.HttpRuntime.Cache[cacheKey];
                pageCount = p.PageCount;
                count = p.Count;
                return (List<Model.MarginAdjustDetail>)p.Data;
            }
            List<Model.MarginAdjustDetail> l = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.MarginAdjustDetail>;
            Model.PageData model = new Model.PageData(l, count, pageCount);
            var dep = CacheDependencyFactory.DependencyFacade.GetMarginAdjustDetailCacheDependency();
            // Pages up to index 3 are stored at High priority so they outlast later pages under
            // memory pressure.
            if (pageIndex <= 3) Caches.TryAddCache(cacheKey, model, dep, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null); 
            else Caches.TryAddCache(cacheKey, model, dep, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            return l;
        }
        

        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 创建临时明细表
        /// </summary>
        public System.Data.DataSet CreateTempDataTable()
        {
            // One unnamed table: MAD_AMT is Decimal, and the other five columns are String.
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.DataColumn dc = new System.Data.DataColumn();

            //添加ID列
            dc.DataType = System.Type.GetType("System.String");
            // The six names here must match those AddDataRowToDataTable writes.
            dc.ColumnName = "MAD_ID";
            dt.Columns.Add(dc);
			
            //添加MAD_CustomerID列
            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "MAD_CustomerID";
            dt.Columns.Add(dc);

//添加CT_NAME列
dc = new System.Data.DataColumn();
dc.DataType = System.Type.GetType("System.String");
dc.ColumnName = "CT_NAME";
dt.Columns.Add(dc);

//添加GKMC列
dc = new System.Data.DataColumn();
dc.DataType = System.Type.GetType("System.String");
dc.ColumnName = "GKMC";
dt.Columns.Add(dc);

//添加MAD_AMT列
dc = new System.Data.DataColumn();
dc.DataType = System.Type.GetType("System.Decimal");
dc.ColumnName = "MAD_AMT";
dt.Columns.Add(dc);

//添加MAD_Note列
dc = new System.Data.DataColumn();
dc.DataType = System.Type.GetType("System.String");
dc.ColumnName = "MAD_Note";
dt.Columns.Add(dc);

            // Returned inside a DataSet because the row helper reads Tables[0].
            System.Data.DataSet ds = new System.Data.DataSet();
            ds.Tables.Add(dt);
            return ds;
        }
        /// <summary>
        /// 添加数据到DataSet
        /// </summary>
        public System.Data.DataSet AddDataRowToDataTable(System.Data.DataSet dst,string detailCode,string customerCode,string customerName,string ctname)
        {
             // Requires the DataSet from CreateTempDataTable; an unknown column name makes the
             // indexer throw ArgumentException.
             System.Data.DataRow dr = dst.Tables[0].NewRow();
			 dr["MAD_ID"] = detailCode;
			 dr["MAD_CustomerID"] = customerCode;
			 // Note the parameter order: ctname is last but fills CT_NAME, while customerName
			 // fills GKMC.
			 dr["CT_NAME"] = ctname;
			 dr["GKMC"] = customerName;
			 // Every new row starts with amount 0 and an empty note, which the caller is expected
			 // to fill in later.
			 dr["MAD_AMT"] = 0;
			 dr["MAD_Note"] = "";
			// The row goes into the caller's DataSet, which is returned for chaining.
			dst.Tables[0].Rows.Add(dr);
			return dst;
        }

        public System.Data.DataSet GetDetailsById(string id)
        {
            // Reads through a new SQLServerDAL object each call, skipping dal and the cache.
            return (new SQLServerDAL.MarginAdjustDetail()).GetDetailsById(id);
        
        }
        public System.Data.DataSet GetDetails(string id)
        {
            return (new SQLServerDAL.MarginAdjustDetail()).GetDetails(id);

        }
        public System.Data.DataSet GetCustomerTypeByCustomerId(string customerId)
        {
            // Also uncached: each customer-type lookup is a fresh query through SQLServerDAL.
            return (new SQLServerDAL.MarginAdjustDetail()).GetCustomerTypeByCustomerId(customerId);

        }


        #endregion
    }
}
