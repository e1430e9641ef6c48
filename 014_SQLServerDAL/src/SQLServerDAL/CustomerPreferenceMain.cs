/*
 * Reads and writes CustomerPreferenceMain records through SqlHelper on the LocalSqlServer
 * connection, keyed by a string Preference_ID that comes in on the model rather than from the
 * database. Add and Update send the same five parameters and turn null optional strings into
 * DBNull, while Delete, Exists and GetModel send only the key. Query results arrive as a DataSet
 * whose first table the private GetModel(DataRow) and GetList(DataSet) turn into model objects for
 * the single, full and paged reads. GetNewPreferenceId fetches a key value from the GETDM
 * procedure through an output parameter. GetCustomerPreference returns a raw DataSet together with
 * a total row count from its output parameter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using IDAL;
using Model;
using System.Collections.Generic;

namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:CustomerPreferenceMain
	/// </summary>
	public class CustomerPreferenceMain:ICustomerPreferenceMain
	{
		public CustomerPreferenceMain()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.CustomerPreferenceMain model)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@Preference_ID", SqlDbType.VarChar,20),
					new SqlParameter("@Preference_Name", SqlDbType.VarChar,200),
					new SqlParameter("@Preference_Description", SqlDbType.VarChar,200),
					new SqlParameter("@Standby_Field1", SqlDbType.VarChar,20),
					new SqlParameter("@Standby_Field2", SqlDbType.VarChar,20)};
			// The ID and name are passed as given; only the three optional fields below get the
			// null check.
			parameters[0].Value = model.Preference_ID;
			parameters[1].Value = model.Preference_Name;
			// A null string is replaced by DBNull.Value so that the column is sent as SQL NULL.
			if (model.Preference_Description != null)
				parameters[2].Value = model.Preference_Description;
			else
				parameters[2].Value = DBNull.Value;
			if (model.Standby_Field1 != null)
				parameters[3].Value = model.Standby_Field1;
			else
				parameters[3].Value = DBNull.Value;
			if (model.Standby_Field2 != null)
				parameters[4].Value = model.Standby_Field2;
			else
				parameters[4].Value = DBNull.Value;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerPreferenceMain_ADD", parameters, out result);
			// Because the key comes from the model and not from the procedure, success returns
			// that same ID; a result of 0 or less returns null.
			if (result > 0)
				return model.Preference_ID;
			else
				return null;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.CustomerPreferenceMain model)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@Preference_ID", SqlDbType.VarChar,20),
					new SqlParameter("@Preference_Name", SqlDbType.VarChar,200),
					new SqlParameter("@Preference_Description", SqlDbType.VarChar,200),
					new SqlParameter("@Standby_Field1", SqlDbType.VarChar,20),
					new SqlParameter("@Standby_Field2", SqlDbType.VarChar,20)};
			// Uses the same parameter set and null-to-DBNull handling as Add, with Preference_ID
			// selecting the row to change.
			parameters[0].Value = model.Preference_ID;
			parameters[1].Value = model.Preference_Name;
			if (model.Preference_Description != null)
				parameters[2].Value = model.Preference_Description;
			else
				parameters[2].Value = DBNull.Value;
			if (model.Standby_Field1 != null)
				parameters[3].Value = model.Standby_Field1;
			else
				parameters[3].Value = DBNull.Value;
			if (model.Standby_Field2 != null)
				parameters[4].Value = model.Standby_Field2;
			else
				parameters[4].Value = DBNull.Value;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerPreferenceMain_Update", parameters, out result);
			return result > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string Preference_ID)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@Preference_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = Preference_ID;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerPreferenceMain_Delete", parameters, out result);
			return result > 0;
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string Preference_ID)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@Preference_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = Preference_ID;

			// RunProcedure's return value is compared with 1, so any other value, including 0,
			// gives false.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerPreferenceMain_Exists", parameters, out result) == 1;
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.CustomerPreferenceMain GetModel(string Preference_ID)
		{

			SqlParameter[] parameters = {
					new SqlParameter("@Preference_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = Preference_ID;

			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerPreferenceMain_GetModel", parameters, "ds");
			// Returns null when the key matches no row; if several rows come back, only the first
			// is mapped.
			if (ds.Tables[0].Rows.Count > 0)
			{
				DataRow r = ds.Tables[0].Rows[0];
				return GetModel(r);
			}
			else
				return null;
		}

		/// <summary>
		/// 得到所有实体列表
		/// </summary>
		public IList<Model.CustomerPreferenceMain> GetList()
		{
			SqlParameter[] parameters = 
			{};
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerPreferenceMain_GetList", parameters, "ds");
			return GetList(ds);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IList<Model.CustomerPreferenceMain> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			// Paging is done by SqlHelper.PageList with the table and key fixed, and the
			// StrGetFields output is not used.
			string tblName = "[CustomerPreferenceMain]";
			string PrimaryKey = "Preference_ID";
			string StrGetFields;
			//记录总数
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, tblName, null, pageSize, pageIndex, fldSort, sort, strCondition, PrimaryKey, false, out pageCount, out count, out StrGetFields);
			return GetList(ds);
		}

		#endregion  BasicMethod

		/// <summary>
		/// Every column here is text and goes through SqlHelper.GetString, so what a NULL column
		/// reads back as depends on that helper.
		/// </summary>
		private Model.CustomerPreferenceMain GetModel(DataRow r)
		{
			Model.CustomerPreferenceMain model = new Model.CustomerPreferenceMain();
			model.Preference_ID = SqlHelper.GetString(r["Preference_ID"]);
			model.Preference_Name = SqlHelper.GetString(r["Preference_Name"]);
			model.Preference_Description = SqlHelper.GetString( r["Preference_Description"]);
			model.Standby_Field1 = SqlHelper.GetString( r["Standby_Field1"]);
			model.Standby_Field2 = SqlHelper.GetString(r["Standby_Field2"]);
			return model;
		}
		private IList<Model.CustomerPreferenceMain> GetList(DataSet ds)
		{
			List<Model.CustomerPreferenceMain> modelList = new List<Model.CustomerPreferenceMain>();
			// An empty first table yields an empty list, not null.
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				modelList.Add(GetModel(dr));
			}
			return modelList;
		}

        #region
        /// <summary>
        /// 得到最大的rp编号
        /// </summary>
        /// <returns></returns>
        public string GetNewPreferenceId()
        {
            int result = 0;
            // The first input is a fixed code value. @RES starts as 0 but is switched to an output
            // parameter below.
            SqlParameter[] parameters = 
            {
                SqlHelper.MakeInParam("@m", SqlDbType.VarChar, 20, "200500102"),
                SqlHelper.MakeInParam("@RES",SqlDbType.VarChar,20,result)
            };
            // The direction has to be set before the call, otherwise GETDM cannot write the new
            // key into @RES.
            parameters[1].Direction = ParameterDirection.Output;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "GETDM", parameters);		//输出参数

            // The key is read from the output parameter only after the call has returned and is
            // handed back as text.
            return parameters[1].Value.ToString();

        }
        #endregion

        /// <summary>
        /// 查询客户的优惠信息
        /// </summary>
        /// <param name="startIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="where"></param>
        /// <param name="recordCount"></param>
        /// <returns></returns>
        public DataSet GetCustomerPreference(int startIndex, int pageSize, string where, out  int recordCount)
        {
            // The procedure does the paging itself from startIndex and pageSize, and the where
            // text is declared as VarChar(200).
            SqlParameter[] parameters = new SqlParameter[] 
            {
                SqlHelper.MakeInParam("@startIndex",SqlDbType.Int,4,startIndex),
                SqlHelper.MakeInParam("@pageSize",SqlDbType.Int,4,pageSize),
                SqlHelper.MakeInParam("@where",SqlDbType.VarChar,200,where),
                SqlHelper.MakeInParam("@recordCount",SqlDbType.Int,4)

            };
            // @recordCount carries no input value and is marked Output so that the procedure can
            // return the total match count beside the page of rows.
            parameters[3].Direction = ParameterDirection.Output;

            // The rows come back in a DataSet table named tblCustomerPreference, which callers
            // must use to find them.
            DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_CustomerPreference_GetCustomerPreferences",parameters,"tblCustomerPreference");

            // The output value is read after the call and converted from object to int for the
            // recordCount out parameter.
            recordCount = Convert.ToInt32(parameters[3].Value);

            return ds;


        }


	}
}
