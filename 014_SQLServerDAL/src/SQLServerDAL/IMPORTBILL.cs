/*
 * Maps rows of the IMPORTBILL table to and from Model.IMPORTBILL objects through stored procedures
 * run by SqlHelper on SqlHelper.LocalSqlServer, following the same add, update, delete, exists and
 * read pattern. Two further calls do not touch the model. SP_DealLog_GetDealLog returns a raw
 * DataSet and reports a total through an output parameter. GetNewDealLogId returns the string that
 * the GETDM procedure writes to its output parameter. Both calls depend on the same order: set the
 * parameter's Direction before the run and read its Value after it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility; //Please add references
using System.Collections;
using Model;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:IMPORTBILL
	/// </summary>
	public class IMPORTBILL:IDAL.IIMPORTBILL
	{
		public IMPORTBILL()
		{}
		#region  BasicMethod

		/// <summary>
		/// Inserts via sp_IMPORTBILL_ADD and returns IB_ID when the count is positive, otherwise
		/// null. IB_PAYTYPE, IB_COMPACCOUNT, IB_IMPORTER and IB_IMPORTDATE go in as given; only the
		/// note and the two FIELD strings are mapped from null to DBNull.
		/// </summary>
		public string Add(Model.IMPORTBILL model)
		{
			int resint;
			SqlParameter[] parameters = {
					new SqlParameter("@IB_ID", SqlDbType.VarChar,20),
					new SqlParameter("@IB_PAYTYPE", SqlDbType.VarChar,20),
					new SqlParameter("@IB_COMPACCOUNT", SqlDbType.VarChar,100),
					new SqlParameter("@IB_IMPORTER", SqlDbType.VarChar,20),
					new SqlParameter("@IB_IMPORTDATE", SqlDbType.DateTime),
					new SqlParameter("@IB_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@IB_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@IB_FIELD2", SqlDbType.VarChar,20)};
			parameters[0].Value = model.IB_ID;
			parameters[1].Value = model.IB_PAYTYPE;
			parameters[2].Value = model.IB_COMPACCOUNT;
			parameters[3].Value = model.IB_IMPORTER;
			parameters[4].Value = model.IB_IMPORTDATE;
			if (model.IB_NOTE != null)
				parameters[5].Value = model.IB_NOTE;
			else
				parameters[5].Value = DBNull.Value;
			if (model.IB_FIELD1 != null)
				parameters[6].Value = model.IB_FIELD1;
			else
				parameters[6].Value = DBNull.Value;
			if (model.IB_FIELD2 != null)
				parameters[7].Value = model.IB_FIELD2;
			else
				parameters[7].Value = DBNull.Value;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_IMPORTBILL_ADD", parameters, out resint);
			if (resint > 0)
				return model.IB_ID;
			else
				return null;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.IMPORTBILL model)
		{
			// Uses the same eight parameters and null handling as Add and returns true only when
			// sp_IMPORTBILL_Update reports a count above zero.
			int resint;
			SqlParameter[] parameters = {
					new SqlParameter("@IB_ID", SqlDbType.VarChar,20),
					new SqlParameter("@IB_PAYTYPE", SqlDbType.VarChar,20),
					new SqlParameter("@IB_COMPACCOUNT", SqlDbType.VarChar,100),
					new SqlParameter("@IB_IMPORTER", SqlDbType.VarChar,20),
					new SqlParameter("@IB_IMPORTDATE", SqlDbType.DateTime),
					new SqlParameter("@IB_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@IB_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@IB_FIELD2", SqlDbType.VarChar,20)};
			parameters[0].Value = model.IB_ID;
			parameters[1].Value = model.IB_PAYTYPE;
			parameters[2].Value = model.IB_COMPACCOUNT;
			parameters[3].Value = model.IB_IMPORTER;
			parameters[4].Value = model.IB_IMPORTDATE;
			if (model.IB_NOTE != null)
				parameters[5].Value = model.IB_NOTE;
			else
				parameters[5].Value = DBNull.Value;
			if (model.IB_FIELD1 != null)
				parameters[6].Value = model.IB_FIELD1;
			else
				parameters[6].Value = DBNull.Value;
			if (model.IB_FIELD2 != null)
				parameters[7].Value = model.IB_FIELD2;
			else
				parameters[7].Value = DBNull.Value;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_IMPORTBILL_Update", parameters, out resint);
			return resint > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string IB_ID)
		{
			int resint;
			SqlParameter[] parameters = {
					new SqlParameter("@IB_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = IB_ID;

			// Returns true only when sp_IMPORTBILL_Delete reports a count above zero.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_IMPORTBILL_Delete", parameters, out resint);
			return resint > 0;
		}
		public bool Exists(string IB_ID)
		{
			int resint;
			SqlParameter[] parameters = {
					new SqlParameter("@IB_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = IB_ID;

			// This tests RunProcedure's return value, not resint, and only exactly 1 means the id
			// exists.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_IMPORTBILL_Exists", parameters, out resint) == 1;
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.IMPORTBILL GetModel(string IB_ID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@IB_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = IB_ID;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_IMPORTBILL_GetModel", parameters, "ds");
			// Only the first row of the first table is used, and no rows gives null.
			if ( ds.Tables[0].Rows.Count > 0)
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
		public IList<Model.IMPORTBILL> GetList()
		{
			SqlParameter[] parameters = new SqlParameter[0];
			// No arguments are supplied, and every returned row becomes one model.
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_IMPORTBILL_GetList", parameters, "ds");
			return GetList(ds);
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public IList<Model.IMPORTBILL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			string countInfo;
            // Pages over [IMPORTBILL] with a null field argument. pageCount and count come back
            // from PageList, and the rows are mapped by GetList(DataSet).
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[IMPORTBILL]", null, pageSize, pageIndex, fldSort, sort, strCondition, "IB_ID", false, out pageCount, out count, out countInfo);
			return GetList(ds);
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet SP_DealLog_GetDealLog(int startIndex, int pageSize, string where, out int recordCount)
		{
			// The inputs are built with SqlHelper.MakeInParam, and the where text travels as a
			// VarChar(200) parameter value rather than being joined into SQL text here.
			SqlParameter[] parameters = {
					SqlHelper.MakeInParam("@startIndex", SqlDbType.Int, 4, startIndex),
					SqlHelper.MakeInParam("@pageSize", SqlDbType.Int, 4, pageSize),
					SqlHelper.MakeInParam("@where", SqlDbType.VarChar, 200, where),
					SqlHelper.MakeInParam("@recordCount", SqlDbType.Int, (object)4)
					};
			// @recordCount must be switched to Output before RunProcedure runs, or the procedure's
			// total is never copied back into parameters[3].
			parameters[3].Direction = ParameterDirection.Output;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_DealLog_GetDealLog", parameters, "tblDealLog");
			// The value is read only after the run, once the output parameter has been filled. If
			// the procedure leaves it NULL, Convert.ToInt32 on DBNull throws InvalidCastException.
			// The rows stay in a table named tblDealLog and are returned unmapped.
			recordCount = Convert.ToInt32(parameters[3].Value);

			return ds;
		}
		/// <summary>
		/// 生成编号
		/// </summary>
		/// <returns></returns>
		public string GetNewDealLogId()
		{
			// id only supplies the starting value of @RES, which GETDM's output then replaces.
			int id = 0;

			SqlParameter[] parameters = {
					SqlHelper.MakeInParam("@m", SqlDbType.VarChar, 20, "700101"),
					SqlHelper.MakeInParam("@RES", SqlDbType.VarChar, 20,id)};
			// @RES must become Output before the run for GETDM's result to come back; @m carries
			// the same fixed text on every call.
			parameters[1].Direction = ParameterDirection.Output;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "GETDM", parameters);

			// Returns @RES as text, and a NULL output becomes an empty string because
			// DBNull.ToString returns String.Empty.
			return parameters[1].Value.ToString();

		}
		#endregion  BasicMethod
		#region  ExtensionMethod
		private Model.IMPORTBILL GetModel(DataRow r)
		{
			 // Columns are read with GetString and GetDateTime, and each name must be present in
			 // any result set that reaches this method, including PageList output.
			 Model.IMPORTBILL model=new Model.IMPORTBILL();
			  model.IB_ID= SqlHelper.GetString(r["IB_ID"]);
 model.IB_PAYTYPE= SqlHelper.GetString(r["IB_PAYTYPE"]);
 model.IB_COMPACCOUNT= SqlHelper.GetString(r["IB_COMPACCOUNT"]);
 model.IB_IMPORTER= SqlHelper.GetString(r["IB_IMPORTER"]);
 model.IB_IMPORTDATE= SqlHelper.GetDateTime(r["IB_IMPORTDATE"]);
 model.IB_NOTE= SqlHelper.GetString(r["IB_NOTE"]);
 model.IB_FIELD1= SqlHelper.GetString(r["IB_FIELD1"]);
 model.IB_FIELD2= SqlHelper.GetString(r["IB_FIELD2"]);
			
			return model;
		}

		private IList<Model.IMPORTBILL> GetList(DataSet ds)
		{
			// Keeps the row order, and an empty first table gives an empty list, never null.
			List<Model.IMPORTBILL> list = new List<Model.IMPORTBILL>();
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				list.Add(GetModel(r));
			}
			return list;
		}
		#endregion  ExtensionMethod
	}
}
