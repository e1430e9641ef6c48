/*
 * Reads and writes CREDITADJUST records through stored procedures on SqlHelper.LocalSqlServer.
 * Each public method builds its own SqlParameter array and makes one procedure call, while paging
 * goes through SqlHelper.PageList. Writes copy a Model.CREDITADJUST into parameters and turn null
 * strings and a DateTime.MinValue check date into DBNull. Reads convert rows back through the
 * private GetModel(DataRow), which the private GetList(DataSet) applies to each row of the first
 * table. GetMain and GetMainById return raw DataSets instead of models, and GetNewID asks the
 * GETDM procedure for a new key string.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using IDAL;
using DBUtility;

namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:CREDITADJUST
	/// </summary>
	public class CREDITADJUST:ICREDITADJUST
	{
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.CREDITADJUST model)
		{
			int rows;
			// The indexes used below (0 to 8) must match the order of this array. Add sends nine
			// values and no CA_CHECK, while Update sends ten.
			SqlParameter[] parameters = {
					new SqlParameter("@CA_ID", SqlDbType.VarChar,20),
					new SqlParameter("@CA_TYPE", SqlDbType.VarChar,20),
					new SqlParameter("@CA_CREATER", SqlDbType.VarChar,20),
					new SqlParameter("@CA_CREATEDATE", SqlDbType.DateTime),
					new SqlParameter("@CA_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@CA_CHECKER", SqlDbType.VarChar,20),
					new SqlParameter("@CA_CHECKDATE", SqlDbType.DateTime),
					new SqlParameter("@CA_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@CA_FIELD2", SqlDbType.VarChar,20)};
			// CA_ID, CA_CREATER and CA_CREATEDATE get no null or MinValue check, so the caller
			// must fill them, and CA_CREATEDATE must lie inside SQL Server's datetime range.
			parameters[0].Value = model.CA_ID;
			if (model.CA_TYPE != null)
				parameters[1].Value = model.CA_TYPE;
			else
				parameters[1].Value = DBNull.Value;
			parameters[2].Value = model.CA_CREATER;
			parameters[3].Value = model.CA_CREATEDATE;
			if (model.CA_NOTE != null)
				parameters[4].Value = model.CA_NOTE;
			else
				parameters[4].Value = DBNull.Value;

			if (model.CA_CHECKER != null)
				parameters[5].Value = model.CA_CHECKER;
			else
				parameters[5].Value = DBNull.Value;
			// DateTime.MinValue stands for an unset check date and is stored as NULL. For example,
			// a model whose CA_CHECKDATE was never assigned writes NULL, not year 1.
			if (model.CA_CHECKDATE != DateTime.MinValue)
				parameters[6].Value = model.CA_CHECKDATE;
			else
				parameters[6].Value = DBNull.Value;
			if (model.CA_FIELD1 != null)
				parameters[7].Value = model.CA_FIELD1;
			else
				parameters[7].Value = DBNull.Value;
			if (model.CA_FIELD2 != null)
				parameters[8].Value = model.CA_FIELD2;
			else
				parameters[8].Value = DBNull.Value;
			
			// rows comes back through the out argument of this call and is the only success signal
			// used.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CREDITADJUST_ADD", parameters, out rows);
			// With rows 1 the method returns the caller's own CA_ID, since no key is generated
			// here. With rows 0 it returns null, so callers must test for null.
			if (rows > 0)
			{
				return model.CA_ID;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.CREDITADJUST model)
		{
			int rows;
			// @CA_CHECK sits at index 5, so every later index is one higher than in Add.
			SqlParameter[] parameters = {
					new SqlParameter("@CA_ID", SqlDbType.VarChar,20),
					new SqlParameter("@CA_TYPE", SqlDbType.VarChar,20),
					new SqlParameter("@CA_CREATER", SqlDbType.VarChar,20),
					new SqlParameter("@CA_CREATEDATE", SqlDbType.DateTime),
					new SqlParameter("@CA_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@CA_CHECK", SqlDbType.Int),
					new SqlParameter("@CA_CHECKER", SqlDbType.VarChar,20),
					new SqlParameter("@CA_CHECKDATE", SqlDbType.DateTime),
					new SqlParameter("@CA_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@CA_FIELD2", SqlDbType.VarChar,20)};
			parameters[0].Value = model.CA_ID;
			if (model.CA_TYPE != null)
				parameters[1].Value = model.CA_TYPE;
			else
				parameters[1].Value = DBNull.Value;
			parameters[2].Value = model.CA_CREATER;
			parameters[3].Value = model.CA_CREATEDATE;
			if (model.CA_NOTE != null)
				parameters[4].Value = model.CA_NOTE;
			else
				parameters[4].Value = DBNull.Value;
			// CA_CHECK is an int and is sent directly, with no NULL mapping.
			parameters[5].Value = model.CA_CHECK;
			if (model.CA_CHECKER != null)
				parameters[6].Value = model.CA_CHECKER;
			else
				parameters[6].Value = DBNull.Value;
			if (model.CA_CHECKDATE != DateTime.MinValue)
				parameters[7].Value = model.CA_CHECKDATE;
			else
				parameters[7].Value = DBNull.Value;
			if (model.CA_FIELD1 != null)
				parameters[8].Value = model.CA_FIELD1;
			else
				parameters[8].Value = DBNull.Value;
			if (model.CA_FIELD2 != null)
				parameters[9].Value = model.CA_FIELD2;
			else
				parameters[9].Value = DBNull.Value;
			// The success rule is the same as in Add, but reported as a bool: true only when rows
			// is above zero.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CREDITADJUST_Update", parameters, out rows);
			return rows > 0;
		}


		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string CA_ID)
		{
			int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@CA_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = CA_ID;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CREDITADJUST_Delete", parameters, out rows);
			return rows > 0;
		}
	


		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string CA_ID)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@CA_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = CA_ID;

			// Unlike Delete, the answer comes from RunProcedure's return value, not from the out
			// count, and only exactly 1 counts as existing.
			int ret = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CREDITADJUST_Exists", parameters, out result);
			return ret == 1;
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.CREDITADJUST GetModel(string CA_ID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@CA_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = CA_ID;

			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CREDITADJUST_GetModel", parameters, "ds");
			// Only the first row of the first table is mapped, and an empty table yields null.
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
		public IList<Model.CREDITADJUST> GetList()
		{
			SqlParameter[] parameters = { };
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CREDITADJUST_GetList", parameters, "ds");
			return GetList(ds);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IList<Model.CREDITADJUST> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			string strGetFields = null;
			// strGetFields goes in as null and is overwritten by the out argument of the same
			// call. The table and the CA_ID key column are fixed here, while sort column,
			// direction, condition and page come from the caller.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[CREDITADJUST]", strGetFields, pageSize, pageIndex, fldSort, sort, strCondition, "CA_ID", false, out pageCount, out count, out strGetFields);
			return GetList(ds);
		}

		/// <summary>
		/// 根据主表ID得到一个对象实体
		/// </summary>
		public DataSet GetMainById(string id)
		{
			SqlParameter[] parameters = {
					SqlHelper.MakeInParam("@id", SqlDbType.VarChar, 20,id)};
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_CREDITADJUST_GetMainById", parameters, "tblMain");
		}
		/// <summary>
		/// 获得视图
		/// </summary>	
		public DataSet GetMain(int startIndex, int pageSize, string where, out int recordCount)
		{
			SqlParameter[] parameters = {
					SqlHelper.MakeInParam("@startIndex", SqlDbType.Int,4,startIndex),
					SqlHelper.MakeInParam("@pageSize", SqlDbType.Int,4,pageSize),
					SqlHelper.MakeInParam("@where", SqlDbType.VarChar, 200,where),
					SqlHelper.MakeInParam("@recordCount", SqlDbType.Int,4)};
			// @recordCount must be marked Output before the call, and its value is read only after
			// RunProcedure returns.
			parameters[3].Direction = ParameterDirection.Output;
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_CREDITADJUST_GetMain", parameters, "tblMain");
			recordCount = Convert.ToInt32(parameters[3].Value);
			return ds;
		}
		/// <summary>
		/// 从DataRow中读取数据
		/// </summary>
		private Model.CREDITADJUST GetModel(DataRow r)
		{
			Model.CREDITADJUST model = new Model.CREDITADJUST();
			// These column names must exist in every result set passed here, from the GetModel,
			// GetList and PageList calls, and SqlHelper's Get helpers do the type conversions.
			model.CA_ID = SqlHelper.GetString(r["CA_ID"]);
			model.CA_TYPE = SqlHelper.GetString(r["CA_TYPE"]);
			model.CA_CREATER = SqlHelper.GetString(r["CA_CREATER"]);
			model.CA_CREATEDATE = SqlHelper.GetDateTime(r["CA_CREATEDATE"]);
			model.CA_NOTE = SqlHelper.GetString(r["CA_NOTE"]);
			model.CA_CHECK = SqlHelper.GetInt(r["CA_CHECK"]);
			model.CA_CHECKER = SqlHelper.GetString(r["CA_CHECKER"]);
			model.CA_CHECKDATE = SqlHelper.GetDateTime(r["CA_CHECKDATE"]);
			model.CA_FIELD1 = SqlHelper.GetString(r["CA_FIELD1"]);
			model.CA_FIELD2 = SqlHelper.GetString(r["CA_FIELD2"]);

			return model;
		}
		/// <summary>
		/// 从DataSet中读取对象集合
		/// </summary>
		private IList<Model.CREDITADJUST> GetList(DataSet ds)
		{
			List<Model.CREDITADJUST> ls = new List<Model.CREDITADJUST>();
			// An empty first table gives an empty list, never null.
			foreach (DataRow r in ds.Tables[0].Rows)
			{
			    ls.Add( GetModel(r));
			}
			return ls;
		}
		#endregion  BasicMethod
		#region  ExtensionMethod
        /// <summary>
        /// 获得最大ID        
        /// </summary>	
        public string GetNewID()
        {
            int i = 0;
            SqlParameter[] parameters = {
                          SqlHelper.MakeInParam("@m",SqlDbType.VarChar,20,"300400100"),
                          SqlHelper.MakeInParam("@RES",SqlDbType.VarChar,20,i)
                   };
            // @RES is created with 0 but switched to Output, so the string read back after GETDM
            // runs is the new ID, not that starting value. @m carries a fixed code.
            parameters[1].Direction = ParameterDirection.Output;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "GETDM", parameters);

            return parameters[1].Value.ToString();
        }
		#endregion  ExtensionMethod
	}
}
