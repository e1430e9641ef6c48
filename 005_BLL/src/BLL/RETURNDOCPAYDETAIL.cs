/*
 * Business layer for return-document payment detail rows keyed by a string RDPD_ID. Writes go
 * through the DALFactory data-access object. When Caches.EnableCache is on and a write succeeds,
 * it evicts the matching exists, model, list, max and count entries via RemoveCaches. Reads look
 * in HttpRuntime.Cache first and, on a miss, store the database result with an aggregate
 * dependency from CacheDependencyFactory, so entries also drop when that dependency fires. Helpers
 * build an in-memory DataTable with the payment columns and add a default row to it, and the
 * custom queries call SQLServerDAL directly without caching.
 */
using System;
using System.Data;
using System.Collections.Generic;
using IDAL;
using DALFactory;
using System.Web;
using System.Web.Caching;

namespace BLL
{
      
    /// <summary>
    /// 退货单付款详细
    /// </summary>
    public class RETURNDOCPAYDETAIL:RemoveCaches
    {  
        /// <summary>
        /// Data-access object from the factory; the custom queries at the end create SQLServerDAL
        /// instances instead.
        /// </summary>
        private readonly IDAL.IRETURNDOCPAYDETAIL dal=DALFactory.DataAccess.CreateRETURNDOCPAYDETAIL();
    	public RETURNDOCPAYDETAIL():base("RETURNDOCPAYDETAIL_"){}
		
		#region  BasicMethod
        /// <summary>
        /// 增加一条新记录。
        /// </summary>
	    public string  Add(Model.RETURNDOCPAYDETAIL model)
	    {
	       string key=dal.Add(model);
	       // A null key means the add failed, so nothing is evicted. On success the count, max and
	       // list entries are stale because a row was added.
	       if(Caches.EnableCache && key!=null) 
	       {
	           RemoveCountCache();
               RemoveMaxCache();                  
               RemoveListCache();
           }
               return key;
	    }
		
		  /// <summary>
        /// 批量添加
        /// </summary>
        public void Add(List<Model.RETURNDOCPAYDETAIL> l)
        {
			foreach(var m in l)
            {
            	dal.Add(m);
            }
            // Eviction runs once after the loop, whatever each add returned.
            if(Caches.EnableCache)
            {
                 RemoveCountCache();
                 RemoveMaxCache();                  
                 RemoveListCache();
            } 
            
        }
        /// <summary>
        /// 更新一件记录
        /// </summary>
        public bool Update(Model.RETURNDOCPAYDETAIL model)
        {  
        	      var r=dal.Update(model);
                  if(Caches.EnableCache && r)
                  { 
                      // Entries are keyed by RDPD_ID, so the model must carry its Id for the right
                      // model entry to be dropped. Exists entries stay because an update does not
                      // add or remove Ids.
                      RemoveModelCache(model.RDPD_ID);                     
                      RemoveListCache();
                      RemoveCountCache();
                  }
                  return r;
        }
        
        /// <summary>
		/// 批量更新数据
		/// </summary>
        public void Update(List<Model.RETURNDOCPAYDETAIL> l)
        { 
        	foreach(var m in l)
        	{   
        			// Model entries go row by row and only for successful updates, while the list
        			// and count entries are cleared once after the loop.
        			bool r=dal.Update(m);
        			if(Caches.EnableCache && r )
                	  RemoveModelCache(m.RDPD_ID);
            }
            if(Caches.EnableCache )
            {
                      RemoveListCache();
                      RemoveCountCache();
            }
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string RDPD_ID)
        {
            var r=dal.Delete(RDPD_ID);
            // A successful delete clears the exists flag and model for this Id plus every shared
            // list, max and count entry.
            if(Caches.EnableCache && r)
            {
                RemoveExistsCache(RDPD_ID);
                RemoveModelCache(RDPD_ID);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return r;
        }
        
         /// <summary>
        /// 批量删除数据
        /// </summary>
        public void Delete(List<string> l)
        {
        	// Per-Id entries are evicted only for Ids that were deleted; the shared entries are
        	// cleared at the end even if none were.
        	foreach(var RDPD_ID in l)
        	{
        		bool r=dal.Delete(RDPD_ID);
        		if(Caches.EnableCache && r)
        		{
        			RemoveExistsCache(RDPD_ID);
                	RemoveModelCache(RDPD_ID);
        		}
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
        public bool Exists(string RDPD_ID)
        {
          if(!Caches.EnableCache)
              return dal.Exists(RDPD_ID);
          // RDPD_ID must not be null, since calling ToString on it would throw. The key is
          // basicKey + "Exists_" + Id.
          string key=basicKey+"Exists_"+RDPD_ID.ToString() ;
          if(HttpRuntime.Cache[key]!=null)
              return (bool)HttpRuntime.Cache[key];
          bool r=dal.Exists(RDPD_ID);
          // On a miss the flag is stored with the aggregate dependency, no absolute expiry and a
          // 20-minute sliding window at Normal priority. The entry therefore stays while it is
          // read at least every 20 minutes, and it drops when the dependency changes or Delete
          // evicts it.
          AggregateCacheDependency file=CacheDependencyFactory.DependencyFacade.GetRETURNDOCPAYDETAILCacheDependency();
          Caches.TryAddCache(key,r, file,Cache.NoAbsoluteExpiration,TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
          return r;
        }
		

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.RETURNDOCPAYDETAIL GetModel(string RDPD_ID)
		{
          
          if(!Caches.EnableCache)
              return dal.GetModel(RDPD_ID);
          // The "Model_" key is the one Update and Delete evict by RDPD_ID.
          string key=basicKey+"Model_"+RDPD_ID.ToString();
          
          if(HttpRuntime.Cache[key]!=null)
              return (Model.RETURNDOCPAYDETAIL)HttpRuntime.Cache[key];
          
          Model.RETURNDOCPAYDETAIL r=dal.GetModel(RDPD_ID);
          AggregateCacheDependency file=CacheDependencyFactory.DependencyFacade.GetRETURNDOCPAYDETAILCacheDependency();
          // Same policy as Exists: the dependency plus a 20-minute sliding expiration.
          Caches.TryAddCache(key,r, file,Cache.NoAbsoluteExpiration,TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
          return r;
          
                
		}
		
	
		    /// <summary>
        /// 获得所有数据
        /// </summary>
        public List<Model.RETURNDOCPAYDETAIL> GetAllList()
        {
            
            if(!Caches.EnableCache)
                return dal.GetList() as List<Model.RETURNDOCPAYDETAIL>;  
            // The whole table shares the single key basicKey + "List_All".
            string key=basicKey+"List_All";
          
            if(HttpRuntime.Cache[key]!=null)
              return (List<Model.RETURNDOCPAYDETAIL>)HttpRuntime.Cache[key];
            var r=dal.GetList() as List<Model.RETURNDOCPAYDETAIL>;
            AggregateCacheDependency file=CacheDependencyFactory.DependencyFacade.GetRETURNDOCPAYDETAILCacheDependency();
            // The full list has no time-based expiry. It lives until the dependency fires,
            // RemoveListCache runs or the cache drops it under memory pressure.
            Caches.TryAddCache(key,r, file,Cache.NoAbsoluteExpiration ,Cache.NoSlidingExpiration , CacheItemPriority.Normal, null);
            return r;   
        }
        
        
        /// <summary>
        /// 分页查询#list
        /// </summary>
        public List<Model.RETURNDOCPAYDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            
            
            if(!Caches.EnableCache)
              return dal.GetList(pageSize,pageIndex,fldSort, sort, strCondition,out pageCount,out count) as List<Model.RETURNDOCPAYDETAIL>;    
         	 // The key joins sort field, direction, condition, page size and page index. For
         	 // example "RDPD_ID", false, an empty condition, 20 and 1 give basicKey +
         	 // "List_RDPD_ID_False__20_1".
         	 string key=basicKey+"List_"+fldSort+"_"+sort.ToString()+"_"+strCondition+"_"+pageSize.ToString()+"_"+
                         pageIndex.ToString() ;
            if(HttpRuntime.Cache[key]!=null)
            {
            		  // A hit restores both out values from the stored PageData and casts Data
            		  // through object to the typed list.
            		  var m=(Model.PageData)HttpRuntime.Cache[key];
            		  pageCount=m.PageCount;
                      count=m.Count;
                      return (List<Model.RETURNDOCPAYDETAIL>)(object)m.Data;
            }
              
            var r=dal.GetList(pageSize,pageIndex,fldSort, sort, strCondition,out pageCount,out count) as List<Model.RETURNDOCPAYDETAIL>;
            
            // The PageData is built as (list, count, pageCount), which is what a later hit reads
            // the out values back from.
            var p=new Model.PageData(r,count,pageCount);
                AggregateCacheDependency file=CacheDependencyFactory.DependencyFacade.GetRETURNDOCPAYDETAILCacheDependency();
            
            // Pages with an index up to 3 are stored at High priority, so they outlast deeper
            // pages when the cache trims items; pageIndex 2 is High and 4 is Normal. Neither has a
            // time expiry.
            if(pageIndex<=3)
            	Caches.TryAddCache(key,p, file,Cache.NoAbsoluteExpiration ,Cache.NoSlidingExpiration , CacheItemPriority.High, null);
            else
            	Caches.TryAddCache(key,p, file,Cache.NoAbsoluteExpiration ,Cache.NoSlidingExpiration , CacheItemPriority.Normal, null);
            return r;

        }
        
        /// <summary>
        /// 生成一张临时数据表
        /// </summary>
        public DataTable CreateTempDataTable()
        {
            // Builds a table not attached to any data set. Its ten columns mirror the payment
            // detail fields, and their names must match those used by AddDataRowToDataTable.
            DataTable workTable = new DataTable();
            DataColumn workColumn = new DataColumn();
            // Types are resolved by name with Type.GetType. Eight columns are String, RDPD_PAYAMT
            // is Decimal and RDPD_DEALDATE is DateTime.
            workColumn.DataType = System.Type.GetType("System.String");
            workColumn.ColumnName = "RDPD_ID";
            workTable.Columns.Add(workColumn);

            // A new DataColumn is created for every column because one DataColumn instance cannot
            // be added to a table twice.
            workColumn = new DataColumn();
            workColumn.DataType = System.Type.GetType("System.String");
            workColumn.ColumnName = "RDPD_PAYDETAILID";
            workTable.Columns.Add(workColumn);

            workColumn = new DataColumn();
            workColumn.DataType = System.Type.GetType("System.String");
            workColumn.ColumnName = "RDPD_PAYTYPE";
            workTable.Columns.Add(workColumn);

            workColumn = new DataColumn();
            workColumn.DataType = System.Type.GetType("System.Decimal");
            workColumn.ColumnName = "RDPD_PAYAMT";
            workTable.Columns.Add(workColumn);

            workColumn = new DataColumn();
            workColumn.DataType = System.Type.GetType("System.String");
            workColumn.ColumnName = "RDPD_PAYDATE";
            workTable.Columns.Add(workColumn);

            workColumn = new DataColumn();
            workColumn.DataType = System.Type.GetType("System.String");
            workColumn.ColumnName = "RDPD_DEALID";
            workTable.Columns.Add(workColumn);

            workColumn = new DataColumn();
            workColumn.DataType = System.Type.GetType("System.DateTime");
            workColumn.ColumnName = "RDPD_DEALDATE";
            workTable.Columns.Add(workColumn);

            workColumn = new DataColumn();
            workColumn.DataType = System.Type.GetType("System.String");
            workColumn.ColumnName = "RDPD_ACCOUNT";
            workTable.Columns.Add(workColumn);

            workColumn = new DataColumn();
            workColumn.DataType = System.Type.GetType("System.String");
            workColumn.ColumnName = "RDPD_NOTE";
            workTable.Columns.Add(workColumn);

            workColumn = new DataColumn();
            workColumn.DataType = System.Type.GetType("System.String");
            workColumn.ColumnName = "RDPD_DTCODE";
            workTable.Columns.Add(workColumn);

            return workTable;
        }

        /// <summary>
        /// 向数据表添加一行
        /// </summary>
        public DataTable AddDataRowToDataTable(DataTable tbl)
        {
            // Fills defaults for nine of the ten columns. RDPD_PAYDETAILID is not set, so it keeps
            // the column default, which is DBNull for columns built as above.
            DataRow row = tbl.NewRow();

            row["RDPD_ID"] = "";
            row["RDPD_PAYTYPE"] = "";
            row["RDPD_PAYAMT"] = 0;
            row["RDPD_PAYDATE"] = DateTime.Now;
            row["RDPD_DEALID"] = "";
            row["RDPD_DEALDATE"] = DateTime.Now;
            row["RDPD_ACCOUNT"] = "";
            row["RDPD_NOTE"] = "";
            row["RDPD_DTCODE"] = "";

            // The row is appended to the passed table, and that same table is returned.
            tbl.Rows.Add(row);
            return tbl;
        }
        #endregion

        #region 自定义方法

        /// <summary>
        /// 获取指定退货单ID中明细ID的最大值
        /// </summary>
        /// <param name="id">退货单ID</param>
        public DataSet GetMaxDetailId(string id)
        {
            // Each custom query creates its own SQLServerDAL object, bypassing DALFactory and the
            // cache, so these results are never served from HttpRuntime.Cache.
            return new SQLServerDAL.RETURNDOCPAYDETAIL().GetMaxDetailId(id);
        }
        public DataSet GetRecordCountByIdAndDetailId(string id, string detailId)
        {
            // Both Ids go to the data layer unchanged, and its DataSet is returned as is.
            return new SQLServerDAL.RETURNDOCPAYDETAIL().GetRecordCountByIdAndDetailId(id, detailId);
        }

        /// <summary>
        /// 获取指定退货单的明细
        /// </summary>
        /// <param name="id">退货单ID</param>
        public DataSet GetDetailsById(string id)
        {
            return new SQLServerDAL.RETURNDOCPAYDETAIL().GetById(id);
        }



        /// <summary>
        /// 获取指定退货单的非SEC交易付款明细
        /// </summary>
        public DataSet GetNotSECDealPayDetailById(string id)
        {
            // The SEC and non-SEC variants each return a DataSet straight from SQLServerDAL for
            // the given return document Id.
            return new SQLServerDAL.RETURNDOCPAYDETAIL().GetNotSECDealPayDetailById(id);
        }

        /// <summary>
        /// 获取指定退货单的SEC交易付款明细
        /// </summary>
        public DataSet GetSECDealPayDetailById(string id)
        {
            return new SQLServerDAL.RETURNDOCPAYDETAIL().GetSECDealPayDetailById(id);
        }
        #endregion  
    }
}
