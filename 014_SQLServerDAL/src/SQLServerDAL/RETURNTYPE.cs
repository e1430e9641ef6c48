/*
 * Maps return type records between Model.RETURNTYPE objects and SQL Server, calling one stored
 * procedure per operation through SqlHelper on the LocalSqlServer connection. Records are keyed by
 * the caller-supplied string RT_CODE rather than a generated number, so Add needs no output
 * parameter and hands the code back on success. Add and Update build the same five-entry parameter
 * array, and success for each write is judged from the result the procedure reports. Reads share
 * the private GetModel(DataRow) and GetList(DataSet) overloads, which turn the first table of each
 * returned DataSet into model objects, so every query must return the column names those overloads
 * read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Model;
using IDAL;

namespace SQLServerDAL
{
	public class RETURNTYPE:IRETURNTYPE
	{
		public RETURNTYPE()
		{}
		#region  成员方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.RETURNTYPE model)
		{
			// The five parameters are filled by position 0 to 4 below, and Update builds the same
			// array, so the two must keep the same order.
			int result = 0;			SqlParameter[] parameters = {
					new SqlParameter("@RT_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@RT_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@RT_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@RT_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@RT_FIELD2", SqlDbType.VarChar,20)};
			parameters[0].Value = model.RT_CODE;
			parameters[1].Value = model.RT_NAME;
			// RT_NOTE, RT_FIELD1 and RT_FIELD2 are sent as DBNull when null; RT_CODE and RT_NAME
			// are assigned as given.
			if (model.RT_NOTE != null)
				parameters[2].Value = model.RT_NOTE;
			else
				parameters[2].Value = DBNull.Value;
			if (model.RT_FIELD1 != null)
				parameters[3].Value = model.RT_FIELD1;
			else
				parameters[3].Value = DBNull.Value;
			if (model.RT_FIELD2 != null)
				parameters[4].Value = model.RT_FIELD2;
			else
				parameters[4].Value = DBNull.Value;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RETURNTYPE_ADD", parameters, out result);
			// On a positive result the caller's own RT_CODE is returned as the key; otherwise null
			// is returned.
			if (result > 0)
				return model.RT_CODE;
			else
				return null;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.RETURNTYPE model)
		{
			int result = 0;			SqlParameter[] parameters = {
					new SqlParameter("@RT_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@RT_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@RT_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@RT_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@RT_FIELD2", SqlDbType.VarChar,20)};
			// RT_CODE is an input here and selects the row to change; the other four values follow
			// the same null rules as Add.
			parameters[0].Value = model.RT_CODE;
			parameters[1].Value = model.RT_NAME;
			if (model.RT_NOTE != null)
				parameters[2].Value = model.RT_NOTE;
			else
				parameters[2].Value = DBNull.Value;
			if (model.RT_FIELD1 != null)
				parameters[3].Value = model.RT_FIELD1;
			else
				parameters[3].Value = DBNull.Value;
			if (model.RT_FIELD2 != null)
				parameters[4].Value = model.RT_FIELD2;
			else
				parameters[4].Value = DBNull.Value;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RETURNTYPE_Update", parameters, out result);

			// True only when the procedure reports a positive result.
			return result > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string RT_CODE)
		{
			
			int result = 0;			SqlParameter[] parameters = {
					new SqlParameter("@RT_CODE", SqlDbType.VarChar,20)};
			parameters[0].Value = RT_CODE;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RETURNTYPE_Delete", parameters, out result);
			
			return result > 0;
		}


		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string RT_CODE)
		{
			int result;			SqlParameter[] parameters = {
					new SqlParameter("@RT_CODE", SqlDbType.VarChar,20)};
			parameters[0].Value = RT_CODE;
			int n=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RETURNTYPE_Exists", parameters,out result);
			// Only a RunProcedure return value of exactly 1 counts as existing; any other value
			// gives false.
			return n == 1;
		}

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.RETURNTYPE GetModel(String RT_CODE)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@RT_CODE", SqlDbType.VarChar,20)};
            parameters[0].Value = RT_CODE;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RETURNTYPE_GetModel", parameters, "ds");
            // An empty first table gives null instead of a model.
            if (ds.Tables[0].Rows.Count > 0)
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
		public IList<Model.RETURNTYPE> GetList()
		{
			SqlParameter[] parameters = {};
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RETURNTYPE_GetList", parameters, "ds");
			return GetList(ds);
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IList<Model.RETURNTYPE> GetList(int pageSize, int pageIndex,string fldSort,bool sort,string strCondition,out int pageCount,out int count)
		{
			string strGetFields=" * ";
            // RT_CODE is passed as the key column, and pageCount and count come back from
            // PageList.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[RETURNTYPE]", null, pageSize, pageIndex, fldSort, sort, strCondition, "RT_CODE", false, out pageCount, out count, out strGetFields);
 			return GetList(ds);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		private Model.RETURNTYPE GetModel(DataRow r)
		{
            Model.RETURNTYPE model = new Model.RETURNTYPE();
			// Each column is looked up by name, so every result set mapped here must supply all
			// five.
			model.RT_CODE = SqlHelper.GetString(r["RT_CODE"]);
			model.RT_NAME = SqlHelper.GetString(r["RT_NAME"]);
			model.RT_NOTE = SqlHelper.GetString(r["RT_NOTE"]);
			model.RT_FIELD1 = SqlHelper.GetString(r["RT_FIELD1"]);
			model.RT_FIELD2 = SqlHelper.GetString(r["RT_FIELD2"]);
			return model;
		}

		/// <summary>
		/// 返回数据集合
		/// </summary>
		private IList<Model.RETURNTYPE> GetList(DataSet ds)
		{
			IList<Model.RETURNTYPE> modelist=new List<Model.RETURNTYPE>();
			// Returns an empty list, not null, when the table has no rows.
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
                Model.RETURNTYPE model = GetModel(dr);
				modelist.Add(model);
			}
			return modelist;
		}
		#endregion  成员方法
	}

}
