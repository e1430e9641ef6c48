/*
 * Maps cash-withdraw document records between Model.CashWithdrawDoc objects and SQL Server through
 * SqlHelper, and every call goes to the LocalSqlServer connection. Add, update, delete, the
 * existence check and single or full reads each call one stored procedure with a positional
 * SqlParameter array. The paged list instead goes through SqlHelper.PageList on the
 * [CashWithdrawDoc] table, keyed by Doc_ID. Every read that returns models passes the first table
 * of its DataSet through the private GetModel(DataRow) and GetList(DataSet) helpers, so a column
 * change must be made there and in the parameter arrays together. The class keeps no state, so
 * calls need no particular order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using IDAL;
using DBUtility;
namespace SQLServerDAL
{
	/// <summary>
	/// CashWithdrawDoc数据访问类:CashWithdrawDoc
	/// </summary>
	public class CashWithdrawDoc:ICashWithdrawDoc
	{
		public CashWithdrawDoc()
		{}

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string  Add(Model.CashWithdrawDoc model)
		{
			// Receives the out value from RunProcedure; only a value above zero counts as success.
			int result;
			// Values are assigned by array index below, so this order must match those indexes,
			// and each name must match a parameter of the procedure; unlike Update, this array has
			// no @Doc_Check.
			SqlParameter[] parameters = {
					new SqlParameter("@Doc_ID", SqlDbType.VarChar,20),
					new SqlParameter("@Doc_Creator", SqlDbType.VarChar,20),
					new SqlParameter("@Doc_CreateDate", SqlDbType.DateTime),
					new SqlParameter("@Doc_Checker", SqlDbType.VarChar,20),
					new SqlParameter("@Doc_CheckDate", SqlDbType.DateTime),
					new SqlParameter("@Doc_Description", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD1", SqlDbType.Int),
					new SqlParameter("@BYZD2", SqlDbType.Int),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD5", SqlDbType.Decimal),
					new SqlParameter("@BYZD6", SqlDbType.Decimal),
					new SqlParameter("@BYZD7", SqlDbType.DateTime),
					new SqlParameter("@BYZD8", SqlDbType.DateTime)};
			parameters[0].Value = model.Doc_ID;
			parameters[1].Value = model.Doc_Creator;
			parameters[2].Value = model.Doc_CreateDate;
			// Null strings and DateTime.MinValue dates are sent as DBNull so the column is stored
			// as NULL; Doc_ID, Doc_Creator, Doc_CreateDate and the BYZD1, BYZD2, BYZD5 and BYZD6
			// numbers get no such mapping and are sent as given.
			if (model.Doc_Checker != null)
				parameters[3].Value = model.Doc_Checker;
			else
				parameters[3].Value = DBNull.Value;
			// Mapping MinValue to DBNull also keeps out a value below the lower bound of SQL
			// Server's datetime type, which starts in 1753.
			if (model.Doc_CheckDate != DateTime.MinValue)
				parameters[4].Value = model.Doc_CheckDate;
			else
				parameters[4].Value = DBNull.Value;
			if (model.Doc_Description != null)
				parameters[5].Value = model.Doc_Description;
			else
				parameters[5].Value = DBNull.Value;
			parameters[6].Value = model.BYZD1;
			parameters[7].Value = model.BYZD2;
			if (model.BYZD3 != null)
				parameters[8].Value = model.BYZD3;
			else
				parameters[8].Value = DBNull.Value;
			if (model.BYZD4 != null)
				parameters[9].Value = model.BYZD4;
			else
				parameters[9].Value = DBNull.Value;
			parameters[10].Value = model.BYZD5;
			parameters[11].Value = model.BYZD6;
			if (model.BYZD7 != DateTime.MinValue)
				parameters[12].Value = model.BYZD7;
			else
				parameters[12].Value = DBNull.Value;
			if (model.BYZD8 != DateTime.MinValue)
				parameters[13].Value = model.BYZD8;
			else
				parameters[13].Value = DBNull.Value;
			SqlHelper.RunProcedure( SqlHelper.LocalSqlServer, "sp_CashWithdrawDoc_ADD", parameters,out result);
			// Echoes the caller's Doc_ID on success; a result of 0 or less gives null.
			return result > 0 ? model.Doc_ID : null;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.CashWithdrawDoc model)
		{
			int result;
			// Same layout as Add with @Doc_Check inserted at index 3, so every later index is one
			// higher than its counterpart in Add; keep both arrays in step when a column is added.
			SqlParameter[] parameters = {
					new SqlParameter("@Doc_ID", SqlDbType.VarChar,20),
					new SqlParameter("@Doc_Creator", SqlDbType.VarChar,20),
					new SqlParameter("@Doc_CreateDate", SqlDbType.DateTime),
					new SqlParameter("@Doc_Check", SqlDbType.Int),
					new SqlParameter("@Doc_Checker", SqlDbType.VarChar,20),
					new SqlParameter("@Doc_CheckDate", SqlDbType.DateTime),
					new SqlParameter("@Doc_Description", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD1", SqlDbType.Int),
					new SqlParameter("@BYZD2", SqlDbType.Int),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD5", SqlDbType.Decimal),
					new SqlParameter("@BYZD6", SqlDbType.Decimal),
					new SqlParameter("@BYZD7", SqlDbType.DateTime),
					new SqlParameter("@BYZD8", SqlDbType.DateTime)};
			parameters[0].Value = model.Doc_ID;
			parameters[1].Value = model.Doc_Creator;
			parameters[2].Value = model.Doc_CreateDate;
			// Doc_Check is an int sent as is, with no DBNull mapping.
			parameters[3].Value = model.Doc_Check;
			if (model.Doc_Checker != null)
				parameters[4].Value = model.Doc_Checker;
			else
				parameters[4].Value = DBNull.Value;
			if (model.Doc_CheckDate != DateTime.MinValue)
				parameters[5].Value = model.Doc_CheckDate;
			else
				parameters[5].Value = DBNull.Value;
			if (model.Doc_Description != null)
				parameters[6].Value = model.Doc_Description;
			else
				parameters[6].Value = DBNull.Value;
			parameters[7].Value = model.BYZD1;
			parameters[8].Value = model.BYZD2;
			if (model.BYZD3 != null)
				parameters[9].Value = model.BYZD3;
			else
				parameters[9].Value = DBNull.Value;
			if (model.BYZD4 != null)
				parameters[10].Value = model.BYZD4;
			else
				parameters[10].Value = DBNull.Value;
			parameters[11].Value = model.BYZD5;
			parameters[12].Value = model.BYZD6;
			if (model.BYZD7 != DateTime.MinValue)
				parameters[13].Value = model.BYZD7;
			else
				parameters[13].Value = DBNull.Value;
			if (model.BYZD8 != DateTime.MinValue)
				parameters[14].Value = model.BYZD8;
			else
				parameters[14].Value = DBNull.Value;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CashWithdrawDoc_Update", parameters,out result);
			// A result of 0, for example when the procedure reports no row changed, gives false.
			return result > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string  Doc_ID )
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@Doc_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = Doc_ID;

			// Success, as with Add and Update, is judged only by the out result being above zero.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CashWithdrawDoc_Delete", parameters, out result );
			return result > 0;
		}
		public bool Exists(string Doc_ID)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@Doc_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = Doc_ID;
	
			// Unlike the other methods, this one compares the return value of RunProcedure with
			// exactly 1 and ignores the out result.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CashWithdrawDoc_Exists", parameters, out result)==1;
		}

		public Model.CashWithdrawDoc GetModel(string Doc_ID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@Doc_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = Doc_ID;
	
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CashWithdrawDoc_GetModel", parameters, "ds");
			// An empty first table gives null; when several rows come back, only the first is
			// mapped.
			if(ds.Tables[0].Rows.Count>0)
			{
				DataRow r = ds.Tables[0].Rows[0];
				return GetModel(r);
			}
			else
			{
				return null;
			}
		}

		public IList<Model.CashWithdrawDoc> GetList()
		{
			// The list procedure takes no parameters, so an empty array is passed.
			SqlParameter[] parameters = {};
	
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CashWithdrawDoc_GetList", parameters, "ds");
			return GetList(ds);
		}

		/// <summary>
		/// 分页获取CashWithdrawDoc数据列表
		/// </summary>
		public IList<Model.CashWithdrawDoc> GetList(int pageSize, int pageIndex, string fldSort,bool sort,string strCondition, out int pageCount, out int count)
		{
			string sql;
			// Passes the table name, Doc_ID as the key column and strCondition as the filter;
			// pageCount and count come straight from PageList, and the SQL text returned through
			// sql is not used.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[CashWithdrawDoc]", null, pageSize, pageIndex, fldSort, sort, strCondition, "Doc_ID", false, out pageCount, out count,out sql);
			return GetList(ds);
		}


		#endregion
	
		#region  传入DataRow返回Model

		/// <summary>
		/// Reads each column by name, so a missing column makes the row indexer throw; values go
		/// through SqlHelper's Get* converters, and this is the only place Doc_Check is read back.
		/// </summary>
		private Model.CashWithdrawDoc GetModel(DataRow r)
		{
			Model.CashWithdrawDoc model=new Model.CashWithdrawDoc();
			
			model.Doc_ID=SqlHelper.GetString(r["Doc_ID"]);
			model.Doc_Creator=SqlHelper.GetString(r["Doc_Creator"]);
			model.Doc_CreateDate=SqlHelper.GetDateTime(r["Doc_CreateDate"]);
			model.Doc_Check=SqlHelper.GetInt(r["Doc_Check"]);
			model.Doc_Checker=SqlHelper.GetString(r["Doc_Checker"]);
			model.Doc_CheckDate=SqlHelper.GetDateTime(r["Doc_CheckDate"]);
			model.Doc_Description=SqlHelper.GetString(r["Doc_Description"]);
			model.BYZD1=SqlHelper.GetInt(r["BYZD1"]);
			model.BYZD2=SqlHelper.GetInt(r["BYZD2"]);
			model.BYZD3=SqlHelper.GetString(r["BYZD3"]);
			model.BYZD4=SqlHelper.GetString(r["BYZD4"]);
			model.BYZD5=SqlHelper.GetDecimal(r["BYZD5"]);
			model.BYZD6=SqlHelper.GetDecimal(r["BYZD6"]);
			model.BYZD7=SqlHelper.GetDateTime(r["BYZD7"]);
			model.BYZD8=SqlHelper.GetDateTime(r["BYZD8"]);

			return model;
		}

		/// <summary>
		/// 将DataSet转为CashWithdrawDocList对象
		/// </summary>
		private IList<Model.CashWithdrawDoc> GetList(DataSet ds)
		{
			// An empty table yields an empty list, never null.
			List<Model.CashWithdrawDoc> CashWithdrawDocList=new List<Model.CashWithdrawDoc>();
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				CashWithdrawDocList.Add(GetModel(r));
			}
			return CashWithdrawDocList;
		}

		#endregion

		#region  新增方法


		/// <summary>
		/// 获取一个新的编号
		/// </summary>
		public string GetNewID()
		{
			// Asks the GETDM procedure for a new number: the fixed code string goes in as @m, and
			// the result comes back through @RES, which is switched to Output before the call.
			int result = 0;
			SqlParameter[] parameters = {
					SqlHelper.MakeInParam("@m", SqlDbType.VarChar, 20, "300400110"),
					SqlHelper.MakeInParam("@RES",SqlDbType.VarChar,20, result)};
			parameters[1].Direction = ParameterDirection.Output;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "GETDM", parameters);
			// The output value is only filled in once the procedure has run, so it is read after
			// RunProcedure.
			return parameters[1].Value.ToString();
		}

		public DataSet GetMain(int startIndex, int pageSize, string where, out int recordCount)
		{
			// @startIndex and @pageSize pick the page and @where, up to 200 characters, is the
			// filter; @recordCount is created without a value and made Output for the total.
			SqlParameter[] parameters = {
					SqlHelper.MakeInParam("@startIndex", SqlDbType.Int, 4, startIndex),
					SqlHelper.MakeInParam("@pageSize", SqlDbType.Int, 4, pageSize),
					SqlHelper.MakeInParam("@where", SqlDbType.VarChar, 200, where),
					SqlHelper.MakeInParam("@recordCount", SqlDbType.Int,4)};
			parameters[3].Direction = ParameterDirection.Output;

			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_CashWithdrawDoc_GetMain", parameters, "tblMain");
			// Read after the call, like the output in GetNewID; the rows themselves are returned
			// in a table named tblMain.
			recordCount = Convert.ToInt32(parameters[3].Value);
			return ds;
		}


		public DataSet GetMainById(string id)
		{
			SqlParameter[] parameters = {
					SqlHelper.MakeInParam("@id", SqlDbType.VarChar, 20, id)};

			// Returns the raw DataSet in a table named tblMain rather than a model.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_CashWithdrawDoc_GetMainById", parameters, "tblMain");
		}

		#endregion


	}
}
