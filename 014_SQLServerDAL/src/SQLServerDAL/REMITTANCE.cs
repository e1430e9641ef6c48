/*
 * Stores and reads remittance records in SQL Server. CRUD methods copy a Model.REMITTANCE into a
 * fixed-order SqlParameter array, call a stored procedure, and read success from the affected-row
 * count or a return value. Rows come back through the private GetModel(DataRow) and
 * GetList(DataSet) helpers, which turn result sets into models. The CheckRepeat overloads instead
 * build inline SQL text, passing each value through SqlQuote first. They check whether a deal
 * number already exists for a payment method in REMITTANCE or in PAYDETAIL rows of non-deleted
 * orders. Every call targets SqlHelper.LocalSqlServer, and the class keeps no state between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using DBUtility;
using IDAL;
using Model;

namespace SQLServerDAL
{
    /// <summary>
    /// 支付网银起始数据层
    /// </summary>
    public class REMITTANCE : IREMITTANCE
    {
        public REMITTANCE()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.REMITTANCE model)
        {
            // Filled through RunProcedure's out argument with the affected-row count, which
            // decides whether the new ID is returned.
            int rowCount;

            // Parameters are addressed by position below, so inserting or reordering an entry here
            // shifts every later index and must be mirrored in the assignments.
            SqlParameter[] parameters = {
					new SqlParameter("@R_ID", SqlDbType.Int),
					new SqlParameter("@R_UserCode", SqlDbType.VarChar,50),
					new SqlParameter("@R_PostMethod", SqlDbType.VarChar,20),
					new SqlParameter("@R_NO", SqlDbType.VarChar,50),
					new SqlParameter("@R_Amt", SqlDbType.Decimal),
					new SqlParameter("@R_AddTime", SqlDbType.DateTime),
					new SqlParameter("@R_Maker", SqlDbType.VarChar,50),
					new SqlParameter("@R_DST", SqlDbType.VarChar,10),
					new SqlParameter("@R_Valid", SqlDbType.Int),
					new SqlParameter("@R_Validor", SqlDbType.VarChar,50),
					new SqlParameter("@R_ValidTime", SqlDbType.DateTime),
                    new SqlParameter("@BYZD1", SqlDbType.VarChar,50),
                    new SqlParameter("@BYZD2", SqlDbType.VarChar,50),
                    new SqlParameter("@R_NOTE", SqlDbType.VarChar,200)};
            // @R_ID is output only and gets no input value; the procedure writes the new record's
            // ID into it, and it is read after the call.
            parameters[0].Direction = ParameterDirection.Output;
            
            parameters[1].Value = model.R_UserCode;
            parameters[2].Value = model.R_PostMethod;
            parameters[3].Value = model.R_NO;
            parameters[4].Value = model.R_Amt;
            parameters[5].Value = model.R_AddTime;
            parameters[6].Value = model.R_Maker;
            parameters[7].Value = model.R_DST;
            parameters[8].Value = model.R_Valid;
            parameters[9].Value = model.R_Validor;
            // DateTime.MinValue marks a record with no validation time; it is sent as DBNull so
            // the column is stored as NULL instead of the minimum date.
            if (model.R_ValidTime != DateTime.MinValue)
                parameters[10].Value = model.R_ValidTime;
            else
                parameters[10].Value = DBNull.Value;
            // The two BYZD fields and the note are optional; a null model value is sent as DBNull.
            if (model.BYZD1 != null)
                parameters[11].Value = model.BYZD1;
            else
                parameters[11].Value = DBNull.Value;
            if (model.BYZD2 != null)
                parameters[12].Value = model.BYZD2;
            else
                parameters[12].Value = DBNull.Value;
            if (model.R_Note != null)
                parameters[13].Value = model.R_Note;
            else
                parameters[13].Value = DBNull.Value;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_REMITTANCE_ADD", parameters, out rowCount);
            // A positive row count means the insert happened, so the output ID is unboxed as int;
            // otherwise 0 is returned, which callers must treat as failure.
            if (rowCount > 0)
                return (int)parameters[0].Value;
            else
                return 0;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.REMITTANCE model)
        {
            int rowCount;
            SqlParameter[] parameters = {
					new SqlParameter("@R_ID", SqlDbType.Int),
					new SqlParameter("@R_UserCode", SqlDbType.VarChar,50),
					new SqlParameter("@R_PostMethod", SqlDbType.VarChar,20),
					new SqlParameter("@R_NO", SqlDbType.VarChar,50),
					new SqlParameter("@R_Amt", SqlDbType.Decimal),
					new SqlParameter("@R_AddTime", SqlDbType.DateTime),
					new SqlParameter("@R_Maker", SqlDbType.VarChar,50),
					new SqlParameter("@R_DST", SqlDbType.VarChar,10),
					new SqlParameter("@R_Valid", SqlDbType.Int),
					new SqlParameter("@R_Validor", SqlDbType.VarChar,50),
					new SqlParameter("@R_ValidTime", SqlDbType.DateTime),
                    new SqlParameter("@BYZD1", SqlDbType.VarChar,50),
                    new SqlParameter("@BYZD2", SqlDbType.VarChar,50),
                    new SqlParameter("@R_NOTE", SqlDbType.VarChar,200)};
            
            // Unlike Add, @R_ID is an input here and identifies which row the procedure updates;
            // the other parameters follow the same order and null rules as Add.
            parameters[0].Value = model.R_ID;
            parameters[1].Value = model.R_UserCode;
            parameters[2].Value = model.R_PostMethod;
            parameters[3].Value = model.R_NO;
            parameters[4].Value = model.R_Amt;
            parameters[5].Value = model.R_AddTime;
            parameters[6].Value = model.R_Maker;
            parameters[7].Value = model.R_DST;
            parameters[8].Value = model.R_Valid;
            parameters[9].Value = model.R_Validor;
            // Same rule as Add: MinValue becomes NULL in the database.
            if (model.R_ValidTime != DateTime.MinValue)
                parameters[10].Value = model.R_ValidTime;
            else
                parameters[10].Value = DBNull.Value;
            if (model.BYZD1 != null)
                parameters[11].Value = model.BYZD1;
            else
                parameters[11].Value = DBNull.Value;
            if (model.BYZD2 != null)
                parameters[12].Value = model.BYZD2;
            else
                parameters[12].Value = DBNull.Value;
            if (model.R_Note != null)
                parameters[13].Value = model.R_Note;
            else
                parameters[13].Value = DBNull.Value;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_REMITTANCE_Update", parameters, out rowCount);
            // True only when the procedure reports at least one affected row; an R_ID with no
            // matching row gives 0 and so false.
            return rowCount > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int R_ID)
        {
            int rowCount;

            SqlParameter[] parameters = {
					new SqlParameter("@R_ID", SqlDbType.Int)
			};
            parameters[0].Value = R_ID;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_REMITTANCE_Delete", parameters, out rowCount);
            // Success is judged by affected rows, so deleting an ID that is already gone returns
            // false.
            return rowCount > 0;
        }

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            int rowCount;

            SqlParameter[] parameters = { };

            // The int that RunProcedure returns is passed straight through as the maximum ID; the
            // row count it reports is ignored.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_REMITTANCE_GetMaxId", parameters, out rowCount);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int R_ID)
        {
            int rowCount;
            SqlParameter[] parameters = {
					new SqlParameter("@R_ID", SqlDbType.Int)
			};
            parameters[0].Value = R_ID;

            // Exists is true only when the procedure's int result is exactly 1; 0 or any other
            // value gives false.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_REMITTANCE_Exists", parameters, out rowCount) == 1;
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.REMITTANCE GetModel(int R_ID)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@R_ID", SqlDbType.Int)
			};
            parameters[0].Value = R_ID;

            // The DataSet overload of RunProcedure fills a table named "ds"; only its first table
            // is read.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_REMITTANCE_GetModel", parameters, "ds");
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow r = ds.Tables[0].Rows[0];
                // If the procedure returns several rows, only the first is mapped; an empty table
                // makes the method return null.
                return GetModel(r);
            }
            else
            {
                return null;
            }
        }
              
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.REMITTANCE> GetList()
        {
            SqlParameter[] parameters = { };
            // Takes no filter; every row the procedure returns becomes a model in the list.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_REMITTANCE_GetList", parameters, "ds");
            return GetList(ds);
        }

        /// <summary>
        /// 获得数据列表（分页）
        /// </summary>
        /// <param name="pageSize">每页大小</param>
        /// <param name="pageIndex">页码（从1开始）</param>
        /// <param name="fldSort">排序字符串，必须有ASC或DESC</param>
        /// <param name="sort">排序方向</param>
        /// <param name="strCondition">查询条件</param>
        /// <returns>数据列表</returns>
        public IList<Model.REMITTANCE> GetList(int pageSize, int pageIndex, string fldSort, bool sort,
            string strCondition, out int pageCount, out int count)
        {
            int pCount, c;
            string str;
            // Pages over the [REMITTANCE] table with R_ID as the key column; the null and false
            // arguments are passed as they stand, and the out string is discarded. For example,
            // pageSize 20 and pageIndex 2 request the second block of 20 rows under strCondition.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[REMITTANCE]", null, pageSize, pageIndex, fldSort, sort, strCondition, "R_ID", false, out pCount, out c, out str);

            // Only the page count and total record count are handed back to the caller.
            pageCount = pCount;
            count = c;

            return GetList(ds);
        }

        #endregion  BasicMethod
        #region 获取对象实体
        /// <summary>
        ///  获取对象实体
        /// </summary>
        private Model.REMITTANCE GetModel(DataRow r)
        {
            // Column names here must match those in the procedures' result sets; the R_NOTE column
            // fills the R_Note property. Each cell goes through a SqlHelper converter for its
            // type.
            Model.REMITTANCE model = new Model.REMITTANCE();
            model.R_ID = SqlHelper.GetInt(r["R_ID"]);
            model.R_UserCode = SqlHelper.GetString(r["R_UserCode"]);
            model.R_PostMethod = SqlHelper.GetString(r["R_PostMethod"]);
            model.R_NO = SqlHelper.GetString(r["R_NO"]);
            model.R_Amt = SqlHelper.GetDecimal(r["R_Amt"]);
            model.R_AddTime = SqlHelper.GetDateTime(r["R_AddTime"]);
            model.R_Maker = SqlHelper.GetString(r["R_Maker"]);
            model.R_DST = SqlHelper.GetString(r["R_DST"]);
            model.R_Valid = SqlHelper.GetInt(r["R_Valid"]);
            model.R_Validor = SqlHelper.GetString(r["R_Validor"]);
            model.R_ValidTime = SqlHelper.GetDateTime(r["R_ValidTime"]);
            model.BYZD1 = SqlHelper.GetString(r["BYZD1"]);
            model.BYZD2 = SqlHelper.GetString(r["BYZD2"]);
            model.R_Note = SqlHelper.GetString(r["R_NOTE"]);
            return model;
        }
        #endregion
        #region 列表
        /// <summary>
        ///  列表
        /// </summary>

        private IList<Model.REMITTANCE> GetList(DataSet ds)
        {
            // An empty result table yields an empty list, never null, so callers can enumerate
            // without a check.
            List<Model.REMITTANCE> Ls = new List<Model.REMITTANCE>();

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                Ls.Add(GetModel(dr));
            }
            return Ls;
        }
        #endregion
        #region 浦发
        /// <summary>
        /// 获取网汇——浦发数据列表，分页
        /// </summary>
        /// <param name="startIndex">开始序号</param>
        /// <param name="pageSize">每页大小</param>
        /// <param name="where">条件</param>
        /// <param name="rowCount">结果总数</param>
        /// <returns>DataSet</returns>
        public DataSet GetRemittance_List(int startIndex, int pageSize, string where, out int rowCount)
        {
            // The output parameter is kept at index 3 because its value is read back by that index
            // after the call.
            SqlParameter[] p =
                {
                    SqlHelper.MakeInParam("@startIndex",SqlDbType.Int,startIndex),
                    SqlHelper.MakeInParam("@pageSize",SqlDbType.Int,pageSize),
                    SqlHelper.MakeInParam("@where", SqlDbType.VarChar, where),
                    SqlHelper.MakeOutParam("@recordCount", SqlDbType.Int, 4)
                };

            // The where string is handed to the procedure unchanged, so any filtering or escaping
            // is up to the caller and the procedure.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "P_GetRemittance_List", p, "tb");

            // The procedure writes the total match count into @recordCount; it is converted to int
            // and returned through rowCount alongside the page of rows.
            rowCount = Convert.ToInt32(p[3].Value);

            return ds;
        }
        /// <summary>
        /// 存不存在,取款单或支付单
        /// </summary>
        /// <param name="dealNo">订单号</param>
        /// <param name="payType">支付方式</param>
        /// <returns>true存在</returns>
        public bool CheckRepeat(string dealNo, string payType)
        {
            //判断是否存在
            bool isExist = false;
            //查询网汇有没有此订单号
            string sql = string.Format(@"select count(*) from REMITTANCE where R_NO='{0}' and R_POSTMETHOD='{1}'", SqlQuote(dealNo), SqlQuote(payType));
            // Both counts always run even when the first finds a match; the result is true if
            // either table holds the deal number.
            if (SqlHelper.ExecuteCountSql(SqlHelper.LocalSqlServer, sql) > 0)
            {
                isExist = true;
            }
            //查询支付单有没有此订单号
            sql = string.Format(@"select count(*) from PAYDETAIL inner join ORDERDOC on ORDER_ID=PD_ID where ORDER_DELETE=0 and PD_DEALID='{0}' and PD_PAYTYPE='{1}'", SqlQuote(dealNo), SqlQuote(payType));
            // The join keeps only payment rows whose order has ORDER_DELETE=0, so payments on
            // deleted orders are not counted as duplicates.
            if (SqlHelper.ExecuteCountSql(SqlHelper.LocalSqlServer, sql) > 0)
            {
                isExist = true;
            }
            return isExist;
        }
        /// <summary>
        /// 存不存在,取款单或支付单
        /// </summary>
        /// <param name="remittanceId">取款单ID</param>
        /// <param name="dealNo">订单号</param>
        /// <param name="isAdd">是否是新增</param>
        /// <param name="payType">支付方式</param>
        /// <returns></returns>
        public bool CheckRepeat(string remittanceId, string dealNo, bool isAdd,string payType)
        {
            //判断是否存在
            bool isExist = false;
            //新增
            string sql;
            // isAdd picks whether the REMITTANCE check must leave out the record being edited; the
            // PAYDETAIL check is the same in both branches.
            if (isAdd)
            {
                //查询网汇有没有此订单号
                sql = string.Format(@"select count(*) from REMITTANCE where R_NO='{0}' and R_POSTMETHOD='{1}'", SqlQuote(dealNo), SqlQuote(payType));
                if (SqlHelper.ExecuteCountSql(SqlHelper.LocalSqlServer, sql) > 0)
                {
                    isExist = true;
                }
                //查询支付单有没有此订单号
                sql = string.Format(@"select count(*) from PAYDETAIL inner join ORDERDOC on ORDER_ID=PD_ID where ORDER_DELETE=0 and PD_DEALID='{0}' and PD_PAYTYPE='{1}'", SqlQuote(dealNo), SqlQuote(payType));
                if (SqlHelper.ExecuteCountSql(SqlHelper.LocalSqlServer, sql) > 0)
                {
                    isExist = true;
                }
            }
            else//修改
            {
                //查询网汇有没有此订单号
                sql = string.Format(@"select count(*) from REMITTANCE where R_NO='{0}' and R_ID NOT IN('{1}') and R_POSTMETHOD='{2}'", SqlQuote(dealNo), SqlQuote(remittanceId), SqlQuote(payType));
                // On edit, R_ID NOT IN excludes the record itself. For example, when record 7 is
                // saved with deal number X, only other rows with X count as duplicates.
                if (SqlHelper.ExecuteCountSql(SqlHelper.LocalSqlServer, sql) > 0)
                {
                    isExist = true;
                }
                //查询支付单有没有此订单号
                sql = string.Format(@"select count(*) from PAYDETAIL inner join ORDERDOC on ORDER_ID=PD_ID where ORDER_DELETE=0 and PD_DEALID='{0}' and PD_PAYTYPE='{1}'", SqlQuote(dealNo), SqlQuote(payType));
                if (SqlHelper.ExecuteCountSql(SqlHelper.LocalSqlServer, sql) > 0)
                {
                    isExist = true;
                }
            }
            return isExist;

        }
        /// <summary>
        ///  存不存在,取款单或支付单
        /// </summary>
        /// <param name="dealNo">订单号</param>
        /// <param name="remittanceId">类型主键</param>
        /// <param name="payType">支付方式</param>
        /// <returns>是否重复</returns>
        public bool CheckRepeat(string dealNo, out string remittanceId, string payType)
        {
            //判断是否存在
            bool isExist = false;
            // Starts empty so the caller gets an empty string when no REMITTANCE row matches; this
            // overload does not look at PAYDETAIL.
            remittanceId = "";
            //查询网汇有没有此订单号
            string sql = string.Format(@"select R_ID,R_NO from REMITTANCE where R_NO='{0}' and R_POSTMETHOD='{1}'", SqlQuote(dealNo), SqlQuote(payType));
            DataSet ds = SqlHelper.Query(SqlHelper.LocalSqlServer, sql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                //拼接类型主键
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Each matching ID is appended followed by a space. For example, matches 3 and
                    // 8 give "3 8 ", with a trailing space the caller must trim or split on.
                    remittanceId += dr["R_ID"].ToString() + " ";
                }
                isExist = true;
            }
            return isExist;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlQuote(string value)
        {
            // Each single quote is doubled so the value stays inside the quoted SQL literal, e.g.
            // ab'c becomes ab''c. A null value becomes an empty string, so the query compares the
            // column with ''.
            return value == null ? "" : value.Replace("'", "''");
        }

        #endregion
    }
}
