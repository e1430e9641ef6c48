/*
 * Provides the business layer for pay documents. The basic create, update, delete and read calls
 * go through the factory-made data access object, and when Caches.EnableCache is set they clear or
 * read entries in the ASP.NET runtime cache under keys built from basicKey. The business methods
 * instead build batches of SQL text joined by '|'. StringBuilderToStringArray splits each batch
 * into an array, which goes to SQLServerDAL.ORDERDOC().Deliver, and Deliver's boolean result
 * becomes the method's outcome. InsertPayDoc writes a header with its detail and payment rows, and
 * UpdatePayDoc rewrites them. Audit checks the stored totals, then updates the referenced order or
 * return documents, the check flag and the customer's v_vipset row. Quoted string values pass
 * through EscapeSql, which doubles quotes and rewrites '|' so a value's own '|' is not taken as a
 * statement separator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Model;
using DBUtility;
using IDAL;
using System.Reflection;//反射
using System.Text.RegularExpressions;//正则表达式
using System.Web.UI;
using CacheDependencyFactory;

namespace BLL
{
	/// <summary>
	/// 业务逻辑类PAYDOC 的摘要说明。
	/// </summary>
    public class PAYDOC : RemoveCaches
    {
        /// <summary>
        /// Factory-created data access object used only by the basic methods; the business methods
        /// below create SQLServerDAL instances directly instead of going through it.
        /// </summary>
        private readonly IDAL.IPAYDOC dal = DALFactory.DataAccess.CreatePAYDOC();
        
        /// <summary>
        /// Passes the "PAYDOC_" prefix to the RemoveCaches base class, whose Remove*Cache helpers
        /// this class calls after successful writes.
        /// </summary>
        public PAYDOC()
            : base("PAYDOC_")
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.PAYDOC model)
        {
            // The data layer returns the new key, or null when nothing was added; caches are
            // cleared only for a non-null key, so a failed insert leaves them in place.
            string PD_ID = dal.Add(model);
            if (Caches.EnableCache && PD_ID != null)
            {
                // A new row changes the row count, the maximum and every cached list page, so all
                // three groups are dropped.
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return PD_ID;
        }
        /// <summary>
        /// 批量增加一组数据
        /// </summary>
        public void Add(List<Model.PAYDOC> l)
        {
            // Each item is inserted on its own and the dal.Add results are not inspected; the
            // caches below are cleared once after the loop whatever the individual outcomes were.
            foreach (Model.PAYDOC model in l)
                dal.Add(model);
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
        public bool Update(Model.PAYDOC model)
        {
            // Only a successful update clears caches: the model entry for this key plus the list
            // and count groups; the max group is left as it is.
            bool b = dal.Update(model);
            if (Caches.EnableCache && b)
            {
                RemoveModelCache(model.PD_ID);
                RemoveListCache();
                RemoveCountCache();
            }
            return b;
        }
        /// <summary>
        /// 批量更新一组数据
        /// </summary>
        public void Update(List<Model.PAYDOC> l)
        {
            foreach (Model.PAYDOC model in l)
            {
                // Per-item success decides whether that item's model entry is dropped, while the
                // list and count caches are cleared once after the loop regardless of how many
                // updates succeeded.
                bool b = dal.Update(model);
                if (Caches.EnableCache && b)
                    RemoveModelCache(model.PD_ID);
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
        public bool Delete(string PD_ID)
        {
            // A successful delete clears all five cache groups, including the exists and model
            // entries keyed by this ID, since the row, its existence, the count and possibly the
            // maximum all change.
            bool b = dal.Delete(PD_ID);
            if (Caches.EnableCache && b)
            {
                RemoveExistsCache(PD_ID);
                RemoveModelCache(PD_ID);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return b;
        }
        /// <summary>
        /// 批量删除一组数据
        /// </summary>
        public void Delete(List<string> l)
        {
            foreach (string item in l)
            {
                // Entries keyed by each deleted ID are removed per item; the shared list, max and
                // count groups are cleared once at the end, so even an empty list clears them when
                // caching is on.
                bool b = dal.Delete(item);
                if (Caches.EnableCache && b)
                {
                    RemoveExistsCache(item);
                    RemoveModelCache(item);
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
        public bool Exists(string PD_ID)
        {
            // With caching off the data layer is asked directly. With caching on, a bool cached
            // under basicKey + "Exists_" + PD_ID is returned if present, otherwise the data
            // layer's answer; PD_ID must not be null in that case because ToString is called on
            // it.
            if (!Caches.EnableCache)
                return dal.Exists(PD_ID);
            string key = basicKey + "Exists_" + PD_ID.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null)
                return (bool)System.Web.HttpRuntime.Cache[key];
            bool b = dal.Exists(PD_ID);
            return b;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.PAYDOC GetModel(string PD_ID)
        {
            // Same lookup order as Exists, using the key basicKey + "Model_" + PD_ID; a hit is
            // cast straight to Model.PAYDOC.
            if (!Caches.EnableCache)
                return dal.GetModel(PD_ID);
            string key = basicKey + "Model_" + PD_ID.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null)
                return (Model.PAYDOC)System.Web.HttpRuntime.Cache[key];
            Model.PAYDOC model = dal.GetModel(PD_ID);
            return model;
        }
        /// <summary>
        /// 获得全部列表数据
        /// </summary>
        public List<Model.PAYDOC> GetAllList()
        {
            // dal.GetList() is cast with as, so a result of another IList type becomes null rather
            // than an exception; the cached path uses a direct cast under basicKey + "List_All".
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.PAYDOC>;
            string key = basicKey + "List_All";
            if (System.Web.HttpRuntime.Cache[key] != null)
                return (List<Model.PAYDOC>)System.Web.HttpRuntime.Cache[key];
            List<Model.PAYDOC> l = dal.GetList() as List<Model.PAYDOC>;
            return l;
        }
        /// <summary>
        /// 获得列表数据
        /// </summary>
        public List<Model.PAYDOC> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.PAYDOC>;
            // Every paging argument is part of the key, e.g. fldSort "PD_DATE", sort false,
            // condition " and PD_CHECK=0", size 20, page 1 give basicKey + "List_PD_DATE_False_
            // and PD_CHECK=0_20_1".
            String key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            // A cached entry is a Model.PageData holding page count, total count and data
            // together, so both out parameters are restored from it without a database call.
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                Model.PageData pd = (Model.PageData)System.Web.HttpRuntime.Cache[key];
                pageCount = pd.PageCount;
                count = pd.Count;
                return pd.Data as List<Model.PAYDOC>;
            }
            // On a miss the data layer fills both out parameters and the list is cast with as, as
            // in GetAllList.
            List<Model.PAYDOC> l = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.PAYDOC>;
            return l;
        }
        #endregion  BasicMethod

        #region 业务基本方法


        /// <summary>
        /// 获取客户列表
        /// </summary>
        /// <returns></returns>
        public DataSet GetCustomers()
        {
            // Unlike the basic methods, this skips dal and the cache and creates a new
            // SQLServerDAL.PAYDOC for each call.
            return new SQLServerDAL.PAYDOC().GetCustomers();
        }

        /// <summary>
        /// 获取预付款单

        /// </summary>
        /// <param name="startIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="where"></param>
        /// <param name="recordCount"></param>
        /// <returns></returns>
        public DataSet GetPayDoc(int startIndex, int pageSize, string where, out int recordCount)
        {
            // The where text is passed on as given, without EscapeSql; recordCount is set by the
            // data layer.
            return new SQLServerDAL.PAYDOC().GetPayDoc(startIndex, pageSize, where, out recordCount);
        }

        /// <summary>
        /// 新增预付款单
        /// </summary>
        /// <param name="customerId">客户代码</param>
        /// <param name="settlementTypeId">结清方式</param>
        /// <param name="payAmount">付款金额</param>
        /// <param name="settleAmount">结清金额</param>
        /// <param name="payDetails">待结清单据</param>
        /// <param name="tblPayDocPayDetail">付款详细</param>
        /// <param name="payDocId">输出参数,新增付款单Id,为空说明新增失败</param>
        /// <returns></returns>
        public bool InsertPayDoc(string customerId, string settlementTypeId, decimal payAmount, decimal settleAmount,
            List<Model.PAYDOCDETAIL> payDetails, DataTable tblPayDocPayDetail, out string payDocId)
        {
            // Only settlement codes "001" and "002" create a document; any other value returns
            // false with payDocId set to an empty string and issues no SQL. The two branches
            // differ only in that "001" also writes PAYDOCDETAIL rows from payDetails.
            if (settlementTypeId == "001")//++++++付款结清
            {
                // A new ID is fetched, and the sequence counter for "700100" is advanced before
                // the null check, so the counter call happens even when no ID comes back.
                string PAYDOC_ID = new SQLServerDAL.PAYDOC().GetNewPayDocID();//获取单号
                Common.ADDLSH("700100");//流水累计
                if (PAYDOC_ID != null)
                {
                    // Statements are collected in one builder, each ending with '|', and split
                    // apart before execution; the header goes first, followed by its detail and
                    // payment rows.
                    StringBuilder strSql = new StringBuilder();

                    //预付款单
                    strSql.Append("INSERT INTO [PAYDOC]([PD_ID],[PD_DATE],[PD_AID],[PD_CUSTOMERCODE],[PD_CLEARTYPE],");
                    strSql.Append("[PD_CAMT],[PD_PAMT],[PD_SUBAMT],[PD_CREATER],[PD_CREATEDATE]) values('");
                    strSql.Append(PAYDOC_ID);
                    strSql.Append("','");
                    // DateTime and decimal values are appended with their default ToString, which
                    // follows the current culture; PD_DATE and PD_CREATEDATE each read
                    // DateTime.Now separately.
                    strSql.Append(DateTime.Now);
                    strSql.Append("','");
                    // PD_AID and, further down, PD_CREATER are written as empty strings.
                    strSql.Append("");
                    strSql.Append("','");
                    strSql.Append(EscapeSql(customerId));
                    strSql.Append("','");
                    // settlementTypeId is appended unescaped; it can only be "001" here.
                    strSql.Append(settlementTypeId);
                    strSql.Append("',");
                    strSql.Append(settleAmount);
                    strSql.Append(",");
                    strSql.Append(payAmount);
                    strSql.Append(",");
                    // PD_SUBAMT is the amount paid beyond what is settled, e.g. payAmount 1000 and
                    // settleAmount 800 give 200; paying less than the settlement gives a negative
                    // value.
                    strSql.Append(payAmount - settleAmount);
                    strSql.Append(",'");
                    strSql.Append("");
                    strSql.Append("','");
                    strSql.Append(DateTime.Now);
                    strSql.Append("')|");

                    //预付款单明细
                    for (int i = 0; i < payDetails.Count; i++)
                    {
                        strSql.Append("INSERT INTO [PAYDOCDETAIL]([PDD_ID],[PDD_DETAILID],[PDD_DOCTYPE],[PDD_DOCID],");
                        strSql.Append("[PDD_DOCDATE],[PDD_TAMT],[PDD_CLEAREDAMT],[PDD_AMT],[PDD_SUBAMT]) VALUES('");
                        strSql.Append(PAYDOC_ID);
                        strSql.Append("','");
                        strSql.Append(Convert.ToString(i + 1));
                        strSql.Append("','");
                        strSql.Append(EscapeSql(payDetails[i].PDD_DOCTYPE));
                        strSql.Append("','");
                        strSql.Append(EscapeSql(payDetails[i].PDD_DOCID));
                        strSql.Append("','");
                        strSql.Append(payDetails[i].PDD_DOCDATE);
                        strSql.Append("',");
                        strSql.Append(payDetails[i].PDD_TAMT);
                        strSql.Append(",");
                        strSql.Append(payDetails[i].PDD_CLEAREDAMT);
                        strSql.Append(",");
                        strSql.Append(payDetails[i].PDD_AMT);
                        strSql.Append(",");
                        // PDD_SUBAMT is what stays open on the source document after this payment,
                        // e.g. PDD_TAMT 500, PDD_CLEAREDAMT 100 and PDD_AMT 400 give 0, which
                        // Audit treats as fully settled.
                        strSql.Append(payDetails[i].PDD_TAMT - payDetails[i].PDD_CLEAREDAMT - payDetails[i].PDD_AMT);
                        strSql.Append(")|");
                    }

                    //预付款单付款明细
                    if (tblPayDocPayDetail != null)
                    {
                        for (int i = 0; i < tblPayDocPayDetail.Rows.Count; i++)
                        {
                            strSql.Append("INSERT INTO [PAYDOCPAYDETAIL]([PDPD_ID],[PDPD_PAYDETAILID],[PDPD_PAYTYPE],[PDPD_PAYAMT],");
                            strSql.Append("[PDPD_PAYDATE],[PDPD_DEALID],[PDPD_DEALDATE],[PDPD_ACCOUNT],[PDPD_NOTE]) VALUES('");
                            strSql.Append(PAYDOC_ID);
                            strSql.Append("','");
                            strSql.Append(Convert.ToString(i + 1));
                            strSql.Append("','");
                            // String cells go through ToString, so a DBNull cell is written as an
                            // empty string.
                            strSql.Append(EscapeSql(tblPayDocPayDetail.Rows[i]["PDPD_PAYTYPE"].ToString()));
                            strSql.Append("',");
                            strSql.Append(Convert.ToDecimal(tblPayDocPayDetail.Rows[i]["PDPD_PAYAMT"]));
                            strSql.Append(",'");
                            strSql.Append(Convert.ToDateTime(tblPayDocPayDetail.Rows[i]["PDPD_PAYDATE"]));
                            strSql.Append("','");
                            strSql.Append(EscapeSql(tblPayDocPayDetail.Rows[i]["PDPD_DEALID"].ToString()));
                            strSql.Append("','");
                            strSql.Append(Convert.ToDateTime(tblPayDocPayDetail.Rows[i]["PDPD_DEALDATE"]));
                            strSql.Append("','");
                            strSql.Append(EscapeSql(tblPayDocPayDetail.Rows[i]["PDPD_ACCOUNT"].ToString()));
                            strSql.Append("','");
                            strSql.Append(EscapeSql(tblPayDocPayDetail.Rows[i]["PDPD_NOTE"].ToString()));
                            strSql.Append("')|");
                        }
                    }
                    // The whole batch goes to Deliver as one array; its boolean alone decides the
                    // result, and payDocId gets the new ID only on success, otherwise an empty
                    // string.
                    if (new SQLServerDAL.ORDERDOC().Deliver(StringBuilderToStringArray(strSql)))
                    {
                        payDocId = PAYDOC_ID;
                        return true;
                    }
                    else
                    {
                        payDocId = "";
                        return false;
                    }
                }
                else
                {
                    payDocId = "";
                    return false;
                }
            }
            else
            {
                // The "002" path mirrors "001" but writes no PAYDOCDETAIL rows, so payDetails is
                // never read and may be null here.
                if (settlementTypeId == "002")//++++++++先结后结
                {
                    string PAYDOC_ID = new SQLServerDAL.PAYDOC().GetNewPayDocID();//获取单号
                    Common.ADDLSH("700100");//流水累计
                    if (PAYDOC_ID != null)
                    {
                        StringBuilder strSql = new StringBuilder();

                        //预付款单
                        strSql.Append("INSERT INTO [PAYDOC]([PD_ID],[PD_DATE],[PD_AID],[PD_CUSTOMERCODE],[PD_CLEARTYPE],");
                        strSql.Append("[PD_CAMT],[PD_PAMT],[PD_SUBAMT],[PD_CREATER],[PD_CREATEDATE]) values('");
                        strSql.Append(PAYDOC_ID);
                        strSql.Append("','");
                        strSql.Append(DateTime.Now);
                        strSql.Append("','");
                        strSql.Append("");
                        strSql.Append("','");
                        strSql.Append(EscapeSql(customerId));
                        strSql.Append("','");
                        // Only "002" reaches this append.
                        strSql.Append(settlementTypeId);
                        strSql.Append("',");
                        strSql.Append(settleAmount);
                        strSql.Append(",");
                        strSql.Append(payAmount);
                        strSql.Append(",");
                        strSql.Append(payAmount - settleAmount);
                        strSql.Append(",'");
                        strSql.Append("");
                        strSql.Append("','");
                        strSql.Append(DateTime.Now);
                        strSql.Append("')|");

                        //预付款单付款明细
                        if (tblPayDocPayDetail != null)
                        {
                            for (int i = 0; i < tblPayDocPayDetail.Rows.Count; i++)
                            {
                                strSql.Append("INSERT INTO [PAYDOCPAYDETAIL]([PDPD_ID],[PDPD_PAYDETAILID],[PDPD_PAYTYPE],[PDPD_PAYAMT],");
                                strSql.Append("[PDPD_PAYDATE],[PDPD_DEALID],[PDPD_DEALDATE],[PDPD_ACCOUNT],[PDPD_NOTE]) VALUES('");
                                strSql.Append(PAYDOC_ID);
                                strSql.Append("','");
                                strSql.Append(Convert.ToString(i + 1));
                                strSql.Append("','");
                                strSql.Append(EscapeSql(tblPayDocPayDetail.Rows[i]["PDPD_PAYTYPE"].ToString()));
                                strSql.Append("',");
                                strSql.Append(Convert.ToDecimal(tblPayDocPayDetail.Rows[i]["PDPD_PAYAMT"]));
                                strSql.Append(",'");
                                strSql.Append(Convert.ToDateTime(tblPayDocPayDetail.Rows[i]["PDPD_PAYDATE"]));
                                strSql.Append("','");
                                strSql.Append(EscapeSql(tblPayDocPayDetail.Rows[i]["PDPD_DEALID"].ToString()));
                                strSql.Append("','");
                                strSql.Append(Convert.ToDateTime(tblPayDocPayDetail.Rows[i]["PDPD_DEALDATE"]));
                                strSql.Append("','");
                                strSql.Append(EscapeSql(tblPayDocPayDetail.Rows[i]["PDPD_ACCOUNT"].ToString()));
                                strSql.Append("','");
                                strSql.Append(EscapeSql(tblPayDocPayDetail.Rows[i]["PDPD_NOTE"].ToString()));
                                strSql.Append("')|");
                            }
                        }
                        // Same outcome rule as the "001" path: payDocId holds the new ID only when
                        // Deliver reports success.
                        if (new SQLServerDAL.ORDERDOC().Deliver(StringBuilderToStringArray(strSql)))
                        {
                            payDocId = PAYDOC_ID;
                            return true;
                        }
                        else
                        {
                            payDocId = "";
                            return false;
                        }
                    }
                    else
                    {
                        payDocId = "";
                        return false;
                    }
                }
                else
                {
                    // Any settlement code other than the two handled ones ends here.
                    payDocId = "";
                    return false;
                }
            }
        }

        /// <summary>
        /// Turns the '|'-joined batch into separate statements; the trailing '|' is trimmed first
        /// so Split yields no empty last entry, e.g. "A|B|" becomes ["A", "B"]. A raw '|' inside a
        /// literal would split a statement, which is why values pass through EscapeSql.
        /// </summary>
        private string[] StringBuilderToStringArray(StringBuilder strSql)
        {
            string[] strSqlArray = strSql.ToString().TrimEnd('|').Split('|');
            return strSqlArray;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so it stays inside a quoted SQL literal. Each '|' becomes
            // a closing quote, +CHAR(124)+ and an opening quote, so SQL concatenation rebuilds it
            // instead of it acting as a separator; e.g. a|b' becomes a'+CHAR(124)+'b''. Null is
            // returned unchanged, and StringBuilder.Append writes nothing for it, giving an empty
            // literal.
            return value == null ? value : value.Replace("'", "''").Replace("|", "'+CHAR(124)+'");
        }

        /// <summary>
        /// 判断客户是否有未审核付款单
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public bool ValidCustomerHasUncheckedPayDoc(string customerId)
        {
            // Uses a separate PAYDOC instance and relies on GetList's count output, so with
            // caching on the answer can come from the list cache; any nonzero count of documents
            // with PD_CHECK=0 for the customer gives true.
            int pageCount;
            int count;
            PAYDOC payDoc = new PAYDOC();
            payDoc.GetList(1000, 1, "PD_DATE", false, " and PD_CHECK=0 and PD_CUSTOMERCODE='" + EscapeSql(customerId) + "'", out pageCount, out count);
            return count == 0 ? false : true;
        }

        /// <summary>
        /// 审核付款单
        /// </summary>
        /// <param name="payDocId">付款单号</param>
        /// <param name="userId">审核人</param>
        /// <returns></returns>
        public int Audit(string payDocId, string userId)
        {
            // Returns a status code rather than a bool: 9 when the document is missing, 10 when
            // already checked, 0 to 3 from the payment check, 7 or 8 when a "001" document has no
            // detail rows, and 4 for an unknown clearing type. Deliver success gives 5 and failure
            // gives 6. Codes 0 to 3 return early, before any SQL is built.
            int resultCode;
            // Reads through a new PAYDOC instance, so the model cache can be used when caching is
            // on.
            Model.PAYDOC payDoc = new PAYDOC().GetModel(payDocId);
            if (payDoc == null)//付款单不存在
            {
                resultCode = 9;
            }
            else
            {
                if (payDoc.PD_CHECK == 1)//付款单已经审核
                {
                    resultCode = 10;
                }
                else
                {
                    // With a nonzero PD_CAMT, the payment rows' PDPD_PAYAMT total must equal
                    // PD_PAMT exactly, e.g. rows of 300 and 700 against PD_PAMT 1000 pass, and
                    // PD_PAMT must be at least PD_CAMT. With PD_CAMT of 0 this check is skipped.
                    if (payDoc.PD_CAMT != 0)//不是预付款,先核对付款明细
                    {
                        IList<Model.PAYDOCPAYDETAIL> l = new SQLServerDAL.PAYDOCPAYDETAIL().GetPayDocPayDetailByPDD_ID(payDocId);
                        if (l == null)//付款单付款明细纪录不存在
                            return 0;
                        if (l.Count == 0)//付款单付款明细没有付款记录
                            return 1;
                        decimal totalPayAmount = 0;
                        foreach (Model.PAYDOCPAYDETAIL item in l)
                        {
                            totalPayAmount += item.PDPD_PAYAMT;
                        }
                        if (payDoc.PD_PAMT != totalPayAmount)//付款金额与付款单金额不符
                            return 2;
                        // Reached only after the sum matched, so this compares the paid total with
                        // the settled amount: PD_PAMT 800 against PD_CAMT 1000 returns 3.
                        if (payDoc.PD_PAMT < payDoc.PD_CAMT)//付款金额小于结清金额
                            return 3;
                    }
                    if (payDoc.PD_CLEARTYPE == "001")//付款结清
                    {
                        int pageCount;
                        int count;
                        // Fetches at most 1000 detail rows for this document, sorted by
                        // PDD_DOCDATE; rows beyond that first page get no update statement.
                        List<Model.PAYDOCDETAIL> lst = new PAYDOCDETAIL().GetList(1000, 1, "PDD_DOCDATE", true, " and PDD_ID='" + EscapeSql(payDocId) + "'", out pageCount, out count);
                        if (lst != null)
                        {
                            if (lst.Count > 0)
                            {
                                StringBuilder strSql = new StringBuilder();
                                // Each detail adds PDD_AMT to the cleared amount of the document
                                // it points to, and also sets the clear flag to 1 only when
                                // PDD_SUBAMT is 0, meaning nothing remained open after this
                                // payment.
                                foreach (Model.PAYDOCDETAIL item in lst)
                                {
                                    if (item.PDD_DOCTYPE == "001")//订货单
                                    {
                                        if (item.PDD_SUBAMT == 0)//完全结清
                                        {
                                            strSql.Append("update OrderDoc set ORDER_CLEARAMT=ORDER_CLEARAMT+");
                                            strSql.Append(item.PDD_AMT);
                                            strSql.Append(",ORDER_CLEAR=1 where ORDER_ID='");
                                            strSql.Append(EscapeSql(item.PDD_DOCID));
                                            strSql.Append("'|");
                                        }
                                        else//预付款
                                        {
                                            strSql.Append("update OrderDoc set ORDER_CLEARAMT=ORDER_CLEARAMT+");
                                            strSql.Append(item.PDD_AMT);
                                            strSql.Append(" where ORDER_ID='");
                                            strSql.Append(EscapeSql(item.PDD_DOCID));
                                            strSql.Append("'|");
                                        }
                                    }
                                    else
                                    {
                                        // Return documents get the negated amount, e.g. PDD_AMT
                                        // -50 adds 50 to RD_CLEAREDAMT and PDD_AMT 50 adds -50;
                                        // detail types other than "001" and "002" are skipped
                                        // without a statement.
                                        if (item.PDD_DOCTYPE == "002")//退货单
                                        {
                                            if (item.PDD_SUBAMT == 0)//完全结清
                                            {
                                                strSql.Append("update RETURNDOC set RD_CLEAREDAMT=RD_CLEAREDAMT+");
                                                strSql.Append(-1 * item.PDD_AMT);
                                                strSql.Append(",RD_CLEAR=1 where RD_ID='");
                                                strSql.Append(EscapeSql(item.PDD_DOCID));
                                                strSql.Append("'|");
                                            }
                                            else//预付款
                                            {
                                                strSql.Append("update RETURNDOC set RD_CLEAREDAMT=RD_CLEAREDAMT+");
                                                strSql.Append(-1 * item.PDD_AMT);
                                                strSql.Append(" where RD_ID='");
                                                strSql.Append(EscapeSql(item.PDD_DOCID));
                                                strSql.Append("'|");
                                            }
                                        }
                                        else
                                        { continue; }
                                    }
                                }
                                // The check flag, auditor and time are appended after the
                                // per-document updates, in the same batch, so they are delivered
                                // together with them.
                                strSql.Append("update paydoc set pd_check=1,pd_checker='");
                                strSql.Append(EscapeSql(userId));
                                strSql.Append("',pd_checkdate='");
                                strSql.Append(DateTime.Now);
                                strSql.Append("' where pd_id='");
                                strSql.Append(EscapeSql(payDocId));
                                strSql.Append("'|");
                                //积分处理
                                strSql.Append("update v_vipset set jfje=jfje+");
                                strSql.Append(payDoc.PD_SUBAMT);
                                strSql.Append(",BYZD13=BYZD13+");
                                strSql.Append(payDoc.PD_SUBAMT);
                                strSql.Append(" where GKDM='");
                                strSql.Append(EscapeSql(payDoc.PD_CUSTOMERCODE));
                                strSql.Append("'|");
                                // 5 means Deliver reported success for the whole batch, 6 that it
                                // did not.
                                bool blnDeliver = new SQLServerDAL.ORDERDOC().Deliver(StringBuilderToStringArray(strSql));
                                if (blnDeliver)
                                    resultCode = 5;
                                else
                                    resultCode = 6;
                            }
                            else
                            {
                                // 7 means the detail query returned an empty list and 8 further
                                // down that it returned null; in both cases no SQL runs and the
                                // document stays unchecked.
                                resultCode = 7;
                            }
                        }
                        else
                        {
                            resultCode = 8;
                        }
                    }
                    else//供应商一方先结算所有单据,后一次性付款结清上期的付款
                    {
                        // For "002" no detail documents are touched; only the check flag and the
                        // v_vipset increment are written, with the same 5 or 6 outcome.
                        if (payDoc.PD_CLEARTYPE == "002")
                        {
                            StringBuilder strSql = new StringBuilder();
                            strSql.Append("update paydoc set pd_check=1,pd_checker='");
                            strSql.Append(EscapeSql(userId));
                            strSql.Append("',pd_checkdate='");
                            strSql.Append(DateTime.Now);
                            strSql.Append("' where pd_id='");
                            strSql.Append(EscapeSql(payDocId));
                            strSql.Append("'|");
                            //积分处理
                            strSql.Append("update v_vipset set jfje=jfje+");
                            strSql.Append(payDoc.PD_SUBAMT);
                            strSql.Append(",BYZD13=BYZD13+");
                            strSql.Append(payDoc.PD_SUBAMT);
                            strSql.Append(" where GKDM='");
                            strSql.Append(EscapeSql(payDoc.PD_CUSTOMERCODE));
                            strSql.Append("'|");
                            bool blnDeliver = new SQLServerDAL.ORDERDOC().Deliver(StringBuilderToStringArray(strSql));
                            if (blnDeliver)
                                resultCode = 5;
                            else
                                resultCode = 6;
                        }
                        else
                        {
                            // Any other PD_CLEARTYPE leaves the document unchecked and returns 4.
                            resultCode = 4;
                        }
                    }
                }
            }
            return resultCode;
        }

        /// <summary>
        /// 客户付款单修改
        /// </summary>
        /// <param name="payDoc"></param>
        /// <param name="payDocDetails"></param>
        /// <param name="payDocPayDetails"></param>
        /// <returns></returns>
        public bool UpdatePayDoc(Model.PAYDOC payDoc, List<Model.PAYDOCDETAIL> payDocDetails, List<Model.PAYDOCPAYDETAIL> payDocPayDetails)
        {
            // Builds one batch in this order: header update, optional detail replacement, then
            // payment row replacement, all handed to Deliver together.
            StringBuilder strSql = new StringBuilder();
            //更新预付款单
            strSql.Append("update PAYDOC set PD_CAMT=");
            strSql.Append(payDoc.PD_CAMT);
            strSql.Append(",PD_PAMT=");
            strSql.Append(payDoc.PD_PAMT);
            strSql.Append(",PD_SUBAMT=");
            strSql.Append(payDoc.PD_SUBAMT);
            strSql.Append(",PD_NOTE='");
            strSql.Append(EscapeSql(payDoc.PD_NOTE));
            strSql.Append("' where PD_ID='");
            strSql.Append(EscapeSql(payDoc.PD_ID));
            strSql.Append("'|");

            // Details are replaced only when a non-empty list is given; null or empty keeps the
            // stored PAYDOCDETAIL rows. The delete precedes the inserts so the renumbered
            // PDD_DETAILID values, starting at 1, do not meet the old rows.
            if (payDocDetails != null && payDocDetails.Count > 0)//采购需要新增付款单明细
            {
                //清除付款单明细
                strSql.Append("delete from PAYDOCDETAIL where PDD_ID='");
                strSql.Append(EscapeSql(payDoc.PD_ID));
                strSql.Append("'|");
                //插入付款单明细
                for (int i = 0; i < payDocDetails.Count; i++)
                {
                    strSql.Append("INSERT INTO [PAYDOCDETAIL]([PDD_ID],[PDD_DETAILID],[PDD_DOCTYPE],[PDD_DOCID],");
                    strSql.Append("[PDD_DOCDATE],[PDD_TAMT],[PDD_CLEAREDAMT],[PDD_AMT],[PDD_SUBAMT]) VALUES('");
                    strSql.Append(EscapeSql(payDoc.PD_ID));
                    strSql.Append("','");
                    strSql.Append(Convert.ToString(i + 1));
                    strSql.Append("','");
                    strSql.Append(EscapeSql(payDocDetails[i].PDD_DOCTYPE));
                    strSql.Append("','");
                    strSql.Append(EscapeSql(payDocDetails[i].PDD_DOCID));
                    strSql.Append("','");
                    strSql.Append(payDocDetails[i].PDD_DOCDATE);
                    strSql.Append("',");
                    strSql.Append(payDocDetails[i].PDD_TAMT);
                    strSql.Append(",");
                    strSql.Append(payDocDetails[i].PDD_CLEAREDAMT);
                    strSql.Append(",");
                    strSql.Append(payDocDetails[i].PDD_AMT);
                    strSql.Append(",");
                    // Same open-amount rule as in InsertPayDoc: 500 - 100 - 400 gives 0.
                    strSql.Append(payDocDetails[i].PDD_TAMT - payDocDetails[i].PDD_CLEAREDAMT - payDocDetails[i].PDD_AMT);
                    strSql.Append(")|");
                }
            }
            //清除付款单付款明细
            strSql.Append("delete from PAYDOCPAYDETAIL where PDPD_ID='");
            strSql.Append(EscapeSql(payDoc.PD_ID));
            strSql.Append("'|");
            //插入付款单付款明细
            for (int i = 0; i < payDocPayDetails.Count; i++)
            {
                strSql.Append("INSERT INTO [PAYDOCPAYDETAIL]([PDPD_ID],[PDPD_PAYDETAILID],[PDPD_PAYTYPE],[PDPD_PAYAMT],");
                strSql.Append("[PDPD_PAYDATE],[PDPD_DEALID],[PDPD_DEALDATE],[PDPD_ACCOUNT],[PDPD_NOTE]) VALUES('");
                strSql.Append(EscapeSql(payDoc.PD_ID));
                strSql.Append("','");
                strSql.Append(Convert.ToString(i + 1));
                strSql.Append("','");
                strSql.Append(EscapeSql(payDocPayDetails[i].PDPD_PAYTYPE));
                strSql.Append("',");
                // Payment rows here come from typed models, so amounts and dates are appended
                // directly without the Convert calls used in InsertPayDoc.
                strSql.Append(payDocPayDetails[i].PDPD_PAYAMT);
                strSql.Append(",'");
                strSql.Append(payDocPayDetails[i].PDPD_PAYDATE);
                strSql.Append("','");
                strSql.Append(EscapeSql(payDocPayDetails[i].PDPD_DEALID));
                strSql.Append("','");
                strSql.Append(payDocPayDetails[i].PDPD_DEALDATE);
                strSql.Append("','");
                strSql.Append(EscapeSql(payDocPayDetails[i].PDPD_ACCOUNT));
                strSql.Append("','");
                strSql.Append(EscapeSql(payDocPayDetails[i].PDPD_NOTE));
                strSql.Append("')|");
            }
            // Returns Deliver's result unchanged.
            return new SQLServerDAL.ORDERDOC().Deliver(StringBuilderToStringArray(strSql));
        }

        /// <summary>
        /// 根据付款单ID获取单据头与明细
        /// </summary>
        /// <param name="payDocId"></param>
        /// <returns></returns>
        public DataSet GetPayDocByID(string payDocId)
        {
            // Passes straight to the SQL Server data class; no cache is read.
            return new SQLServerDAL.PAYDOC().GetPayDocByID(payDocId);
        }

        /// <summary>
        /// 连接两个结果集中要使用的数据
        /// </summary>
        /// <param name="dstOrder"></param>
        /// <param name="dstReturnDoc"></param>
        /// <returns></returns>
        public DataSet JoinDataTable(DataSet dstOrder, DataSet dstReturnDoc)
        {
            // Appends every row of dstReturnDoc's first table to dstOrder's first table, copying
            // only the five Doc* columns, so both tables must have them. dstOrder is changed in
            // place and also returned; other columns of the new rows keep their defaults.
            for (int i = 0; i < dstReturnDoc.Tables[0].Rows.Count; i++)
            {
                DataRow dr = dstOrder.Tables[0].NewRow();
                dr["DocId"] = dstReturnDoc.Tables[0].Rows[i]["DocId"];
                dr["DocType"] = dstReturnDoc.Tables[0].Rows[i]["DocType"];
                dr["DocDate"] = dstReturnDoc.Tables[0].Rows[i]["DocDate"];
                dr["DocAmount"] = dstReturnDoc.Tables[0].Rows[i]["DocAmount"];
                dr["DocClearAmt"] = dstReturnDoc.Tables[0].Rows[i]["DocClearAmt"];
                dstOrder.Tables[0].Rows.Add(dr);
            }
            return dstOrder;
        }

        /// <summary>
        /// 构建插入付款单的Sql命令
        /// </summary>
        /// <param name="paydocId">付款单Id</param>
        /// <param name="date">日期</param>
        /// <param name="orderId">订货单Id</param>
        /// <param name="userCode">客户代码</param>
        /// <param name="payAmount">付款总金额</param>
        /// <param name="orderAamt">订单金额</param>
        /// <param name="operatorId">操作员Id</param>
        /// <returns></returns>
        public string BuildInsertPaydocSqlString(string paydocId, DateTime date, string orderId,
            string userCode, decimal payAmount, decimal orderAamt, string operatorId)
        {
            // Returns a single INSERT ending in '|', ready to be appended to a batch that
            // StringBuilderToStringArray splits; nothing is executed here.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO [PAYDOC]([PD_ID],[PD_DATE],[PD_AID],[PD_CUSTOMERCODE],[PD_CLEARTYPE],[PD_PAMT],[PD_CAMT],[PD_SUBAMT],");
            // The document is created already checked: PD_CHECK is 1, operatorId is both creator
            // and checker, and date fills the document, creation and check dates.
            strSql.Append("[PD_CREATER],[PD_CREATEDATE],[PD_CHECK],[PD_CHECKER],[PD_CHECKDATE]) values('");
            strSql.Append(EscapeSql(paydocId));
            strSql.Append("','");
            strSql.Append(date);
            strSql.Append("','");
            strSql.Append(EscapeSql(orderId));
            strSql.Append("','");
            strSql.Append(EscapeSql(userCode));
            // The clearing type is fixed to "001"; payAmount goes to PD_PAMT and orderAamt to
            // PD_CAMT, listed in the reverse column order from InsertPayDoc's header.
            strSql.Append("','001',");
            strSql.Append(payAmount);//付款总金额
            strSql.Append(",");
            strSql.Append(orderAamt);//订单金额
            strSql.Append(",");
            // PD_SUBAMT is the excess over the order amount, e.g. payAmount 1200 and orderAamt
            // 1000 give 200.
            strSql.Append(payAmount - orderAamt);//预付款金额
            strSql.Append(",'");
            strSql.Append(EscapeSql(operatorId));
            strSql.Append("','");
            strSql.Append(date);
            strSql.Append("',1,'");
            strSql.Append(EscapeSql(operatorId));
            strSql.Append("','");
            strSql.Append(date);
            strSql.Append("')|");
            return strSql.ToString();
        }

        /// <summary>
        /// 构建插入付款单的Sql命令:订货单付款时,使用二次付款
        /// </summary>
        /// <param name="paydocId"></param>
        /// <param name="date"></param>
        /// <param name="orderId"></param>
        /// <param name="userCode"></param>
        /// <param name="payAmount"></param>
        /// <param name="orderAamt"></param>
        /// <param name="operatorId"></param>
        /// <returns></returns>
        public string BuildInsertPaydocSqlStringContainSecDeal(string paydocId, DateTime date, string orderId,
            string userCode, decimal payAmount, decimal orderAamt, string operatorId)
        {
            // Same statement as BuildInsertPaydocSqlString except that PD_SECDEAL is added to the
            // column list and always written as 1.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO [PAYDOC]([PD_ID],[PD_DATE],[PD_AID],[PD_CUSTOMERCODE],[PD_CLEARTYPE],[PD_PAMT],[PD_CAMT],[PD_SUBAMT],");
            strSql.Append("[PD_CREATER],[PD_CREATEDATE],[PD_CHECK],[PD_CHECKER],[PD_CHECKDATE],[PD_SECDEAL]) values('");
            strSql.Append(EscapeSql(paydocId));
            strSql.Append("','");
            strSql.Append(date);
            strSql.Append("','");
            strSql.Append(EscapeSql(orderId));
            strSql.Append("','");
            strSql.Append(EscapeSql(userCode));
            strSql.Append("','001',");
            strSql.Append(payAmount);//付款总金额
            strSql.Append(",");
            strSql.Append(orderAamt);//订单金额
            strSql.Append(",");
            strSql.Append(payAmount - orderAamt);//预付款金额
            strSql.Append(",'");
            strSql.Append(EscapeSql(operatorId));
            strSql.Append("','");
            strSql.Append(date);
            strSql.Append("',1,'");
            strSql.Append(EscapeSql(operatorId));
            strSql.Append("','");
            strSql.Append(date);
            strSql.Append("',1)|");//二次付款标记为1
            return strSql.ToString();
        }

        #endregion
    }
}
