/*
 * Wraps the PresentCouponDetail data-access object with read-through caching keyed by PC_MainId.
 * Reads consult HttpRuntime.Cache only when Caches.EnableCache is set, and fill misses from the
 * DAL together with the PresentCouponDetail cache dependency. Successful writes call the inherited
 * removal helpers so later reads refill. Three further methods sit outside the cache. Together,
 * CreateTempDataTable and AddDataRowToDataTable build an in-memory table of customer and coupon
 * rows: create the table once, then add rows to it. GetDetailsById reads a batch's details
 * straight from the SQL Server DAL class.
 */
using System;
using System.Data;
using System.Web.Caching;

using Model;
using DBUtility;
using DALFactory;
using System.Transactions;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace BLL
{
    ///<summary>
    /// Bll层 PresentCouponDetail
    /// 编写日期:2011-9-7 9:59:51
    ///<summary>
    public class PresentCouponDetail : RemoveCaches
    {
        /// <summary>
        /// Single DAL instance used by every cached read and write in this class.
        /// </summary>
        private readonly IDAL.IPresentCouponDetail dal = DataAccess.CreatePresentCouponDetail();

        /// <summary>
        /// Gives RemoveCaches the key prefix; basicKey and the removal helpers come from that base
        /// class.
        /// </summary>
        public PresentCouponDetail() : base("PresentCouponDetail_")
        {
        }

        #region  增、删、改

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.PresentCouponDetail model)
        {
            string result = dal.Add(model);
            // Only a non-null insert result triggers clearing; Model and Exists entries are never
            // touched on insert.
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
        public void Add(List<Model.PresentCouponDetail> l)
        {
            // Each model is inserted in turn and the results are dropped. An exception ends the
            // loop with earlier rows already inserted, and a null list throws at once.
            foreach (var model in l)
            {
                dal.Add(model);
            }

            // Clearing runs once after the loop, including when the list is empty or every insert
            // failed.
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
        public bool Update(Model.PresentCouponDetail model)
        {
            bool result = dal.Update(model);
            // A false result clears nothing; on success this PC_MainId's Model entry goes, along
            // with the list and count entries.
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.PC_MainId);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }

        /// <summary>
        /// 批量更新数据
        /// </summary>
        public void Update(List<Model.PresentCouponDetail> l)
        {
            foreach (var model in l)
            {
                bool isok = dal.Update(model);
                // Only rows that updated lose their Model entry; the shared entries are cleared
                // after the loop in every case.
                if (Caches.EnableCache && isok) RemoveModelCache(model.PC_MainId);
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }
        /// <summary>
        /// 根据PC_MainId删除一条数据
        /// </summary>
        public bool Delete(string PC_MainId)
        {
            bool result = dal.Delete(PC_MainId);
            // A successful delete drops the Exists and Model entries for this id and the shared
            // list, max and count entries.
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache(PC_MainId);
                RemoveModelCache(PC_MainId);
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
            foreach (var PC_MainId in l)
            {
                // Per-id entries are removed for each successful delete; the shared entries are
                // removed once at the end.
                bool isok = dal.Delete(PC_MainId);
                if (Caches.EnableCache && isok)
                {
                    RemoveExistsCache(PC_MainId);
                    RemoveModelCache(PC_MainId);
                }
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }

        #endregion  增、删、改

        #region 查询方法

        /// <summary>
        /// 判断是否存在该记录
        /// </summary>
        public bool Exists(string PC_MainId)
        {
            if (!Caches.EnableCache) return dal.Exists(PC_MainId);
            // When caching is on, a null id throws here through ToString; with caching off, it
            // goes to the DAL as it is.
            string cacheKey = basicKey + "Exists_" + PC_MainId.ToString();
            // A stored false is non-null once boxed, so negative answers also come from the cache.
            if (System.Web.HttpRuntime.Cache[cacheKey] != null) return (bool) System.Web.HttpRuntime.Cache[cacheKey];
            bool result = dal.Exists(PC_MainId);
            AggregateCacheDependency cd = CacheDependencyFactory.DependencyFacade.GetPresentCouponDetailCacheDependency();
            // Passed with no absolute expiry and a 20-minute sliding window, plus the
            // PresentCouponDetail dependency.
            Caches.TryAddCache(cacheKey, result, cd, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return result;
        }

        /// <summary>
        /// 根据PC_MainId得到一个对象实体，从缓存
        /// </summary>
        public Model.PresentCouponDetail GetModel(string PC_MainId)
        {
            if (!Caches.EnableCache) return dal.GetModel(PC_MainId);
            string cacheKey = basicKey + "Model_" + PC_MainId.ToString();
            // A null model fails this check, so lookups of an id with no record always reach the
            // database.
            if (System.Web.HttpRuntime.Cache[cacheKey] != null) return (Model.PresentCouponDetail) System.Web.HttpRuntime.Cache[cacheKey];
            Model.PresentCouponDetail model = dal.GetModel(PC_MainId);
            AggregateCacheDependency cd = CacheDependencyFactory.DependencyFacade.GetPresentCouponDetailCacheDependency();
            Caches.TryAddCache(cacheKey, model, cd, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return model;
        }

        /// <summary>
        /// 获得数据列表，从缓存
        /// </summary>
        public List<Model.PresentCouponDetail> GetAllList()
        {
            // The as cast returns null if the DAL's list is of another type.
            if (!Caches.EnableCache) return dal.GetList() as List<Model.PresentCouponDetail>;
            // One fixed key for the whole table, shared by every caller.
            string cacheKey = basicKey + "List_All";
            if (System.Web.HttpRuntime.Cache[cacheKey] != null) return (List<Model.PresentCouponDetail>) System.Web.HttpRuntime.Cache[cacheKey];
            List<Model.PresentCouponDetail> list = dal.GetList() as List<Model.PresentCouponDetail>;
            AggregateCacheDependency cd = CacheDependencyFactory.DependencyFacade.GetPresentCouponDetailCacheDependency();
            // No sliding window; the entry lasts until the dependency fires or the cache evicts
            // it.
            Caches.TryAddCache(cacheKey, list, cd, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
            return list;
        }

        /// <summary>
        /// 分页获取数据列表，从缓存
        /// </summary>
        public List<Model.PresentCouponDetail> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as
                       List<Model.PresentCouponDetail>;

            // For example, fldSort "code", sort true, condition "", pageSize 50, pageIndex 1 give
            // basicKey + "List_code_True__50_1".
            string cacheKey = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();

            if (System.Web.HttpRuntime.Cache[cacheKey] != null)
            {
                // The totals stored beside the page are copied into the out parameters on a hit.
                Model.PageData PageData = (Model.PageData) System.Web.HttpRuntime.Cache[cacheKey];
                pageCount = PageData.PageCount;
                count = PageData.Count;
                return (List<Model.PresentCouponDetail>) PageData.Data;
            }

            List<Model.PresentCouponDetail> result = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.PresentCouponDetail>;
            // The page is bundled with its totals so that a later hit can fill both out values.
            Model.PageData page = new Model.PageData(result, count, pageCount);
            AggregateCacheDependency cd = CacheDependencyFactory.DependencyFacade.GetPresentCouponDetailCacheDependency();
            // Pages with index 3 or lower get High priority, so under memory pressure the cache
            // evicts the later pages first.
            if (pageIndex <= 3)
            {
                Caches.TryAddCache(cacheKey, page, cd, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.High, null);
            }
            else
            {
                Caches.TryAddCache(cacheKey, page, cd, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
            }
            return result;
        }

        #endregion 查询方法

        /// <summary>
        /// 批量生成保存红券用的临时表
        /// </summary>
        /// <returns></returns>
        public DataTable CreateTempDataTable()
        {
            // The table is built fresh on each call and is not cached; its column names are the
            // ones AddDataRowToDataTable writes to.
            DataTable dt = new DataTable();
            // Type.GetType resolves these core type names, giving string columns for the customer
            // and coupon codes and the name.
            dt.Columns.Add(new DataColumn { DataType = Type.GetType("System.String"), ColumnName = "CustomerCode" });
            dt.Columns.Add(new DataColumn { DataType = Type.GetType("System.String"), ColumnName = "CustomerName" });
            dt.Columns.Add(new DataColumn { DataType = Type.GetType("System.String"), ColumnName = "CouponCode" });
            // The amount column is decimal, so values such as 12.50 keep their exact scale.
            dt.Columns.Add(new DataColumn { DataType = Type.GetType("System.Decimal"), ColumnName = "CouponAmount" });
            return dt;
        }
        /// <summary>
        /// 保存一行数据到临时表
        /// </summary>
        /// <param name="table"></param>
        /// <param name="customerCode"></param>
        /// <param name="customerName"></param>
        /// <param name="couponCode"></param>
        /// <param name="couponAmount"></param>
        /// <returns></returns>
        public DataTable AddDataRowToDataTable(DataTable table, string customerCode, string customerName,
                                               string couponCode, decimal couponAmount)
        {
            // The table must have the four columns from CreateTempDataTable; a missing name makes
            // the row indexer throw before the row is added, and a null table throws here.
            var dr = table.NewRow();
            dr["CustomerCode"] = customerCode;
            dr["CustomerName"] = customerName;
            dr["CouponCode"] = couponCode;
            dr["CouponAmount"] = couponAmount;
            // The row joins the same table passed in, and that table is returned, so calls can be
            // chained over one table.
            table.Rows.Add(dr);
            return table;
        }

        /// <summary>
        /// 根据ID，返回该券批的所有券编码
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetDetailsById(string id)
        {
            // Creates the SQL Server DAL class directly instead of using the factory, uses no
            // cache, and returns only the first table; a result with no tables makes the index
            // throw.
            return new SQLServerDAL.PresentCouponDetail().GetDetailsById(id).Tables[0];
        }
    }
}
