/*
 * Business logic for customer coupon records keyed by CouponCode. CRUD and list calls use a
 * factory-created DAL. When Caches.EnableCache is on, they also use HttpRuntime.Cache entries
 * under basicKey-prefixed keys, which are cleared after successful writes. GetList(UserCode),
 * ActiveCoupon and the order-related lookups are uncached pass-throughs. DeleteCoupon runs no SQL
 * itself: it appends '|'-terminated statements to two builders owned by the caller and leaves
 * their execution to that caller.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
namespace BLL
{
	/// <summary>
	/// 业务逻辑类LIQUAN_CUSTOMER 的摘要说明。
	/// </summary>		
	public class LIQUAN_CUSTOMER : RemoveCaches
	{
		/// <summary>
		/// Most methods use this factory-made interface instance. The order-related and
		/// usable-coupon queries construct SQLServerDAL.LIQUAN_CUSTOMER directly.
		/// </summary>
		private readonly IDAL.ILIQUAN_CUSTOMER dal=DALFactory.DataAccess.CreateLIQUAN_CUSTOMER();
		
        /// <summary>
		/// 构造方法
		/// </summary>
		public LIQUAN_CUSTOMER() : base("LIQUAN_CUSTOMER_")
        { 
        
        }
		
		#region  成员方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string  Add(Model.LIQUAN_CUSTOMER model)
		{
			// A non-null key from the DAL counts as success; only then are the count, max and list
			// entries cleared.
			string reval = dal.Add(model);
            if (Caches.EnableCache && reval != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return reval;
		}
		
        /// <summary>
        /// 增加一批数据
        /// </summary>
        public void Add(List<Model.LIQUAN_CUSTOMER> l)
        {
            // Individual add results are ignored, and the shared entries are cleared once after
            // the loop whenever caching is on.
            foreach (var m in l)
                dal.Add(m);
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
		public bool Update(Model.LIQUAN_CUSTOMER model)
		{
			// Success drops the Model entry for model.CouponCode together with the list and count
			// entries. The Exists and max entries are left alone.
			bool reval = dal.Update(model);
            if (Caches.EnableCache && reval)
            {
                RemoveModelCache(model.CouponCode);
                RemoveListCache();
                RemoveCountCache();
            }
            return reval;
		}

        /// <summary>
        /// 更新一批数据
        /// </summary>
        public void Update(List<Model.LIQUAN_CUSTOMER> l)
        {
            foreach (var m in l)
            {
                // Only successful updates remove their Model entry; list and count entries are
                // cleared once after the loop.
                bool r = dal.Update(m);
                if (Caches.EnableCache && r)
                    RemoveModelCache(m.CouponCode);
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
		public bool Delete(string CouponCode)
		{
			// After a successful delete, the Exists and Model entries for the coupon go along with
			// the list, max and count entries.
			bool reval = dal.Delete(CouponCode);
            if (Caches.EnableCache && reval)
            {
                RemoveExistsCache(CouponCode);
                RemoveModelCache(CouponCode);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return reval;
		}

        /// <summary>
        /// 删除一批数据
        /// </summary>
        public void Delete(List<string> l)
        {
            foreach (string s in l)
            {
                bool r = dal.Delete(s);
                if (Caches.EnableCache && r)
                {
                    RemoveExistsCache(s);
                    RemoveModelCache(s);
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
		public bool Exists(string CouponCode)
		{
		    if (!Caches.EnableCache)
                return dal.Exists(CouponCode);
		    // Example: coupon "C1" gives basicKey + "Exists_C1". CouponCode must be non-null
		    // whenever caching is on.
		    string cahekey = basicKey + "Exists_"+CouponCode.ToString();
            if (HttpRuntime.Cache[cahekey] != null)
                return (bool)HttpRuntime.Cache[cahekey];
            // Both true and false are stored, each tied to the table's dependency with a 20-minute
            // sliding expiration.
            bool _exists = dal.Exists(CouponCode);
            AggregateCacheDependency myDependency = CacheDependencyFactory.DependencyFacade.GetLIQUAN_CUSTOMERCacheDependency();
		    Caches.TryAddCache(cahekey, _exists
		        , myDependency
				, System.Web.Caching.Cache.NoAbsoluteExpiration
				, TimeSpan.FromMinutes(20d)
				, CacheItemPriority.Normal
				, null);
		    return _exists;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.LIQUAN_CUSTOMER GetModel(string CouponCode)
		{
		    if (!Caches.EnableCache)
                return dal.GetModel(CouponCode);
		    // The cached model object is shared between callers until it is evicted or removed.
		    string cahekey = basicKey + "Model_"+CouponCode.ToString();
            if (HttpRuntime.Cache[cahekey] != null)
                return (Model.LIQUAN_CUSTOMER)HttpRuntime.Cache[cahekey];
            Model.LIQUAN_CUSTOMER m = dal.GetModel(CouponCode);
            AggregateCacheDependency myDependency = CacheDependencyFactory.DependencyFacade.GetLIQUAN_CUSTOMERCacheDependency();
            Caches.TryAddCache(cahekey, m
                , myDependency
                , System.Web.Caching.Cache.NoAbsoluteExpiration
                , TimeSpan.FromMinutes(20d)
                , CacheItemPriority.Normal
                , null);
            return m;
		}


		/// <summary>
		/// 得到所有数据列表
		/// </summary>
		public List<Model.LIQUAN_CUSTOMER> GetAllList()
		{
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.LIQUAN_CUSTOMER>;
            // One fixed key with no time limit, so eviction relies on the dependency, explicit
            // removal or memory pressure.
            string cahekey = basicKey + "List_All";
            if (HttpRuntime.Cache[cahekey] != null)
            {
                return (List<Model.LIQUAN_CUSTOMER>)HttpRuntime.Cache[cahekey];
            }
            List<Model.LIQUAN_CUSTOMER> l = dal.GetList() as List<Model.LIQUAN_CUSTOMER>;
            AggregateCacheDependency myDependency = CacheDependencyFactory.DependencyFacade.GetLIQUAN_CUSTOMERCacheDependency();
            Caches.TryAddCache(cahekey, l
                , myDependency
                , System.Web.Caching.Cache.NoAbsoluteExpiration
                , System.Web.Caching.Cache.NoSlidingExpiration
                , CacheItemPriority.Normal
                , null);
            return l;
		}

        /// <summary>
        /// 按返回条数和查询条件给出符合条件的列表，带排序
        /// </summary>
        /// <param name="pageSize">每页大小</param>
        /// <param name="pageIndex">页码，1为第一页</param>
        /// <param name="fldSort">排序字段</param>
        /// <param name="sort">true为升序</param>
        /// <param name="strCondition">自定义条件表达式</param>
        /// <param name="pageCount">返回总页数</param>
        /// <param name="count">返回总行数</param>
        /// <returns></returns>
        public List<Model.LIQUAN_CUSTOMER> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.LIQUAN_CUSTOMER>;
            // The key joins sort field, direction, condition, page size and index. For example,
            // "CouponCode", false, "", 10 and 1 give basicKey + "List_CouponCode_False__10_1".
            string cahekey = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" +strCondition+"_"+pageSize.ToString()+"_"+pageIndex.ToString();
            if (HttpRuntime.Cache[cahekey] != null)
            {
                // A hit fills pageCount and count from the stored PageData without calling the
                // DAL.
                Model.PageData p = (Model.PageData)HttpRuntime.Cache[cahekey];
                pageCount = p.PageCount;
                count = p.Count;
                return (List<Model.LIQUAN_CUSTOMER>)p.Data;
            }
            List<Model.LIQUAN_CUSTOMER> l = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.LIQUAN_CUSTOMER>;
            Model.PageData m = new Model.PageData(l, count, pageCount);
            AggregateCacheDependency myDependency = CacheDependencyFactory.DependencyFacade.GetLIQUAN_CUSTOMERCacheDependency();
            // Page indexes of 3 or less are stored at High priority and later pages at Normal;
            // neither expires by time.
            if (pageIndex <= 3)
                Caches.TryAddCache(cahekey, m
                    , myDependency
                    , System.Web.Caching.Cache.NoAbsoluteExpiration
                    , System.Web.Caching.Cache.NoSlidingExpiration
                    , CacheItemPriority.High
                    , null);
            else
                Caches.TryAddCache(cahekey, m
                    , myDependency
                    , System.Web.Caching.Cache.NoAbsoluteExpiration
                    , System.Web.Caching.Cache.NoSlidingExpiration
                    , CacheItemPriority.Normal
                    , null);
            return l;
        }
        public List<Model.LIQUAN_CUSTOMER> GetList(string UserCode)
        {
            // Always goes to the DAL with no caching. The as cast yields null if the result is not
            // a List<Model.LIQUAN_CUSTOMER>.
            return dal.GetList(UserCode) as List<Model.LIQUAN_CUSTOMER>;
        }
		#endregion  成员方法

        /// <summary>
        /// 启用代金卷
        /// </summary>
        /// <param name="UserCode"></param>
        /// <param name="CouponCode"></param>
        /// <returns></returns>
        public bool ActiveCoupon(string UserCode, string CouponCode)
        {
            // Passed straight to the DAL; no cache entry is cleared here.
            return dal.ActiveCoupon(UserCode, CouponCode);
        }

        #region"订单操作相关"

        public DataSet GetCouponCodeByOrderId(string orderId)
        {
            return new SQLServerDAL.LIQUAN_CUSTOMER().GetCouponCodeByOrderId(orderId);
        }

        /// <summary>
        /// 删除关联优惠券
        /// </summary>
        /// <param name="orderId"></param>
        public void DeleteCoupon(string orderId,
            System.Text.StringBuilder strSqlToUpdateSolveRaDB, System.Text.StringBuilder strSqlToUpdateErpDB)
        {
            // If the order has no coupon rows, nothing is appended and both builders are left
            // unchanged.
            DataSet dst = GetCouponCodeByOrderId(orderId);

            if (dst.Tables[0].Rows.Count > 0)
            {
                // One delete removes all coupon rows linked to the order, and it goes only into
                // the first builder.
                strSqlToUpdateSolveRaDB.Append("delete from LIQUAN_CUSTOMER where OrderCode='" + SqlText(orderId) + "'|");
                // Each coupon code gets the same state update in both builders. With two coupons,
                // the first builder gains three statements and the second gains two.
                for (int i = 0; i < dst.Tables[0].Rows.Count; i++)
                {
                    strSqlToUpdateSolveRaDB.Append("update czkzcdmx set state=2 where CZKBH='");
                    strSqlToUpdateSolveRaDB.Append(SqlText(dst.Tables[0].Rows[i]["CouponCode"])); strSqlToUpdateSolveRaDB.Append("'|");
                    strSqlToUpdateErpDB.Append("update czkzcdmx set state=2 where CZKBH='");
                    strSqlToUpdateErpDB.Append(SqlText(dst.Tables[0].Rows[i]["CouponCode"]));
                    strSqlToUpdateErpDB.Append("'|");
                }
            }
        }

        private static string SqlText(object value)
        {
            // Same escaping as the other '|'-batched SQL: quotes are doubled and '|' becomes
            // '+CHAR(124)+', so a '|' inside a coupon or order code cannot act as a statement
            // separator in the builders.
            return Convert.ToString(value).Replace("'", "''").Replace("|", "'+CHAR(124)+'");
        }

        #endregion




        #region

        /// <summary>
        /// 获取某客户有效的代金卷
        /// </summary>
        /// <param name="customerCode">客户编号</param>
        /// <returns></returns>
        public DataSet GetUsableCouponByCustomerCode(string customerCode,string orderCode)
        {
            // Passes both codes to a new DAL instance and returns its DataSet unchanged.
            return new SQLServerDAL.LIQUAN_CUSTOMER().GetUsableCouponByCustomerCode(customerCode,orderCode);
        }

        #endregion
    }
}
