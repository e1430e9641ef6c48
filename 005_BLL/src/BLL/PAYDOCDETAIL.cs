/*
 * Business operations for payment-document detail rows. CRUD calls go through the factory-supplied
 * data layer with optional HttpRuntime.Cache lookups, and writes clear the related entries
 * afterwards. There is also a per-session holding area for pending details, plus builders that
 * return INSERT statements as text. The session methods share two keys, "PayDocDetails" and
 * "CustomerCode": AddToSession fills them, GetTempPayDocDetails merges the stored list into a
 * caller's list for a matching customer, DeleteTempPayDocDetails takes those items back out, and
 * ClearSession empties both. InsertPayDocDetailIntoPayDoc numbers a detail from the rows already
 * stored under its PDD_ID, then inserts it through Add.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Web;

namespace BLL
{
	/// <summary>
	/// PAYDOCDETAIL
	/// </summary>
    [System.ComponentModel.DataObject]
	public class PAYDOCDETAIL:RemoveCaches
	{
        /// <summary>
        /// Supplied by the factory and used by the CRUD methods. InsertPayDocDetailIntoPayDoc
        /// declares its own local named dal, which hides this field inside that method.
        /// </summary>
        private readonly IDAL.IPAYDOCDETAIL dal=DALFactory.DataAccess.CreatePAYDOCDETAIL();

		/// <summary>
		/// The "PAYDOCDETAIL_" prefix goes to the base class, which owns the key prefix shared by
		/// every cache key and Remove*Cache call here.
		/// </summary>
		public PAYDOCDETAIL():base("PAYDOCDETAIL_")
		{
		}
		#region  BasicMethod
        #region Add
        /// <summary>
        /// 增加一条数据
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert, true)]
        public string Add(Model.PAYDOCDETAIL model)
        {
            string strTemp = dal.Add(model);
            // Only a non-null returned key counts as a successful insert. Count, max and list
            // entries may now be stale, so they are cleared, while per-key entries stay.
            if (Caches.EnableCache && strTemp != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return strTemp;
        }


        /// <summary>
        /// 增加一批数据
        /// </summary>
        public void Add(System.Collections.Generic.List<Model.PAYDOCDETAIL> l)
        {
            // The results of the individual inserts are not checked; the three shared cache groups
            // are cleared once after the loop.
            foreach (Model.PAYDOCDETAIL model in l)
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
        #endregion

        #region Update
        /// <summary>
		/// 更新一条数据
		/// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, true)]
		public bool Update(Model.PAYDOCDETAIL model)
        {
            bool result = dal.Update(model);
            // Caches are cleared only on success: this PDD_ID's model entry, plus the list and
            // count entries.
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.PDD_ID);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }

        /// <summary>
        /// 更新一批数据
        /// </summary>
        public void Update(System.Collections.Generic.List<Model.PAYDOCDETAIL> l) 
        {
            foreach (Model.PAYDOCDETAIL model in l)
            {
                // Each model entry is dropped as its own update succeeds; the list and count
                // entries are cleared once after the loop.
                bool result = dal.Update(model);
                if (Caches.EnableCache && result)
                    RemoveModelCache(model.PDD_ID);
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }
        #endregion

        #region Delete
        /// <summary>
		/// 删除一条数据
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete, true)]
		public bool Delete(string PDD_ID)
        {
            bool result = dal.Delete(PDD_ID);
            // A successful delete clears this key's exists and model entries, plus every list, max
            // and count entry that could contain the row.
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache(PDD_ID);
                RemoveModelCache(PDD_ID);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
        }

        /// <summary>
        /// 删除一批数据
        /// </summary>
        public void Delete(System.Collections.Generic.List<string> l) 
        {
            foreach (string PDD_ID in l)
            {
                // Per-key entries are cleared only for deletes that succeeded; the shared groups
                // are cleared after the loop regardless.
                bool result = dal.Delete(PDD_ID);
                if (Caches.EnableCache && result)
                {
                    RemoveExistsCache(PDD_ID);
                    RemoveModelCache(PDD_ID);
                }
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }
        #endregion

        /// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string PDD_ID)
        {
            if (!Caches.EnableCache)
                return dal.Exists(PDD_ID);

            // The key is basicKey, "Exists_" and the id. A null PDD_ID throws on ToString.
            string cacheKey = basicKey + "Exists_" + PDD_ID.ToString();
            if (System.Web.HttpRuntime.Cache[cacheKey] != null)
                return (bool)System.Web.HttpRuntime.Cache[cacheKey];

            bool result = dal.Exists(PDD_ID);
            return result;
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public Model.PAYDOCDETAIL GetModel(string PDD_ID)
        {
            if (!Caches.EnableCache)
                return dal.GetModel(PDD_ID);

            // On a hit the cached instance itself is returned, so callers share it.
            string cacheKey = basicKey + "Model_" + PDD_ID.ToString();
            if (System.Web.HttpRuntime.Cache[cacheKey] != null)
                return (Model.PAYDOCDETAIL)System.Web.HttpRuntime.Cache[cacheKey];

            Model.PAYDOCDETAIL result = dal.GetModel(PDD_ID);
            return result;
        }

		/// <summary>
		/// 获得列表数据
		/// </summary>
		public List<Model.PAYDOCDETAIL> GetAllList()
        {
            if (!Caches.EnableCache)
            	return dal.GetList() as List<Model.PAYDOCDETAIL>;
			
			// A single fixed key holds the full list.
			string cacheKey = basicKey + "List_All";
			if (System.Web.HttpRuntime.Cache[cacheKey] != null)
				return (List<Model.PAYDOCDETAIL>)System.Web.HttpRuntime.Cache[cacheKey];
				
			List<Model.PAYDOCDETAIL> list = dal.GetList() as List<Model.PAYDOCDETAIL>;
			return list;
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public List<Model.PAYDOCDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize,pageIndex, fldSort,sort,strCondition, out pageCount,out count) as List<Model.PAYDOCDETAIL>;

            // The key joins sort field, direction, filter, page size and page index, so each query
            // and page has its own entry.
            string cacheKey = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (System.Web.HttpRuntime.Cache[cacheKey] != null)
            {
                // Cached pages are PageData, which carries the totals needed to fill pageCount and
                // count without a query.
                Model.PageData pageData = (Model.PageData)System.Web.HttpRuntime.Cache[cacheKey];
                pageCount = pageData.PageCount;
                count = pageData.Count;
                return (List<Model.PAYDOCDETAIL>)pageData.Data;
            }

           List<Model.PAYDOCDETAIL> result = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.PAYDOCDETAIL>;
            return result;
        }

		#endregion  BasicMethod
        /// <summary>
        /// 缴费细节中添加到Session
        /// </summary>
        /// <param name="payDocDetails">财务单细节模型</param>
        /// <param name="customerCode">客户Session</param>
        public bool AddToSession(System.Collections.Generic.List<Model.PAYDOCDETAIL> payDocDetails, string customerCode)
        {
            // Each key is nulled and then reassigned, so after this call the session holds exactly
            // these arguments and any earlier list or customer code is replaced.
            HttpContext.Current.Session["PayDocDetails"] = null;
            HttpContext.Current.Session["PayDocDetails"] = payDocDetails;
            HttpContext.Current.Session["CustomerCode"] = null;
            HttpContext.Current.Session["CustomerCode"] = customerCode;
            // The check fails only when an argument was null. Both keys are then cleared so the
            // session never keeps a list without its customer code, or the reverse. For example, a
            // null list with "C1" leaves both keys null and returns false.
            if (HttpContext.Current.Session["PayDocDetails"] != null && HttpContext.Current.Session["CustomerCode"] != null)
                return true;
            else
            {
                HttpContext.Current.Session["PayDocDetails"] = null;
                HttpContext.Current.Session["CustomerCode"] = null;
                return false;
            }
        }

        /// <summary>
        /// 缴费细节中添加到表格中
        /// 添加订单的财务表的细节表
        /// 添加充值的订单中从Session中添加支付的单据信息
        /// </summary>
        /// <param name="payDocDetails">财务单细节模型</param>
        /// <param name="customerCode">客户Session</param>
        public System.Collections.Generic.List<Model.PAYDOCDETAIL> GetTempPayDocDetails(System.Collections.Generic.List<Model.PAYDOCDETAIL> payDocDetails, string customerCode)
        {
            // Session items are merged only when a customer code is stored and equals the argument
            // by ordinal string comparison. Otherwise the caller's list comes back untouched.
            if (HttpContext.Current.Session["CustomerCode"] != null)
            {
                if (customerCode == HttpContext.Current.Session["CustomerCode"].ToString())
                {
                   if (HttpContext.Current.Session["PayDocDetails"] != null)
                    {
                        // Items are appended to the list that was passed in, which is also the
                        // return value, so the caller's list changes in place. Calling twice
                        // appends the same items again.
                        System.Collections.Generic.List<Model.PAYDOCDETAIL> tempPayDocDetails = (System.Collections.Generic.List<Model.PAYDOCDETAIL>)HttpContext.Current.Session["PayDocDetails"];
                        foreach (Model.PAYDOCDETAIL detail in tempPayDocDetails)
                        {
                            payDocDetails.Add(detail);
                        }
                    }
                }
            }
            return payDocDetails;
        }

        /// <summary>
        /// 删除当前登陆用户的财务单据缓存
        /// </summary>
        /// <param name="payDocDetails">单据模型</param>
        public System.Collections.Generic.List<Model.PAYDOCDETAIL> DeleteTempPayDocDetails(System.Collections.Generic.List<Model.PAYDOCDETAIL> payDocDetails)
        {
            // There is no customer check here: whatever list is in the session is subtracted.
            // List.Remove deletes the first element equal to each session item by the model's
            // Equals, which is reference equality unless the model overrides it. Items that are
            // not found are skipped.
            if (HttpContext.Current.Session["PayDocDetails"] != null)
            {
                 System.Collections.Generic.List<Model.PAYDOCDETAIL> tempPayDocDetails = (System.Collections.Generic.List<Model.PAYDOCDETAIL>)HttpContext.Current.Session["PayDocDetails"];
                 foreach (Model.PAYDOCDETAIL detail in tempPayDocDetails)
                 {
                     payDocDetails.Remove(detail);
                 }
            }
            return payDocDetails;
        }

        /// <summary>
        /// 清空缓存session
        /// </summary>
        public void ClearSession()
        {
            // Both keys are cleared together, keeping the pairing that AddToSession sets up.
            HttpContext.Current.Session["PayDocDetails"] = null;
            HttpContext.Current.Session["CustomerCode"] = null;
        }

        /// <summary>
        /// 添加订单的财务表的细节表
        /// 添加充值的订单中从Session中添加支付的单据信息
        /// </summary>
        public bool InsertPayDocDetailIntoPayDoc(Model.PAYDOCDETAIL detail )
        {
            // A SQL Server object is created directly for the lookup. The insert below still goes
            // through the factory-backed Add.
            SQLServerDAL.PAYDOCDETAIL dal = new SQLServerDAL.PAYDOCDETAIL();
            DataSet ds = dal.GetPayDocDetailByID(detail.PDD_ID);
            // A null DataSet or one with no tables returns false without inserting anything.
            if (ds != null && ds.Tables.Count > 0)
            {
                // The detail number is the count of rows already stored for this PDD_ID plus one,
                // so an empty table gives "1" and 2 existing rows give "3".
                detail.PDD_DETAILID = Convert.ToString(ds.Tables[0].Rows.Count + 1);
                // Inserting through this class's Add means its cache invalidation applies; a
                // non-null key from Add means success.
                return ((Add(detail) != null) ? true : false);
            }
            return false;
        }

        /// <summary>
        /// Doubles single quotes, and turns every pipe into a closing quote, CHAR(124)
        /// concatenation and a reopening quote, so the only literal pipe in a built statement is
        /// its trailing terminator. For example, a'b|c becomes a''b'+CHAR(124)+'c. Null stays null,
        /// and appending a null string adds nothing, which leaves an empty '' literal.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''").Replace("|", "'+CHAR(124)+'");
        }

        /// <summary>
        /// Builds one INSERT statement ending in "|" without running it. PDD_DETAILID is fixed at
        /// '1', PDD_DOCTYPE at '001' and PDD_CLEAREDAMT at 0, with the whole order amount as paid.
        /// For example, 150 gives TAMT 150, AMT 150 and SUBAMT 0.
        /// </summary>
        public string BuildInsertPayDocDetailSqlString(string payDocId, string orderId, DateTime orderDate, decimal orderAamt)
        {
            StringBuilder sqlStr = new StringBuilder();
            sqlStr.Append("INSERT INTO [PAYDOCDETAIL]([PDD_ID],[PDD_DETAILID],[PDD_DOCTYPE],[PDD_DOCID],");
            sqlStr.Append("[PDD_DOCDATE],[PDD_TAMT],[PDD_CLEAREDAMT],[PDD_AMT],[PDD_SUBAMT]) VALUES('");
            sqlStr.Append(EscapeSqlLiteral(payDocId));
            sqlStr.Append("','1','001','");
            sqlStr.Append(EscapeSqlLiteral(orderId));
            sqlStr.Append("','");
            // DateTime and decimal appends use the current thread culture's default format, so the
            // literal text changes with that culture.
            sqlStr.Append(orderDate);
            sqlStr.Append("',");
            sqlStr.Append(orderAamt);
            sqlStr.Append(",");
            sqlStr.Append(0);
            sqlStr.Append(",");
            sqlStr.Append(orderAamt);
            sqlStr.Append(",");
            // orderAamt minus itself is always 0, so this overload records no outstanding balance.
            sqlStr.Append(orderAamt - orderAamt);
            sqlStr.Append(")|");
            return sqlStr.ToString();
        }

        /// <summary>
        /// Partial payment: PDD_AMT is payAmount and PDD_SUBAMT is orderAamt - payAmount. For
        /// example, 100 and 30 give AMT 30 and SUBAMT 70. Nothing bounds the result, so a payment
        /// above the order amount yields a negative SUBAMT.
        /// </summary>
        public string BuildInsertPayDocDetailSqlString(string payDocId, string orderId, DateTime orderDate, decimal orderAamt, decimal payAmount)
        {
            StringBuilder sqlStr = new StringBuilder();
            sqlStr.Append("INSERT INTO [PAYDOCDETAIL]([PDD_ID],[PDD_DETAILID],[PDD_DOCTYPE],[PDD_DOCID],");
            sqlStr.Append("[PDD_DOCDATE],[PDD_TAMT],[PDD_CLEAREDAMT],[PDD_AMT],[PDD_SUBAMT]) VALUES('");
            sqlStr.Append(EscapeSqlLiteral(payDocId));
            sqlStr.Append("','1','001','");
            sqlStr.Append(EscapeSqlLiteral(orderId));
            sqlStr.Append("','");
            sqlStr.Append(orderDate);
            sqlStr.Append("',");
            sqlStr.Append(orderAamt);
            sqlStr.Append(",");
            sqlStr.Append(0);
            sqlStr.Append(",");
            sqlStr.Append(payAmount);
            sqlStr.Append(",");
            sqlStr.Append(orderAamt - payAmount);
            sqlStr.Append(")|");
            return sqlStr.ToString();
        }

        /// <summary>
        /// Adds a previously cleared amount: PDD_SUBAMT is orderAamt - payAmount - clearedAmount.
        /// For example, order 100, cleared 20 and pay 30 give SUBAMT 50, with PDD_CLEAREDAMT 20.
        /// </summary>
        public string BuildInsertPayDocDetailSqlString(string payDocId, string orderId, DateTime orderDate, decimal orderAamt, decimal clearedAmount, decimal payAmount)
        {
            StringBuilder sqlStr = new StringBuilder();
            sqlStr.Append("INSERT INTO [PAYDOCDETAIL]([PDD_ID],[PDD_DETAILID],[PDD_DOCTYPE],[PDD_DOCID],");
            sqlStr.Append("[PDD_DOCDATE],[PDD_TAMT],[PDD_CLEAREDAMT],[PDD_AMT],[PDD_SUBAMT]) VALUES('");
            sqlStr.Append(EscapeSqlLiteral(payDocId));
            sqlStr.Append("','1','001','");
            sqlStr.Append(EscapeSqlLiteral(orderId));
            sqlStr.Append("','");
            sqlStr.Append(orderDate);
            sqlStr.Append("',");
            sqlStr.Append(orderAamt);
            sqlStr.Append(",");
            sqlStr.Append(clearedAmount);
            sqlStr.Append(",");
            sqlStr.Append(payAmount);
            sqlStr.Append(",");
            sqlStr.Append(orderAamt - payAmount - clearedAmount);
            sqlStr.Append(")|");
            return sqlStr.ToString();
        }
	}
}
