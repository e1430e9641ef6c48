/*
 * Caches customer type change detail records in System.Web.HttpRuntime.Cache and otherwise passes
 * every call to the factory-made data layer. Reads check Caches.EnableCache: when it is off they
 * query directly; when it is on they build a key from basicKey plus the arguments, return a hit,
 * or query and store the result with a table cache dependency. Writes hit the data layer first,
 * then, if caching is on and the write succeeded, clear the cache groups the write could have made
 * stale. Helpers also build and fill an in-memory DataSet shaped like the detail rows.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Model;
using DALFactory;
using CacheDependencyFactory;

namespace BLL
{
	/// <summary>
	/// CustomerTypeChangeDocDetail
	/// </summary>
	public class CustomerTypeChangeDocDetail:RemoveCaches
	{
		/// <summary>
		/// Every BasicMethod goes through this factory-made object, while the ExtensionMethod
		/// queries at the end create their own SQLServerDAL instance instead.
		/// </summary>
		private readonly IDAL.ICustomerTypeChangeDocDetail dal=DataAccess.CreateCustomerTypeChangeDocDetail();
        /// <summary>
        /// Hands RemoveCaches this entity's name prefix; the class body never reads the string
        /// itself.
        /// </summary>
        public CustomerTypeChangeDocDetail()
            :base("CustomerTypeChangeDocDetail_")
        { }


		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.CustomerTypeChangeDocDetail model)
		{
			// A null result counts as a failed insert and leaves every cache untouched; any
			// non-null value goes back to the caller unchanged.
			string result = dal.Add(model);
            // A new row changes the count, possibly the Max value and every list or page, so those
            // three groups are cleared; no entity entry is removed.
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
        public void Add(List<Model.CustomerTypeChangeDocDetail> l)
        {
            // Inserts one by one and ignores each result, so one failed item does not stop the
            // rest; an empty list makes no data call.
            foreach (Model.CustomerTypeChangeDocDetail model in l)
            {
                dal.Add(model);
            }
            // The three groups are cleared once after the loop, whether or not any insert
            // succeeded.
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
		public bool Update(Model.CustomerTypeChangeDocDetail model)
		{
			bool result = dal.Update(model);
            // An update drops the entity, list and Count entries, but leaves the Exists and Max
            // entries in place.
            if (Caches.EnableCache && result)
            {
                //删除实体缓存
                RemoveModelCache(model.Change_MainID);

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
        public void Update(List<Model.CustomerTypeChangeDocDetail> l)
        {
            foreach (Model.CustomerTypeChangeDocDetail model in l)
            {
                bool result = dal.Update(model);
                // Inside the loop only the updated record's entity entry, keyed by Change_MainID,
                // is dropped, and only when its update succeeded.
                if (Caches.EnableCache && result) RemoveModelCache(model.Change_MainID);
            }
            // List and Count are cleared once after the loop, even when the list was empty or
            // every update failed.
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
		public bool Delete(string Change_MainID)
		{
            bool result = dal.Delete(Change_MainID);
            // A successful delete clears all five groups, including the cached Exists flag, so a
            // later Exists call queries again instead of returning a stored true.
            if (Caches.EnableCache && result)
            {
                //删除存在缓存
                RemoveExistsCache(Change_MainID);
                //删除实体缓存
                RemoveModelCache(Change_MainID);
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
            foreach (string Change_MainID in l)
            {
                bool result = dal.Delete(Change_MainID);
                // Per-record entries are cleared only for IDs whose delete succeeded; shared
                // groups wait until after the loop.
                if (Caches.EnableCache && result)
                {
                    //删除存在缓存
                    RemoveExistsCache(Change_MainID);
                    //删除实体缓存
                    RemoveModelCache(Change_MainID);
                }
            }
            // Runs even if no delete succeeded, so an empty list still clears list, Max and Count.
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
		public bool Exists(string Change_MainID)
		{
            // With caching off, no key is built and the data layer answers every call.
            if (!Caches.EnableCache) return dal.Exists(Change_MainID);
            // For ID "A01" the key is basicKey followed by "Exists_A01"; a null ID throws
            // NullReferenceException at ToString.
            string cacheKey = basicKey + "Exists_" + Change_MainID.ToString();
            // A cached false is a non-null boxed bool, so negative answers are served from cache
            // as well.
            if (System.Web.HttpRuntime.Cache[cacheKey] != null) return (bool)System.Web.HttpRuntime.Cache[cacheKey];
            bool model = dal.Exists(Change_MainID);
            var dep = CacheDependencyFactory.DependencyFacade.GetCustomerTypeChangeDocDetailCacheDependency();
            // The 20-minute sliding expiration keeps the entry while it is read at least every 20
            // minutes, unless the table dependency fires first.
            Caches.TryAddCache(cacheKey, model, dep, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20d), System.Web.Caching.CacheItemPriority.Normal, null); 
            return model;
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.CustomerTypeChangeDocDetail GetModel(string Change_MainID)
		{
            if (!Caches.EnableCache) return dal.GetModel(Change_MainID);
            string cacheKey = basicKey + "Model_" + Change_MainID.ToString();
            // Only a non-null entry counts as a hit, so an ID with no row goes back to the data
            // layer on each call.
            if (System.Web.HttpRuntime.Cache[cacheKey] != null) return (Model.CustomerTypeChangeDocDetail)System.Web.HttpRuntime.Cache[cacheKey];
            Model.CustomerTypeChangeDocDetail model = dal.GetModel(Change_MainID);
            var dep = CacheDependencyFactory.DependencyFacade.GetCustomerTypeChangeDocDetailCacheDependency();
            Caches.TryAddCache(cacheKey, model, dep, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20d), System.Web.Caching.CacheItemPriority.Normal, null); 
            return model;
		}


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.CustomerTypeChangeDocDetail> GetAllList()
		{
            // The as cast yields null if the data layer returns any collection other than List of
            // this model.
            if (!Caches.EnableCache) return dal.GetList() as List<Model.CustomerTypeChangeDocDetail>;
            string cacheKey = basicKey + "List_All";
            // The returned list is the cached object itself, so a caller that changes it changes
            // what later callers get.
            if (System.Web.HttpRuntime.Cache[cacheKey] != null) return (List<Model.CustomerTypeChangeDocDetail>)System.Web.HttpRuntime.Cache[cacheKey];
            var l = (dal.GetList() as List<Model.CustomerTypeChangeDocDetail>);
            var dep = CacheDependencyFactory.DependencyFacade.GetCustomerTypeChangeDocDetailCacheDependency();
            // No sliding or absolute expiration: the full list stays until its dependency fires or
            // the cache evicts it.
            Caches.TryAddCache(cacheKey, l, dep, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null); 
            return l;
		}
        /// <summary>
        /// 分页获取数据
        /// </summary>
        public List<Model.CustomerTypeChangeDocDetail> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache) return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.CustomerTypeChangeDocDetail>; 
            // For fldSort "Change_MainID", sort true, empty condition, pageSize 20, pageIndex 2,
            // the key is basicKey + "List_Change_MainID_True__20_2".
            string cacheKey = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (System.Web.HttpRuntime.Cache[cacheKey] != null)
            {
                // Pages are cached as PageData so both out values come back with the rows on a
                // hit.
                Model.PageData p = (Model.PageData)System.Web.HttpRuntime.Cache[cacheKey];
                pageCount = p.PageCount;
                count = p.Count;
                return (List<Model.CustomerTypeChangeDocDetail>)p.Data;
            }
            List<Model.CustomerTypeChangeDocDetail> l = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.CustomerTypeChangeDocDetail>;
            Model.PageData model = new Model.PageData(l, count, pageCount);
            var dep = CacheDependencyFactory.DependencyFacade.GetCustomerTypeChangeDocDetailCacheDependency();
            // Pages with index 3 or lower are stored at High priority, so memory pressure evicts
            // them after Normal pages; page 5 gets Normal.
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
            // Builds one unnamed table of twelve columns, nine String and three Decimal
            // (C_OldDiscount, C_NewDisc, C_AssureAmt).
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.DataColumn dc = new System.Data.DataColumn();

            //添加ID列
            dc.DataType = System.Type.GetType("System.String");
            // These names are the keys AddDataRowToDataTable writes; renaming one here makes that
            // method throw.
            dc.ColumnName = "Change_DetailID";
            dt.Columns.Add(dc);

            //添加C_CustomerID列
            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "C_CustomerID";
            dt.Columns.Add(dc);

            //添加GKMC列
            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "GKMC";
            dt.Columns.Add(dc);

            //添加C_OldLevel列
            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "C_OldLevel";
            dt.Columns.Add(dc);

            //添加C_OldDiscount列
            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.ColumnName = "C_OldDiscount";
            dt.Columns.Add(dc);

            //添加C_OldType列
            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "C_OldType";
            dt.Columns.Add(dc);

            //添加C_OldTypeName列
            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "C_OldTypeName";
            dt.Columns.Add(dc);

            //添加C_NewType列
            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "C_NewType";
            dt.Columns.Add(dc);

            //添加C_NewTypeName列
            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "C_NewTypeName";
            dt.Columns.Add(dc);

            //添加C_NewDisc列
            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.ColumnName = "C_NewDisc";
            dt.Columns.Add(dc);

            //添加C_AssureAmt列
            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.ColumnName = "C_AssureAmt";
            dt.Columns.Add(dc);

            // Added last, so C_WebSiteUrl is the twelfth column by ordinal.
            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "C_WebSiteUrl";
            dt.Columns.Add(dc);

            // Wrapped in a DataSet because AddDataRowToDataTable reads the table back as
            // Tables[0].
            System.Data.DataSet ds = new System.Data.DataSet();
            ds.Tables.Add(dt);
            return ds;
        }
        /// <summary>
        /// 添加数据到DataSet
        /// </summary>
        public System.Data.DataSet AddDataRowToDataTable(System.Data.DataSet dst,
            string detailCode, string customerCode, string customerName, 
            string originalLevel, decimal originalDiscount,
            string oldType, string oldTypeName, string newType, 
            string newTypeName, decimal newDiscount , decimal assureAmt,
            string webSiteUrl)
        {
            // Expects a DataSet from CreateTempDataTable; if Tables[0] lacks any column named
            // here, the row indexer throws ArgumentException.
            System.Data.DataRow dr = dst.Tables[0].NewRow();
            dr["Change_DetailID"] = detailCode;
            dr["C_CustomerID"] = customerCode;
            dr["GKMC"] = customerName;
            dr["C_OldLevel"] = originalLevel;
            dr["C_OldDiscount"] = originalDiscount;
            dr["C_OldType"] = oldType;
            dr["C_OldTypeName"] = oldTypeName;

            dr["C_NewType"] = newType;
            dr["C_NewTypeName"] = newTypeName;
            dr["C_NewDisc"] = newDiscount;
            dr["C_AssureAmt"] = assureAmt;
            dr["C_WebSiteUrl"] = webSiteUrl;
            // The row is attached to the caller's DataSet, and that same DataSet is returned, so
            // calls can be chained for several rows.
            dst.Tables[0].Rows.Add(dr);
            return dst;
        }

        public System.Data.DataSet GetDetailsById(string id)
        {
            // Skips both dal and the cache, so each call reads fresh through a new SQLServerDAL
            // object even when caching is on.
            return (new SQLServerDAL.CustomerTypeChangeDocDetail()).GetDetailsById(id);
        
        }

        public System.Data.DataSet GetDetails(string id)
        {
            // Like GetDetailsById, this always queries through a new SQLServerDAL object and never
            // touches the cache.
            return (new SQLServerDAL.CustomerTypeChangeDocDetail()).GetDetails(id);

        }

        #endregion
    }
}
