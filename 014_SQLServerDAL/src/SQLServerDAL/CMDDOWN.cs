/*
 * Reads and writes CMDDOWN records through SqlHelper on LocalSqlServer, mostly by calling stored
 * procedures. The class keeps no state, so each public method builds its own parameter array and
 * makes one independent call. Writes copy Model.CMDDOWN properties into typed parameters, sending
 * DBNull for null strings and for DateTime.MinValue dates, then turn the procedure's result into
 * the return value. Reads either return the procedure's DataSet directly or pass rows through
 * private mappers: GetModel(DataRow) and GetList(DataSet) for plain rows, GetModel2 and GetList2
 * for paged rows joined with DOWNTYPE. The remaining methods fetch lookup lists, paged statistics
 * with an output count, and audit and save results read as scalars.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using DBUtility;
using IDAL;

namespace SQLServerDAL
{
    /// <summary>
    /// 数据访问类:[CMDDOWN]
    /// </summary>
    public class CMDDOWN 
    {
        public CMDDOWN()
        { }
        #region  ExtensionMethod
        
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.CMDDOWN model)
        {
            #region Parameters
			
            // RunProcedure fills this as an out value, and it alone decides the outcome: above
            // zero returns the model's CD_ID, and anything else returns null.
            int result;
            // Nine parameters with no @CD_CHECK, so the model's CD_CHECK is not sent on insert,
            // unlike Update. Indexes below depend on this exact order.
            SqlParameter[] parameters = {
					new SqlParameter("@CD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@CD_DOWNTYPE", SqlDbType.VarChar,20),
					new SqlParameter("@CD_DOWNER", SqlDbType.VarChar,20),
					new SqlParameter("@CD_DOWNDATE", SqlDbType.DateTime),
					new SqlParameter("@CD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@CD_CHECKER", SqlDbType.VarChar,20),
					new SqlParameter("@CD_CHECKDATE", SqlDbType.DateTime),
					new SqlParameter("@CD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@CD_FIELD2", SqlDbType.VarChar,20)};
			// Key, type, downer and down date are copied with no null check, so a null on the
			// model goes into the parameter unchanged.
			parameters[0].Value = model.CD_ID;
			parameters[1].Value = model.CD_DOWNTYPE;
			parameters[2].Value = model.CD_DOWNER;
			parameters[3].Value = model.CD_DOWNDATE;
			// A null string becomes DBNull.Value because a SqlParameter whose Value is null counts
			// as not supplied, while DBNull sends SQL NULL.
			if (model.CD_NOTE != null)
			parameters[4].Value = model.CD_NOTE;
			else
			parameters[4].Value = DBNull.Value;
			
			if (model.CD_CHECKER != null)
			parameters[5].Value = model.CD_CHECKER;
			else
			parameters[5].Value = DBNull.Value;
			
			// DateTime.MinValue marks an unset check date: a model whose CD_CHECKDATE equals
			// MinValue sends NULL instead of that date.
			if (model.CD_CHECKDATE != DateTime.MinValue)
				parameters[6].Value = model.CD_CHECKDATE;
			else
				parameters[6].Value = DBNull.Value;
			
			if (model.CD_FIELD1 != null)
			parameters[7].Value = model.CD_FIELD1;
			else
			parameters[7].Value = DBNull.Value;
			
			if (model.CD_FIELD2 != null)
			parameters[8].Value = model.CD_FIELD2;
			else
			parameters[8].Value = DBNull.Value;
			
			#endregion

            // The procedure's outcome is judged only through result, not through the return value
            // of RunProcedure.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDDOWN_ADD", parameters, out result);
			if (result > 0)
				return model.CD_ID;
			else
				return null;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.CMDDOWN model)
        {
            #region Parameters
            
			int result;
			// Ten parameters in Add's order with @CD_CHECK inserted at index 5, so every later
			// index is one higher than in Add (CD_CHECKER is 6 here and 5 there).
			SqlParameter[] parameters = {
					new SqlParameter("@CD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@CD_DOWNTYPE", SqlDbType.VarChar,20),
					new SqlParameter("@CD_DOWNER", SqlDbType.VarChar,20),
					new SqlParameter("@CD_DOWNDATE", SqlDbType.DateTime),
					new SqlParameter("@CD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@CD_CHECK", SqlDbType.SmallInt),
					new SqlParameter("@CD_CHECKER", SqlDbType.VarChar,20),
					new SqlParameter("@CD_CHECKDATE", SqlDbType.DateTime),
					new SqlParameter("@CD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@CD_FIELD2", SqlDbType.VarChar,20)};
			parameters[0].Value = model.CD_ID;
			parameters[1].Value = model.CD_DOWNTYPE;
			parameters[2].Value = model.CD_DOWNER;
			parameters[3].Value = model.CD_DOWNDATE;
			if (model.CD_NOTE != null)
			parameters[4].Value = model.CD_NOTE;
			else
			parameters[4].Value = DBNull.Value;
			
			// CD_CHECK is sent as-is, with no DBNull substitute.
			parameters[5].Value = model.CD_CHECK;
			if (model.CD_CHECKER != null)
			parameters[6].Value = model.CD_CHECKER;
			else
			parameters[6].Value = DBNull.Value;
			
			// Same MinValue-to-NULL rule as in Add.
			if (model.CD_CHECKDATE != DateTime.MinValue)
				parameters[7].Value = model.CD_CHECKDATE;
			else
				parameters[7].Value = DBNull.Value;
			
			if (model.CD_FIELD1 != null)
			parameters[8].Value = model.CD_FIELD1;
			else
			parameters[8].Value = DBNull.Value;
			
			if (model.CD_FIELD2 != null)
			parameters[9].Value = model.CD_FIELD2;
			else
			parameters[9].Value = DBNull.Value;
			#endregion

            // True only when the procedure's out result is positive. Zero or a negative value
            // gives false.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDDOWN_Update", parameters, out result);
            return result>0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string CD_ID)
        {
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@CD_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = CD_ID;

            // Deletion by CD_ID alone, reported through the same positive-result rule as Update.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDDOWN_Delete", parameters, out result);
            return result>0;
        }
        
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string CD_ID)
        {
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@CD_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = CD_ID;
            // Unlike the other calls, the answer here is RunProcedure's own return value, which
            // must equal exactly 1. The out result is filled but not read.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDDOWN_Exists", parameters, out result) == 1;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public Model.CMDDOWN GetModel(string CD_ID)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@CD_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = CD_ID;
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDDOWN_GetModel", parameters, "ds");
			// Only the first row is mapped. With no rows the method returns null, so callers must
			// handle a missing record.
			if(ds.Tables[0].Rows.Count>0)
			{
				DataRow dr = ds.Tables[0].Rows[0];
				return GetModel(dr);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public IList<Model.CMDDOWN> GetList()
		{
			// sp_CMDDOWN_GetList takes no arguments, so an empty array is passed. Every row of the
			// first returned table becomes a model through GetList(DataSet).
			SqlParameter[] parameters = new SqlParameter[]{};
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDDOWN_GetList", parameters, "ds");
            return GetList(ds);
		}
        /// <summary>
        /// 获得一页数据
        /// </summary>
        public IList<Model.CMDDOWN> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string x;
            // The table expression LEFT JOINs DOWNTYPE on CD_DOWNTYPE = DT_CODE, so each row also
            // carries DT_NAME. CD_ID goes in as the key column, pageCount and count come straight
            // from PageList, and the out string x is discarded.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[CMDDOWN] LEFT JOIN DOWNTYPE ON CMDDOWN.CD_DOWNTYPE=DT_CODE", null, pageSize, pageIndex, fldSort, sort, strCondition, "CD_ID", false, out pageCount, out count, out x);
            // GetList2 is used instead of GetList because these rows come from the DOWNTYPE join.
            return GetList2(ds);
        }
        
		#endregion  ExtensionMethod

        #region
        /// <summary>
        /// Maps one row by column name for GetModel(string) and GetList(). The row must contain
        /// every CD_ column read here, CD_CHECK included, or the DataRow indexer throws.
        /// </summary>
        Model.CMDDOWN GetModel(DataRow r)
        {
            Model.CMDDOWN model = new Model.CMDDOWN();
			
			model.CD_ID= SqlHelper.GetString(r["CD_ID"]);
			model.CD_DOWNTYPE= SqlHelper.GetString(r["CD_DOWNTYPE"]);
			model.CD_DOWNER= SqlHelper.GetString(r["CD_DOWNER"]);
			model.CD_DOWNDATE= SqlHelper.GetDateTime(r["CD_DOWNDATE"]);
			model.CD_NOTE= SqlHelper.GetString(r["CD_NOTE"]);
			model.CD_CHECK= SqlHelper.GetInt(r["CD_CHECK"]);
			model.CD_CHECKER= SqlHelper.GetString(r["CD_CHECKER"]);
			model.CD_CHECKDATE= SqlHelper.GetDateTime(r["CD_CHECKDATE"]);
			model.CD_FIELD1= SqlHelper.GetString(r["CD_FIELD1"]);
			model.CD_FIELD2= SqlHelper.GetString(r["CD_FIELD2"]);
			return model;
        }

        /// <summary>
        /// Same as GetModel(DataRow) except that CD_FIELD1 is filled from the joined DT_NAME
        /// column. Paged results therefore carry the down-type name in CD_FIELD1 instead of the
        /// stored CD_FIELD1 value.
        /// </summary>
        Model.CMDDOWN GetModel2(DataRow r)
        {
            Model.CMDDOWN model = new Model.CMDDOWN();

            model.CD_ID = SqlHelper.GetString(r["CD_ID"]);
            model.CD_DOWNTYPE = SqlHelper.GetString(r["CD_DOWNTYPE"]);
            model.CD_DOWNER = SqlHelper.GetString(r["CD_DOWNER"]);
            model.CD_DOWNDATE = SqlHelper.GetDateTime(r["CD_DOWNDATE"]);
            model.CD_NOTE = SqlHelper.GetString(r["CD_NOTE"]);
            model.CD_CHECK = SqlHelper.GetInt(r["CD_CHECK"]);
            model.CD_CHECKER = SqlHelper.GetString(r["CD_CHECKER"]);
            model.CD_CHECKDATE = SqlHelper.GetDateTime(r["CD_CHECKDATE"]);
            model.CD_FIELD1 = SqlHelper.GetString(r["DT_NAME"]);
            model.CD_FIELD2 = SqlHelper.GetString(r["CD_FIELD2"]);
            return model;
        }

        /// <summary>
        /// 得到对象实体列表
        /// </summary>
        IList<Model.CMDDOWN> GetList(DataSet ds)
        {
            // An empty first table gives an empty list, not null. The DataSet must still contain
            // at least one table.
            IList<Model.CMDDOWN> models = new List<Model.CMDDOWN>();
            foreach (DataRow p in ds.Tables[0].Rows)
                models.Add(GetModel(p));
            return models;
        }

        /// <summary>
        /// Paged counterpart of GetList(DataSet); it maps each row through GetModel2 so DT_NAME
        /// lands in CD_FIELD1.
        /// </summary>
        IList<Model.CMDDOWN> GetList2(DataSet ds)
        {
            IList<Model.CMDDOWN> models = new List<Model.CMDDOWN>();
            foreach (DataRow p in ds.Tables[0].Rows)
                models.Add(GetModel2(p));
            return models;
        }

        #endregion

        #region 添加函数 For CMDDown;
        /// <summary>
        /// 为商品退货录入而取出操作员列表 For CMDDown;
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns>出库操作员编号和姓名</returns>
        public DataSet GetAllProductDownOperator(string tableName)
        {
            // Uses the RunProcedure overload that takes a single string and passes tableName
            // through unchanged. The result set is returned without mapping.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDDOWN_GetAllDowner", tableName);
        }

        /// <summary>
        /// 为商品退货录入而取出审核员列表 For CMDDown;
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns>审核员编号和姓名</returns>
        public DataSet GetAllAuditor(string tableName)
        {
            // Same pattern as GetAllProductDownOperator, with sp_CMDDOWN_GetAllChecker.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDDOWN_GetAllChecker", tableName);
        }

        /// <summary>
        /// 为商品退货录入而取出不重复的商品编号和商品名称列表 For CMDDown;
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns>出库登记编号和商品编号、商品名称</returns>
        public DataSet GetAllProductIdAndName(string tableName)
        {
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDDOWN_GetAllProductIdAndName", tableName);
        }

        /// <summary>
        /// 为商品退货录入而取出颜色列表 For CMDDown;
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns>颜色编号和颜色名列表</returns>
        public DataSet GetAllColor(string tableName)
        {
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDDOWN_GetAllColor", tableName);
        }

        /// <summary>
        /// 为商品退货录入而取出尺码列表 For CMDDown;
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns>尺码编号和尺码名列表</returns>
        public DataSet GetAllSize(string tableName)
        {
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDDOWN_GetAllSize", tableName);
        }

        ///<summary>
        /// 得到出库登记表的商品统计列表 For CMDDown;
        ///</summary>
        ///<param name="startIndex">开始位置</param>
        ///<param name="pageSize">每页尺寸</param>
        ///<param name="where">查询条件</param>
        ///<param name="recordCount">记录总数</param>
        ///<returns>返回某一页的商品出库统计列表和统计总数</returns>
        public DataSet GettProductDownStatistics(int startIndex, int pageSize, string @where, out int recordCount)
        {
            // @recordCount is built without a value and switched to Output below. It must stay at
            // index 3 because the count is read back by position.
            SqlParameter[] parameters ={
                                   SqlHelper.MakeInParam("@startIndex",SqlDbType.Int,4,startIndex),
									SqlHelper.MakeInParam("@pageSize",SqlDbType.Int,4,pageSize),
                                    SqlHelper.MakeInParam("@Where",SqlDbType.VarChar,2000,where),
									SqlHelper.MakeInParam("@recordCount",SqlDbType.Int,4)								
					};
            // Direction must be set before the procedure runs, otherwise no value is written back
            // into the parameter.
            parameters[3].Direction = ParameterDirection.Output;

            // The page of rows lands in a table named tableDownStatistics inside the returned
            // DataSet.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDDOWN_GetProductDownStatistics", parameters, "tableDownStatistics");
            // An output parameter's value is available only after the call completes, which is why
            // it is read after RunProcedure.
            recordCount = Convert.ToInt32(parameters[3].Value);
            return ds;
        }


        #endregion

        #region 添加函数 For P_CMDDOWN
		/// <summary>
        /// 按编号审核出库单;
		/// </summary>
        /// <param name="cdid">出库登记编号</param>
        /// <param name="admin">审核人编号</param>
        /// <returns>存储过程返回值大于0时为true,否则为false;</returns>
        public bool P_CMDDOWN_Audit(string cdid, string admin)
        {
            SqlParameter[] parameters ={
                                   SqlHelper.MakeInParam("@CD_ID",SqlDbType.VarChar,20,cdid),
									SqlHelper.MakeInParam("@CD_CHECKER",SqlDbType.VarChar,20,admin)								
					};

            // The audit counts as done only when the scalar from P_CMDDOWN_Audit is greater than
            // zero. Zero or below gives false.
            return SqlHelper.RunProcedureExecuteScalar(SqlHelper.LocalSqlServer, "P_CMDDOWN_Audit", parameters) > 0;
        }
		
		
        /// <summary>
        /// 出库单登记和修改 For P_CMDDOWN;
        /// </summary>
        /// <param name="tmp">操作类型</param>
        /// <param name="CD_ID">编号</param>
        /// <param name="CD_DOWNTYPE">出库类型</param>
        /// <param name="CD_DOWNER">操作员</param>
        /// <param name="CD_DOWNDATE">日期</param>
        /// <param name="CD_NOTE">备注</param>
        /// <param name="CD_CHECKER">审核人</param>
        /// <param name="CD_CHECKDATE">审核时间</param>
        /// <param name="spdmstr">商品信息集合</param>
        public int P_CMDDOWN_Save(int tmp, String CD_ID, String CD_DOWNTYPE, String CD_DOWNER, DateTime CD_DOWNDATE, String CD_NOTE,
            String CD_CHECKER, DateTime CD_CHECKDATE, string spdmstr)
        {
            // tmp is passed through unchanged as @tmp. All item details travel as one string in
            // @shangpinstr, sized 5000. The two dates go in with no MinValue-to-NULL check, unlike
            // Add and Update.
            SqlParameter[] parameters ={
                                   SqlHelper.MakeInParam("@tmp",SqlDbType.Int,4,tmp),
									SqlHelper.MakeInParam("@CD_ID",SqlDbType.VarChar,20,CD_ID),
                                    SqlHelper.MakeInParam("@CD_DOWNTYPE",SqlDbType.VarChar,20,CD_DOWNTYPE),
                                    SqlHelper.MakeInParam("@CD_DOWNER",SqlDbType.VarChar,20,CD_DOWNER),
                                    SqlHelper.MakeInParam("@CD_DOWNDATE",SqlDbType.DateTime,20,CD_DOWNDATE),
                                    SqlHelper.MakeInParam("@CD_NOTE",SqlDbType.VarChar,200,CD_NOTE),
                                    SqlHelper.MakeInParam("@CD_CHECKER",SqlDbType.VarChar,20,CD_CHECKER),
                                    SqlHelper.MakeInParam("@CD_CHECKDATE",SqlDbType.DateTime,20,CD_CHECKDATE),
                                    SqlHelper.MakeInParam("@shangpinstr",SqlDbType.VarChar,5000,spdmstr)
					};

            // The scalar from P_CMDDOWN_Save is returned unchanged, so its meaning is set by that
            // procedure.
            return SqlHelper.RunProcedureExecuteScalar(SqlHelper.LocalSqlServer, "P_CMDDOWN_Save", parameters);
        }
        #endregion
    }
}
