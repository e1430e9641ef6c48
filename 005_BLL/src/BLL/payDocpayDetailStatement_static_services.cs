/*
 * Business layer for payment-document payment-detail rows. The basic add, update, delete, lookup
 * and paging calls use a factory-created data object. When Caches.EnableCache is on, reads check
 * System.Web.HttpRuntime.Cache under keys built from basicKey, and successful writes remove the
 * affected entry groups. Two builders return raw INSERT text, one statement after another, each
 * ending in "|", with text values passed through EscapeSqlValue. Temp helpers build and edit an
 * in-memory DataTable with the PDPD_ column names.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BLL
{

    /// <summary>
    /// 业务逻辑类PAYDOCPAYDETAIL 的摘要说明。
    /// </summary>
    public class PAYDOCPAYDETAIL :RemoveCaches
    {
        /// <summary>
        /// Used only by the BasicMethod group; GetPayDocPayDetailByID creates its own SQLServerDAL
        /// instance instead.
        /// </summary>
        private readonly IDAL.IPAYDOCPAYDETAIL dal = DALFactory.DataAccess.CreatePAYDOCPAYDETAIL();
        public PAYDOCPAYDETAIL()
            : base("PAYDOCPAYDETAIL_")
        { }

        #region  BasicMethod

        /// <summary>
        /// A non-null return counts as success. It clears the count, max and list entries, leaving
        /// model and exists entries untouched.
        /// </summary>
        public string Add(Model.PAYDOCPAYDETAIL model)
        {
            string ret = dal.Add(model);

            if (Caches.EnableCache && ret  != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }

            return ret;
        }

        /// <summary>
        /// The groups are cleared once after the loop, regardless of item results and even for an
        /// empty list.
        /// </summary>
        public void Add(List<Model.PAYDOCPAYDETAIL> l)
        {
            foreach (Model.PAYDOCPAYDETAIL model in l)
                dal.Add(model);
            
            if (Caches.EnableCache)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
        }

        /// <summary>
        /// On true, drops the model entry keyed by this PDPD_ID plus list and count entries; max
        /// and exists remain.
        /// </summary>
        public bool Update(Model.PAYDOCPAYDETAIL model)
        {
            bool ret = dal.Update(model);

            if (Caches.EnableCache && ret == true)
            {
                RemoveModelCache(model.PDPD_ID);
                RemoveListCache();
                RemoveCountCache();
            }

            return ret;
        }

        /// <summary>
        /// Model entries go only for items that updated; lists and counts are cleared once
        /// afterwards.
        /// </summary>
        public void Update(List<Model.PAYDOCPAYDETAIL> l)
        {
            foreach (Model.PAYDOCPAYDETAIL model in l)
            {
                var ret = dal.Update(model);
                if (Caches.EnableCache && ret == true)
                        RemoveModelCache(model.PDPD_ID);
            }
            
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }

        /// <summary>
        /// A successful delete clears all five groups, since existence, model, lists, maximum and
        /// count can all change.
        /// </summary>
        public bool Delete(string PDPD_ID)
        {
            bool ret = dal.Delete(PDPD_ID);
            if (Caches.EnableCache && ret == true)
            {
                RemoveExistsCache(PDPD_ID);
                RemoveModelCache(PDPD_ID);

                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }

            return ret;
        }

        public void Delete(List<string> l)
        {
            foreach (string model in l)
            {
                var ret = dal.Delete(model);

                if (Caches.EnableCache && ret == true)
                {
                    RemoveExistsCache(model);
                    RemoveModelCache(model);
                }
            }
            
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }

        public bool Exists(string PDPD_ID)
        {
            if (!Caches.EnableCache)
                return dal.Exists(PDPD_ID);

            // With caching on, PDPD_ID must be non-null because ToString is called on it.
            string key = basicKey + "Exists_" + PDPD_ID.ToString();

            // A hit returns the cached value; a miss returns the data-layer answer without storing
            // it.
            if (System.Web.HttpRuntime.Cache[key] != null)
                return (bool)System.Web.HttpRuntime.Cache[key];

            bool ret = dal.Exists(PDPD_ID);
            return ret;
        }

        public Model.PAYDOCPAYDETAIL GetModel(string PDPD_ID)
        {
            if (!Caches.EnableCache)
                return dal.GetModel(PDPD_ID);

            string key = basicKey + "Model_" + PDPD_ID.ToString();

            if (System.Web.HttpRuntime.Cache[key] != null)
                return (Model.PAYDOCPAYDETAIL)System.Web.HttpRuntime.Cache[key];

            Model.PAYDOCPAYDETAIL model = dal.GetModel(PDPD_ID);
            return model;
        }

        public List<Model.PAYDOCPAYDETAIL> GetAllList()
        {
            string key = basicKey + "List_All";

            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.PAYDOCPAYDETAIL>;
            
            if (System.Web.HttpRuntime.Cache[key] != null)
                return (List<Model.PAYDOCPAYDETAIL>)System.Web.HttpRuntime.Cache[key];

            var l = dal.GetList() as List<Model.PAYDOCPAYDETAIL>;
            return l;
        }

        public List<Model.PAYDOCPAYDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            // For example, fldSort "PDPD_ID", sort false, condition "", size 10 and index 2 give
            // basicKey + "List_PDPD_ID_False__10_2".
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();

            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.PAYDOCPAYDETAIL>;

            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                Model.PageData pd = (Model.PageData)System.Web.HttpRuntime.Cache[key];
                pageCount = pd.PageCount;
                count = pd.Count;
                return pd.Data as List<Model.PAYDOCPAYDETAIL>;
            }

            var retList = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.PAYDOCPAYDETAIL>;
            return retList;
        }
        #endregion

        /// <summary>
        /// Doubles single quotes so a value cannot end its SQL literal. It also turns every "|"
        /// into '+CHAR(124)+', so the statement separator never appears raw. For example, O'Ne|x
        /// becomes O''Ne'+CHAR(124)+'x, which inside the surrounding quotes evaluates back to
        /// O'Ne|x in T-SQL. Null stays null, and StringBuilder appends nothing for it, giving ''.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''").Replace("|", "'+CHAR(124)+'");
        }

        /// <summary>
        /// 构造插入支付单支付清单信息语句
        /// 此方法仅用于创建订单时，构造生成支付单对应的支付清单
        /// 且对一笔支付可以使用不同的方式分期支付
        /// </summary>
        /// <param name="payDocId">支付单ID</param>
        /// <param name="payDetails">支付清单对象集合</param>
        /// <param name="isUserBalance">是否使用余额</param>
        /// <param name="useBalanceAmount">使用余额金额</param>
        /// <returns></returns>
        public string BuildInsertPayDocPayDetailSqlString(string payDocId, List<Model.PAYDETAIL> payDetails, bool isUserBalance, decimal useBalanceAmount)
        {
            // When isUserBalance is true, payDetails is ignored and exactly one INSERT is built
            // with fixed detail ID 1. Otherwise there is one INSERT per list entry, and an empty
            // list returns an empty string.
            StringBuilder sqlString = new StringBuilder();
            if (isUserBalance)
            {
                //将使用余额插入到支付单支付清单表
                sqlString.Append("INSERT INTO [PAYDOCPAYDETAIL]([PDPD_ID],[PDPD_PAYDETAILID],");
                sqlString.Append("[PDPD_PAYTYPE],[PDPD_PAYAMT],[PDPD_PAYDATE],[PDPD_DEALDATE],[PDPD_DTCODE]) VALUES('");
                sqlString.Append(EscapeSqlValue(payDocId));
                sqlString.Append("','1','200',"); //对应余额支付
                // Decimal and DateTime values are appended with their default ToString, so the SQL
                // text follows the current culture's number and date formats.
                sqlString.Append(useBalanceAmount);
                sqlString.Append(",'");
                sqlString.Append(DateTime.Now);
                sqlString.Append("','");
                //交易时间
                sqlString.Append(DateTime.Now);
                sqlString.Append("','003')|"); //003表示余额
            }
            else
            {
                for (int i = 0; i < payDetails.Count; i++)
                {
                    sqlString.Append("INSERT INTO [PAYDOCPAYDETAIL]([PDPD_ID],[PDPD_PAYDETAILID],[PDPD_PAYTYPE],[PDPD_PAYAMT],");
                    sqlString.Append("[PDPD_PAYDATE],[PDPD_DEALID],[PDPD_DEALDATE],[PDPD_ACCOUNT],[PDPD_DTCODE]) VALUES('");
                    sqlString.Append(EscapeSqlValue(payDocId));
                    sqlString.Append("','");
                    // PDPD_PAYDETAILID is the 1-based list position as text; three details give 1,
                    // 2 and 3.
                    sqlString.Append(Convert.ToString(i + 1));
                    sqlString.Append("','");
                    sqlString.Append(EscapeSqlValue(payDetails[i].PD_PAYTYPE));
                    sqlString.Append("',");
                    sqlString.Append(payDetails[i].PD_PAYAMT);
                    sqlString.Append(",'");
                    sqlString.Append(payDetails[i].PD_PAYDATE);
                    sqlString.Append("','");
                    sqlString.Append(EscapeSqlValue(payDetails[i].PD_DEALID));
                    sqlString.Append("','");
                    //交易时间，如果交易时间为初始化，则设置为当前时间
                    sqlString.Append(payDetails[i].PD_DEALDATE != Convert.ToDateTime("0001-1-1 0:00:00") ? payDetails[i].PD_DEALDATE : DateTime.Now);
                    sqlString.Append("','");
                    sqlString.Append(EscapeSqlValue(payDetails[i].PD_ACCOUNT));
                    // Every detail row from this method is tagged '001' in PDPD_DTCODE; the method
                    // below tags its rows '002'.
                    sqlString.Append("','001')|");
                }
            }
            return sqlString.ToString();
        }

        //构建插入支付单支付清单sql字符串，包括二次支付
        public string BuildInsertPayDocPayDetailSqlStringContainSecDeal(string payDocId, List<Model.PAYDETAIL> payDetails, bool isUserBalance, decimal useBalanceAmount)
        {
            StringBuilder sqlString = new StringBuilder();
            if (isUserBalance)
            {
                //将使用余额插入到支付单支付清单表
                sqlString.Append("INSERT INTO [PAYDOCPAYDETAIL]([PDPD_ID],[PDPD_PAYDETAILID],");
                // The column list stops at PDPD_DEALDATE, so this statement supplies no
                // PDPD_DTCODE value.
                sqlString.Append("[PDPD_PAYTYPE],[PDPD_PAYAMT],[PDPD_PAYDATE],[PDPD_DEALDATE]) VALUES('");
                sqlString.Append(EscapeSqlValue(payDocId));  
                sqlString.Append("','1','200',"); //对应余额支付
                sqlString.Append(useBalanceAmount);
                sqlString.Append(",'");
                sqlString.Append(DateTime.Now);
                sqlString.Append("','");
                //交易时间
                sqlString.Append(DateTime.Now);
                sqlString.Append("')|");
            }
            else
            {
                /*获取分明细支付信息，除去余额支付 */
                for (int i = 0; i < payDetails.Count; i++)
                {
                    // An ordinal string comparison; a null PD_DTCODE does not match, so that row
                    // is still written.
                    if (payDetails[i].PD_DTCODE == "002") //表示余额支付
                    {
                        //余额支付表示将订单中的使用余额去除，修改订单内容时已经做过处理(主要针对前台未用户选择余额支付情况下)
                        continue;
                    }
                    else
                    {
                        sqlString.Append("INSERT INTO [PAYDOCPAYDETAIL]([PDPD_ID],[PDPD_PAYDETAILID],[PDPD_PAYTYPE],[PDPD_PAYAMT],");
                        sqlString.Append("[PDPD_PAYDATE],[PDPD_DEALID],[PDPD_DEALDATE],[PDPD_ACCOUNT],[PDPD_DTCODE]) VALUES('");
                        sqlString.Append(EscapeSqlValue(payDocId));
                        sqlString.Append("','");
                        // Skipped rows still use up their position, so IDs can have gaps. For
                        // example, codes 001, 002, 001 produce rows numbered 1 and 3, and if every
                        // row is skipped the result is empty.
                        sqlString.Append(Convert.ToString(i + 1));
                        sqlString.Append("','");
                        sqlString.Append(EscapeSqlValue(payDetails[i].PD_PAYTYPE));
                        sqlString.Append("',");
                        sqlString.Append(payDetails[i].PD_PAYAMT);
                        sqlString.Append(",'");
                        sqlString.Append(payDetails[i].PD_PAYDATE);
                        sqlString.Append("','");
                        sqlString.Append(EscapeSqlValue(payDetails[i].PD_DEALID));
                        sqlString.Append("','");
                        //交易时间，如果交易时间为初始化，则设置为当前时间
                        sqlString.Append(payDetails[i].PD_DEALDATE != Convert.ToDateTime("0001-1-1 0:00:00") ? payDetails[i].PD_DEALDATE : DateTime.Now);
                        sqlString.Append("','");
                        sqlString.Append(EscapeSqlValue(payDetails[i].PD_ACCOUNT));
                        sqlString.Append("','002')|");
                    }
                  
                }
            }
            return sqlString.ToString();
        }
        /// <summary>
        /// 根据支付单编号查询支付单对应的支付清单
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public DataSet GetPayDocPayDetailByID(string where)
        {
            SQLServerDAL.PAYDOCPAYDETAIL dal = new SQLServerDAL.PAYDOCPAYDETAIL();
            // The where text is passed through unchanged to a fresh SQL Server data object,
            // bypassing the factory field and the cache.
            return dal.GetPayDocPayDetailByID(where);
        }

        #region temp method

        //创建临时表
        public System.Data.DataTable CreateTempDataTable()
        {
            // Builds ten columns. PDPD_PAYDATE is String while PDPD_DEALDATE is DateTime, and
            // PDPD_PAYAMT is Decimal. There are no counterparts of PAYDETAIL's PD_GET, PD_GETAMT,
            // PD_GETDATE or PD_HRAMT columns.
            DataTable dtPaydocPaydetail = new DataTable();
            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "PDPD_ID";
            dtPaydocPaydetail.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "PDPD_PAYDETAILID";
            dtPaydocPaydetail.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "PDPD_PAYTYPE";
            dtPaydocPaydetail.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.ColumnName = "PDPD_PAYAMT";
            dtPaydocPaydetail.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "PDPD_PAYDATE";
            dtPaydocPaydetail.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "PDPD_DEALID";
            dtPaydocPaydetail.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.DateTime");
            dc.ColumnName = "PDPD_DEALDATE";
            dtPaydocPaydetail.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "PDPD_ACCOUNT";
            dtPaydocPaydetail.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "PDPD_NOTE";
            dtPaydocPaydetail.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "PDPD_DTCODE";
            dtPaydocPaydetail.Columns.Add(dc);

            return dtPaydocPaydetail;
        }

        public System.Data.DataTable AddDataRowToDataTable(DataTable tbl)
        {
            // Sets all ten columns, so no field stays DBNull. The current time given to the string
            // column PDPD_PAYDATE is stored as text, and the same table instance is returned.
            DataRow newRow = tbl.NewRow();
            newRow["PDPD_ID"] = "";
            newRow["PDPD_PAYDETAILID"] = "";
            newRow["PDPD_PAYTYPE"] = "";
            newRow["PDPD_PAYAMT"] = 0;
            newRow["PDPD_PAYDATE"] = System.DateTime.Now;
            newRow["PDPD_DEALID"] = "";
            newRow["PDPD_DEALDATE"] = System.DateTime.Now;
            newRow["PDPD_ACCOUNT"] = "";
            newRow["PDPD_NOTE"] = "";
            newRow["PDPD_DTCODE"] = "";
            tbl.Rows.Add(newRow);
            return tbl;
        }

        public DataTable SubDataRowFromDataTable(DataTable tbl, int rowIndex)
        {
            // Removes the row in place; later rows shift down one index, and an index outside 0 to
            // Count-1 throws IndexOutOfRangeException.
            tbl.Rows.RemoveAt(rowIndex);
            return tbl;
        }

        #endregion
    }
}
