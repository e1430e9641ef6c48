/*
 * Provides data access for DISCADJUST records, translating between Model.DISCADJUST and stored
 * procedures run through SqlHelper on LocalSqlServer. Records are keyed by the string DA_ID, which
 * the caller supplies on Add; a caller that needs a fresh id can take one from GetNewID, which
 * asks the GETDM procedure. Writes fill parameter arrays by position and send DBNull for null
 * strings and for a DA_CHECKDATE equal to DateTime.MinValue. Reads map rows through the private
 * GetModel(DataRow). GetMain and GetMainById instead return unmapped DataSets holding a table
 * named tblMain.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DBUtility; 
using IDAL;

namespace SQLServerDAL
{
	 	//DISCADJUST
		public class DISCADJUST:IDISCADJUST
	{
		public DISCADJUST()
		{}
#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.DISCADJUST model)
		{
			int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@DA_ID", SqlDbType.VarChar,20),
					new SqlParameter("@DA_TYPE", SqlDbType.VarChar,20),
					new SqlParameter("@DA_CREATER", SqlDbType.VarChar,20),
					new SqlParameter("@DA_CREATEDATE", SqlDbType.DateTime),
					new SqlParameter("@DA_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@DA_CHECKER", SqlDbType.VarChar,20),
					new SqlParameter("@DA_CHECKDATE", SqlDbType.DateTime),
					new SqlParameter("@DA_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@DA_FIELD2", SqlDbType.VarChar,20)};
			// DA_ID, DA_CREATER and DA_CREATEDATE are passed without any DBNull substitution,
			// unlike the optional fields below.
			parameters[0].Value = model.DA_ID;
			if (model.DA_TYPE != null)
				parameters[1].Value = model.DA_TYPE;
			else
				parameters[1].Value = DBNull.Value;
			parameters[2].Value = model.DA_CREATER;
			parameters[3].Value = model.DA_CREATEDATE;
			if (model.DA_NOTE != null)
				parameters[4].Value = model.DA_NOTE;
			else
				parameters[4].Value = DBNull.Value;
			if (model.DA_CHECKER != null)
				parameters[5].Value = model.DA_CHECKER;
			else
				parameters[5].Value = DBNull.Value;
			// DateTime.MinValue marks an unset check date, so it is stored as NULL. For example, a
			// model whose check date was never assigned sends DBNull.
			if (model.DA_CHECKDATE != DateTime.MinValue)
				parameters[6].Value = model.DA_CHECKDATE;
			else
				parameters[6].Value = DBNull.Value;
			if (model.DA_FIELD1 != null)
				parameters[7].Value = model.DA_FIELD1;
			else
				parameters[7].Value = DBNull.Value;
			if (model.DA_FIELD2 != null)
				parameters[8].Value = model.DA_FIELD2;
			else
				parameters[8].Value = DBNull.Value;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_DISCADJUST_ADD", parameters, out rows);
			// On success, the caller-supplied DA_ID is handed back unchanged, since no id is
			// generated here. A null return means the procedure reported no rows.
			if (rows > 0)
			{
				return model.DA_ID;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.DISCADJUST model)
		{
			int rows;
			// This array has one more entry than Add's: @DA_CHECK sits at index 5, so DA_CHECKER
			// through DA_FIELD2 each sit one index later than in Add.
			SqlParameter[] parameters = {
					new SqlParameter("@DA_ID", SqlDbType.VarChar,20),
					new SqlParameter("@DA_TYPE", SqlDbType.VarChar,20),
					new SqlParameter("@DA_CREATER", SqlDbType.VarChar,20),
					new SqlParameter("@DA_CREATEDATE", SqlDbType.DateTime),
					new SqlParameter("@DA_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@DA_CHECK", SqlDbType.Int),
					new SqlParameter("@DA_CHECKER", SqlDbType.VarChar,20),
					new SqlParameter("@DA_CHECKDATE", SqlDbType.DateTime),
					new SqlParameter("@DA_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@DA_FIELD2", SqlDbType.VarChar,20)};
			parameters[0].Value = model.DA_ID;
			if (model.DA_TYPE != null)
				parameters[1].Value = model.DA_TYPE;
			else
				parameters[1].Value = DBNull.Value;
			parameters[2].Value = model.DA_CREATER;
			parameters[3].Value = model.DA_CREATEDATE;
			if (model.DA_NOTE != null)
				parameters[4].Value = model.DA_NOTE;
			else
				parameters[4].Value = DBNull.Value;
			// DA_CHECK is an int and is sent without null handling. Add has no matching parameter,
			// so only Update writes this field.
			parameters[5].Value = model.DA_CHECK;
			if (model.DA_CHECKER != null)
				parameters[6].Value = model.DA_CHECKER;
			else
				parameters[6].Value = DBNull.Value;
			if (model.DA_CHECKDATE != DateTime.MinValue)
				parameters[7].Value = model.DA_CHECKDATE;
			else
				parameters[7].Value = DBNull.Value;
			if (model.DA_FIELD1 != null)
				parameters[8].Value = model.DA_FIELD1;
			else
				parameters[8].Value = DBNull.Value;
			if (model.DA_FIELD2 != null)
				parameters[9].Value = model.DA_FIELD2;
			else
				parameters[9].Value = DBNull.Value;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_DISCADJUST_Update", parameters, out rows);
			return (rows > 0);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string DA_ID)
		{
			
			int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@DA_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = DA_ID;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_DISCADJUST_Delete", parameters, out rows);
			return (rows > 0);
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string DA_ID)
		{
			int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@DA_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = DA_ID;
			// This is true only when the procedure's return value is exactly 1.
			return (SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_DISCADJUST_Exists", parameters, out rows) == 1);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.DISCADJUST GetModel(string DA_ID)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@DA_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = DA_ID;

			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_DISCADJUST_GetModel", parameters, "ds");
			// Only the first matching row is mapped; if no row is found, the method returns null.
			if (ds.Tables[0].Rows.Count > 0)
			{
				DataRow r = ds.Tables[0].Rows[0];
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
        public IList<Model.DISCADJUST> GetList()
        {
            SqlParameter[] parameters = new SqlParameter[]{
                                                         };

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_DISCADJUST_GetList", parameters, "ds");
            return GetList(ds);
        }


        /// <summary>
        /// 分页获得数据列表
        /// </summary>
        public IList<Model.DISCADJUST> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            // Paging is keyed on DA_ID over the bracketed table name. The count SQL returned by
            // PageList is discarded.
            string fldName = "DA_ID";
            string tblName = "[DISCADJUST]";

            string strCountSql = "";
            bool bDistinct = false;
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, tblName, null, pageSize, pageIndex, fldSort, sort, strCondition, fldName, bDistinct, out pageCount, out count, out strCountSql);
            return GetList(ds);
        }

		/// <summary>
		/// 装载实体
		/// </summary>
		private Model.DISCADJUST GetModel(DataRow r)
		{
			Model.DISCADJUST  model = new Model.DISCADJUST();
					model.DA_ID= SqlHelper.GetString(r["DA_ID"]);
					model.DA_TYPE= SqlHelper.GetString(r["DA_TYPE"]);
					model.DA_CREATER= SqlHelper.GetString(r["DA_CREATER"]);
					model.DA_CREATEDATE= SqlHelper.GetDateTime(r["DA_CREATEDATE"]);
					model.DA_NOTE= SqlHelper.GetString(r["DA_NOTE"]);
					model.DA_CHECK= SqlHelper.GetInt(r["DA_CHECK"]);
					model.DA_CHECKER= SqlHelper.GetString(r["DA_CHECKER"]);
					model.DA_CHECKDATE= SqlHelper.GetDateTime(r["DA_CHECKDATE"]);
					model.DA_FIELD1= SqlHelper.GetString(r["DA_FIELD1"]);
					model.DA_FIELD2= SqlHelper.GetString(r["DA_FIELD2"]);
			return model;
		}


        /// <summary>
        /// 装载实体
        /// </summary>
        private IList<Model.DISCADJUST> GetList(DataSet ds)
        {
            List<Model.DISCADJUST> l = new List<Model.DISCADJUST>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                l.Add(GetModel(r));
            }
            return l;
        }
		/// <summary>
		/// 分页取单头列表
		/// </summary>
		public DataSet GetMain(int startIndex, int pageSize, string where, out int recordCount)
		{
			// The procedure uses startIndex and pageSize for paging. The where text is capped at
			// 200 characters by the parameter size. recordCount is created without a value and is
			// switched to output below.
			SqlParameter[] parameters = {
					SqlHelper.MakeInParam("@startIndex", SqlDbType.Int, 4, startIndex), 
					SqlHelper.MakeInParam("@pageSize", SqlDbType.Int, 4, pageSize), 
					SqlHelper.MakeInParam("@where", SqlDbType.VarChar, 200, where), 
					SqlHelper.MakeInParam("@recordCount", SqlDbType.Int, 4), 
					};
			
				parameters[3].Direction = ParameterDirection.Output;
		
				
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_DISCADJUST_GetMain", parameters, "tblMain");
			// Output parameter values are filled in only once the procedure has run, so this read
			// has to come after RunProcedure.
			recordCount = Convert.ToInt32(parameters[3].Value);
			return ds;
		}
		
		public string GetNewID()
		{
			
				// dmlx only seeds @RES. That parameter is switched to output below, and its value
				// after the call becomes the returned id.
				int dmlx=0;
				// @m always carries the fixed string shown; the result comes back through @RES.
				SqlParameter[] parameters = {
						SqlHelper.MakeInParam("@m", SqlDbType.VarChar, 20, "300400101"), 
						SqlHelper.MakeInParam("@RES", SqlDbType.VarChar, 20, dmlx)
						};
			
					parameters[1].Direction = ParameterDirection.Output;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "GETDM", parameters);
			// The output value is turned into text with ToString. The 20-character size set on
			// @RES bounds what the procedure can return.
			return parameters[1].Value.ToString();	
			
			
		}
		
		public DataSet GetMainById(string id)
		{
			
			SqlParameter[] parameters = {
					SqlHelper.MakeInParam("@id", SqlDbType.VarChar, 20, id)
					};
			// The procedure's rows are returned unmapped in a table named tblMain, the same table
			// name GetMain uses.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_DISCADJUST_GetMainById", parameters, "tblMain");
		
		}
		#endregion  BasicMethod
	}
}
