/*
 * Maps ORDERNOTE rows to and from Model.ORDERNOTE objects by calling stored procedures through
 * SqlHelper on the LocalSqlServer connection. Writes (Add, Update, Delete) build a SqlParameter
 * array and report success from the affected-row count. Reads run a procedure or
 * SqlHelper.PageList into a DataSet, then turn rows into models through the private
 * GetModel(DataRow) and GetList(DataSet). No state lives between calls, so the methods can be
 * called in any order.
 */
namespace SQLServerDAL
{
	using System;
	using System.Data;
	using System.Collections;
	using System.Collections.Generic;
	using System.Data.SqlClient;
	using DBUtility;
	
	/// <summary>
	/// Has no fields, so every call builds its own parameter array and instances share nothing.
	/// </summary>
	public class ORDERNOTE : IDAL.IORDERNOTE
	{
		#region  BasicMethod
	
		public ORDERNOTE()
		{}
		
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.ORDERNOTE model)
		{
			// Later lines fill these parameters by array index, so the order here must match those
			// indexes and the procedure's parameters.
			SqlParameter[] parameters = {
					new SqlParameter("@ON_NO", SqlDbType.Int),
					new SqlParameter("@ON_BILLNO", SqlDbType.VarChar,20),
					new SqlParameter("@ON_USERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@ON_TIME", SqlDbType.DateTime),
					new SqlParameter("@ON_NOTETYPE", SqlDbType.VarChar,20),
					new SqlParameter("@ON_NOTE", SqlDbType.Text),
					new SqlParameter("@ON_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@ON_FIELD2", SqlDbType.VarChar,20)};
			// ON_NO carries no input value here; the procedure writes the new key into it and it
			// is read back after the call.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.ON_BILLNO;
			parameters[2].Value = model.ON_USERCODE;
			parameters[3].Value = model.ON_TIME;
			parameters[4].Value = model.ON_NOTETYPE;
			// A parameter whose Value is null is treated by ADO.NET as not supplied, so null
			// strings become DBNull to send SQL NULL. ON_BILLNO, ON_USERCODE and ON_NOTETYPE above
			// are assigned with no such substitution.
			if (model.ON_NOTE != null)
			{
			    parameters[5].Value = model.ON_NOTE;
			}
			else
			{
				parameters[5].Value = Convert.DBNull;
			}
			if (model.ON_FIELD1 != null)
			{
			    parameters[6].Value = model.ON_FIELD1;
			}
			else
			{
				parameters[6].Value = Convert.DBNull;
			}
			if (model.ON_FIELD2 != null)
			{
			    parameters[7].Value = model.ON_FIELD2;
			}
			else
			{
				parameters[7].Value = Convert.DBNull;
			}
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ORDERNOTE_ADD", parameters, out int rowsAffected);
			// Returns the generated key only when the procedure reports at least one affected row;
			// for example, 1 row and an output of 57 gives 57, while 0 rows gives 0.
			if (rowsAffected>0)
			{
				return (int)parameters[0].Value;
			}
			else
			{
				return 0;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.ORDERNOTE model)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@ON_NO", SqlDbType.Int),
					new SqlParameter("@ON_BILLNO", SqlDbType.VarChar,20),
					new SqlParameter("@ON_USERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@ON_TIME", SqlDbType.DateTime),
					new SqlParameter("@ON_NOTETYPE", SqlDbType.VarChar,20),
					new SqlParameter("@ON_NOTE", SqlDbType.Text),
					new SqlParameter("@ON_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@ON_FIELD2", SqlDbType.VarChar,20)};
			parameters[0].Value = model.ON_NO;
			parameters[1].Value = model.ON_BILLNO;
			parameters[2].Value = model.ON_USERCODE;
			parameters[3].Value = model.ON_TIME;
			parameters[4].Value = model.ON_NOTETYPE;
			if (model.ON_NOTE != null)
			{
			    parameters[5].Value = model.ON_NOTE;
			}
			else
			{
				parameters[5].Value = Convert.DBNull;
			}
			if (model.ON_FIELD1 != null)
			{
			    parameters[6].Value = model.ON_FIELD1;
			}
			else
			{
				parameters[6].Value = Convert.DBNull;
			}
			if (model.ON_FIELD2 != null)
			{
			    parameters[7].Value = model.ON_FIELD2;
			}
			else
			{
				parameters[7].Value = Convert.DBNull;
			}
			// Sends the same eight parameters as Add, but ON_NO is an input naming the row to
			// change.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ORDERNOTE_Update", parameters, out int rowsAffected);
			return rowsAffected > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(Int32 ON_NO)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@ON_NO", SqlDbType.Int)		};
			parameters[0].Value = ON_NO;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ORDERNOTE_Delete", parameters, out int rowsAffected);
			return rowsAffected > 0;
		}
		
        /// <summary>
        /// 得到一个表中最大id的值
        /// </summary>
        public int GetMaxId()
		{
			SqlParameter[] parameters = { };
			// Gives back the integer that this RunProcedure overload returns; the affected-row
			// count is ignored.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ORDERNOTE_GetMaxId", parameters, out int rowsAffected);
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ON_NO)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@ON_NO", SqlDbType.Int)			};
			parameters[0].Value = ON_NO;

			int result = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ORDERNOTE_Exists", parameters, out int rowsAffected);
			// True only when the procedure's integer result is exactly 1; any other value,
			// including 2, gives false.
			return result == 1;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.ORDERNOTE GetModel(Int32 ON_NO)
		{

			SqlParameter[] parameters = {
					new SqlParameter("@ON_NO", SqlDbType.Int)			};
			parameters[0].Value = ON_NO;

			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ORDERNOTE_GetModel", parameters, "ds");
			// Takes just the first row of the first table; with no rows the caller gets null
			// instead of a model.
			if (ds.Tables[0].Rows.Count>0)
			{
				DataRow row = ds.Tables[0].Rows[0];
				return GetModel(row);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.ORDERNOTE> GetList()
		{
			SqlParameter[] parameters = {};
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ORDERNOTE_GetList", parameters, "ds");
			return GetList(ds);
		}

		#endregion  BasicMethod
		#region  ExtensionMethod
 
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IList<Model.ORDERNOTE> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			// pageCount and count come straight from PageList, which works on the bracketed table
			// name with ON_NO as the key column; its trailing string output is discarded.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[ORDERNOTE]", null, pageSize, pageIndex, fldSort, sort, strCondition, "ON_NO", false, out pageCount, out count, out string _);
			return GetList(ds);
		}
		
		public DataSet GetOrderNoteById(string where)
		{
			// The where text goes in as VarChar(20), so a longer value is cut to 20 characters
			// when sent; the raw DataSet is returned, with its table named tblOrderNote, and is
			// not mapped to models.
			SqlParameter[] parameters =
			{
				SqlHelper.MakeInParam("@where", SqlDbType.VarChar, 20, where)
			};
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_ORDERNOTE_GetOrderNoteById", parameters, "tblOrderNote");
		}

		/// <summary>
		/// 从DataRow得到model
		/// </summary>
		private Model.ORDERNOTE GetModel(DataRow r)
		{
			Model.ORDERNOTE model=new Model.ORDERNOTE();
			// Each column name must exist in the row, or the DataRow indexer throws; the SqlHelper
			// getters convert each cell to the model's type.
			model.ON_NO = SqlHelper.GetInt(r["ON_NO"]);
			model.ON_BILLNO  = SqlHelper.GetString(r["ON_BILLNO"]);
			model.ON_USERCODE  = SqlHelper.GetString(r["ON_USERCODE"]);
			model.ON_TIME  = SqlHelper.GetDateTime(r["ON_TIME"]);
			model.ON_NOTETYPE  = SqlHelper.GetString(r["ON_NOTETYPE"]);
			model.ON_NOTE  = SqlHelper.GetString(r["ON_NOTE"]);
			model.ON_FIELD1  = SqlHelper.GetString(r["ON_FIELD1"]);
			model.ON_FIELD2  = SqlHelper.GetString(r["ON_FIELD2"]);
			return model;
		}
		/// <summary>
		/// 从DataSet得到model列表
		/// </summary>
		private IList<Model.ORDERNOTE> GetList(DataSet ds)
		{
			IList<Model.ORDERNOTE> models = new List<Model.ORDERNOTE>();
			// Reads only the first table of the DataSet; with no rows it returns an empty list,
			// never null.
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				models.Add(GetModel(r));
			}
			return models;
		}
		#endregion  ExtensionMethod
	}
}
