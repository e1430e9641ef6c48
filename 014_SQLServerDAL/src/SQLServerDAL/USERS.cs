/*
 * Reads and writes the [USERS] table and calls the user-related stored procedures, all through
 * SqlHelper on the SqlHelper.LocalSqlServer connection. The single-row methods build parameterized
 * SQL keyed on USERS_CODE. The list methods take a DataSet from GetDataSet or SqlHelper.PageList
 * and hand it to the private GetList(DataSet), which turns each row into a Model.USERS through the
 * private GetModel(DataRow). The class has no fields, so every call is independent of earlier
 * ones. The stored-procedure methods return raw DataSet or DataRow results rather than models.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using IDAL;
using DBUtility;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:USERS
	/// </summary>
	public class USERS:IUSERS
	{
		public USERS()
		{}
		#region  ExtensionMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.USERS model)
		{
			// Only the code, name, password and the two free fields are inserted; VIPCO,
			// USERS_DEFAULT and USERS_STOP are not part of this statement, so the row gets
			// whatever the table gives those columns.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into [USERS](");
			strSql.Append("[USERS_CODE],[USERS_NAME],[USERS_PASSWORD],[USERS_FIELD1],[USERS_FIELD2])");
			strSql.Append(" values (");
			strSql.Append("@USERS_CODE,@USERS_NAME,@USERS_PASSWORD,@USERS_FIELD1,@USERS_FIELD2)");
			SqlParameter[] parameters = {
					new SqlParameter("@USERS_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@USERS_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@USERS_PASSWORD", SqlDbType.VarChar,100),
					new SqlParameter("@USERS_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@USERS_FIELD2", SqlDbType.VarChar,20)};
			parameters[0].Value = model.USERS_CODE;
			parameters[1].Value = model.USERS_NAME;
			parameters[2].Value = model.USERS_PASSWORD;
			// A null optional field is sent as DBNull.Value, because ADO.NET does not send a
			// parameter whose Value is null at all; an empty string is stored as an empty string,
			// not as NULL.
			if(model.USERS_FIELD1 != null)
				parameters[3].Value = model.USERS_FIELD1;
			else
				parameters[3].Value = DBNull.Value;
			if(model.USERS_FIELD2 != null)
				parameters[4].Value = model.USERS_FIELD2;
			else
				parameters[4].Value = DBNull.Value;

			// Success is judged from the affected-row count: the caller gets back the key it
			// supplied, or null when nothing was written.
			if (SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer,strSql.ToString(),parameters) > 0)
				return model.USERS_CODE;
			else
				return null;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.USERS model)
		{
			// Rewrites the name, the three flags and the two free fields of the row whose
			// USERS_CODE matches; the code and the password column are not in the SET list, and
			// password changes go through UpdateUserPassword.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("update [USERS] set ");
			strSql.Append("[USERS_NAME]=@USERS_NAME,");
			strSql.Append("[VIPCO]=@VIPCO,");
			strSql.Append("[USERS_DEFAULT]=@USERS_DEFAULT,");
			strSql.Append("[USERS_STOP]=@USERS_STOP,");
			strSql.Append("[USERS_FIELD1]=@USERS_FIELD1,");
			strSql.Append("[USERS_FIELD2]=@USERS_FIELD2");
			strSql.Append(" where [USERS_CODE]=@USERS_CODE");
			SqlParameter[] parameters = {
					new SqlParameter("@USERS_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@USERS_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@USERS_PASSWORD", SqlDbType.VarChar,100),
					new SqlParameter("@VIPCO", SqlDbType.SmallInt),
					new SqlParameter("@USERS_DEFAULT", SqlDbType.SmallInt),
					new SqlParameter("@USERS_STOP", SqlDbType.SmallInt),
					new SqlParameter("@USERS_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@USERS_FIELD2", SqlDbType.VarChar,20)};
			parameters[0].Value = model.USERS_CODE;
			parameters[1].Value = model.USERS_NAME;
			parameters[2].Value = model.USERS_PASSWORD;
			parameters[3].Value = model.VIPCO;
			parameters[4].Value = model.USERS_DEFAULT;
			parameters[5].Value = model.USERS_STOP;
			// Null optional fields become DBNull.Value for the same reason as in Add.
			if(model.USERS_FIELD1 != null)
				parameters[6].Value = model.USERS_FIELD1;
			else
				parameters[6].Value = DBNull.Value;
			if(model.USERS_FIELD2 != null)
				parameters[7].Value = model.USERS_FIELD2;
			else
				parameters[7].Value = DBNull.Value;

			// False when no row has the given USERS_CODE.
			int rows=SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string USERS_CODE)
		{
			
			// One command text carries two statements: the user row is removed, then the
			// USER_USERGROUP rows whose UUG_USERCODE equals the same code, so membership rows go
			// with the user in a single call.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("delete [USERS] ");
			strSql.Append(" where [USERS_CODE]=@USERS_CODE");
            strSql.Append(" delete USER_USERGROUP where [UUG_USERCODE]=@USERS_CODE");
			SqlParameter[] parameters = {
					new SqlParameter("@USERS_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = USERS_CODE;

			int rows=SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string USERS_CODE)
		{
			// Sends a count(1) query to SqlHelper.Exists, which turns the result into the boolean.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [USERS]");
			strSql.Append(" where [USERS_CODE]= @USERS_CODE");
			SqlParameter[] parameters = {
					new SqlParameter("@USERS_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = USERS_CODE;

			return SqlHelper.Exists(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.USERS GetModel(string USERS_CODE)
		{
			
			// Selects every column so that GetModel(DataRow) finds all the fields it reads. Only
			// the first matching row is mapped, and no match gives null.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from [USERS] ");
			strSql.Append(" where [USERS_CODE]=@USERS_CODE");
			SqlParameter[] parameters = {
					new SqlParameter("@USERS_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = USERS_CODE;

			DataSet ds = SqlHelper.Query(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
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

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetDataSet(string strSql)
		{
			// The text is run as given, with no parameters, so it must be a complete statement.
			return SqlHelper.Query(SqlHelper.LocalSqlServer,strSql);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.USERS> GetList(string strSql)
		{
		    // The statement must return every column that GetModel(DataRow) reads, or the row
		    // lookup throws.
		    return GetList(GetDataSet(strSql));
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetDataSet(string strWhat, string strWhere, string strOrderby)
        {
			// Builds the statement from raw fragments. For example, strWhat null, strWhere
			// "USERS_STOP=0" and strOrderby "USERS_NAME" give "select * from [USERS] where
			// USERS_STOP=0 order by USERS_NAME". The fragments are pasted into the text, not
			// parameterized, so each must already be valid SQL.
			if (String.IsNullOrEmpty(strWhat)) strWhat="*";
			StringBuilder strSql=new StringBuilder("select "+strWhat+" from [USERS]");
            if (!String.IsNullOrEmpty(strWhere)) strSql.Append(" where "+strWhere);
            if (!String.IsNullOrEmpty(strOrderby)) strSql.Append(" order by " + strOrderby);

            return SqlHelper.Query(SqlHelper.LocalSqlServer, strSql.ToString());
		}
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.USERS> GetList(string strWhat, string strWhere, string strOrderby)
        {
            // A non-empty strWhat must still name all eight columns that GetModel(DataRow) reads;
            // passing null or an empty string selects *.
            return GetList(GetDataSet(strWhat, strWhere, strOrderby));
		}
		/// <summary>
		/// 获取分页数据
		/// </summary>
		public IList<Model.USERS> GetList(int pageSize,int pageIndex,string fldSort,bool sort,string strCondition, out int pageCount, out int count)
		{
            string strGetFields;
            // SqlHelper.PageList does the paging on [USERS] with USERS_CODE as the key column, and
            // it fills pageCount and count through its out parameters.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[USERS]", null, pageSize, pageIndex, fldSort, sort, strCondition, "USERS_CODE", false, out pageCount, out count, out strGetFields);
		    return GetList(ds);
		}
		#endregion  ExtensionMethod

        private Model.USERS GetModel(DataRow r)
        {
            // Each column is converted with SqlHelper.GetString or GetInt. The row must contain
            // all eight columns, since DataRow's string indexer throws ArgumentException for a
            // missing one.
            Model.USERS model = new Model.USERS();
            model.USERS_CODE = SqlHelper.GetString(r["USERS_CODE"]);
            model.USERS_NAME = SqlHelper.GetString(r["USERS_NAME"]);
            model.USERS_PASSWORD = SqlHelper.GetString(r["USERS_PASSWORD"]);
            model.VIPCO = SqlHelper.GetInt(r["VIPCO"]);
            model.USERS_DEFAULT = SqlHelper.GetInt(r["USERS_DEFAULT"]);
            model.USERS_STOP = SqlHelper.GetInt(r["USERS_STOP"]);
            model.USERS_FIELD1 = SqlHelper.GetString(r["USERS_FIELD1"]);
            model.USERS_FIELD2 = SqlHelper.GetString(r["USERS_FIELD2"]);
            return model;
        }

        private IList<Model.USERS> GetList(DataSet ds)
        {
            var modelList = new System.Collections.Generic.List<Model.USERS>();
            // Only the first table of the DataSet is read; an empty table gives an empty list, not
            // null.
            foreach (DataRow r in ds.Tables[0].Rows)
                modelList.Add(this.GetModel(r));
            return modelList;
		}
        /// <summary>
        /// 检查用户登录是否成功 sp
        /// </summary>
        /// <param name="USERS_CODE"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public DataRow CheckLogin(string USERS_CODE, string pwd)
        {
            // The code and password go as parameters to P_User_Login. The first row of the first
            // result table is returned unchanged, or null when that table has no rows.
            SqlParameter[] parameters = {
					new SqlParameter("@USERS_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@Pwd", SqlDbType.VarChar,100)};
            parameters[0].Value = USERS_CODE;
            parameters[1].Value = pwd;
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "P_User_Login", parameters, "ds");
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow r = ds.Tables[0].Rows[0];
                return r;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 取得用户权限 sp
        /// </summary>
        /// <param name="usercode"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public DataSet GetModuleList(string usercode,string flag)
        {
            // Forwards the user code and flag to P_User_Function_List and returns its whole
            // DataSet; the procedure decides what flag selects.
            SqlParameter[] parameters = {
					new SqlParameter("@UserCode", SqlDbType.VarChar,20),
					new SqlParameter("@Flag", SqlDbType.VarChar,20)};
            parameters[0].Value = usercode;
            parameters[1].Value = flag;
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "P_User_Function_List", parameters, "ds");
        }
        /// <summary>
        /// 取得菜单的操作 sp
        /// </summary>
        /// <returns></returns>
        public DataSet P_System_Functions_Operate_List()
        {
            // An empty parameter array is passed because P_System_Functions_Operate_List is called
            // without arguments.
            SqlParameter[] parameters = {
					};

            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "P_System_Functions_Operate_List", parameters, "ds");
        }
        /// <summary>
        /// 添加用户组功能点
        /// </summary>
        /// <param name="ugcode"></param>
        /// <param name="funccode"></param>
        /// <param name="operatecode"></param>
        /// <param name="tmp"></param>
        /// <returns></returns>
        public bool P_UserGroup_Function_Operate_Update(string ugcode, string funccode, string operatecode, int tmp)
        {
            // tmp is passed as @P. The result is true only when
            // SqlHelper.RunProcedureExecuteNonQuery reports more than zero affected rows.
            SqlParameter[] parameters = {
					SqlHelper.MakeInParam("@UGCODE", SqlDbType.VarChar, 20,ugcode),
					SqlHelper.MakeInParam("@FUNCCODE", SqlDbType.VarChar, 15,funccode),
                    SqlHelper.MakeInParam("@OPERATECODE", SqlDbType.VarChar, 15,operatecode),
                    SqlHelper.MakeInParam("@P", SqlDbType.Int, 4,tmp)};

            return (SqlHelper.RunProcedureExecuteNonQuery(SqlHelper.LocalSqlServer, "P_UserGroup_Function_Operate_Update", parameters) > 0);
        }
        /// <summary>
        /// sp
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="newPassword"></param>
        /// <returns></returns>
        public bool UpdateUserPassword(string userId, string newPassword)
        {
            // @rowCount is created with MakeInParam and its Direction is set to Output before the
            // call, so the procedure's count is written back into pm[2].Value.
            SqlParameter[] pm=new SqlParameter[]{
            SqlHelper.MakeInParam("@userId",SqlDbType.VarChar,30,userId),
            SqlHelper.MakeInParam("@newPassword",SqlDbType.VarChar,200,newPassword),
            SqlHelper.MakeInParam("@rowCount",SqlDbType.Int,(object)4)
            };
            pm[2].Direction = System.Data.ParameterDirection.Output;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "UpdateUserPassword",pm,"tbl");
            // True only when the reported count is exactly 1, so both 0 and several rows give
            // false.
            return (Convert.ToInt32(pm[2].Value) == 1);
        }
        /// <summary>
        /// 取得同组成员
        /// </summary>
        /// <param name="ugcode"></param>
        /// <returns></returns>
        public DataSet P_User_GetGroupUserByCode(string ugcode)
        {
            // The group code is passed as @GroupCode, and the procedure's DataSet is returned as
            // is.
            SqlParameter[] parameters = {
					new SqlParameter("@GroupCode", SqlDbType.VarChar,20)};
            parameters[0].Value = ugcode;
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "P_User_GetGroupUserByCode", parameters, "ds");
        }
        /// <summary>
        /// 领班在职员工信息
        /// </summary>
        /// <param name="admin"></param>
        /// <param name="iStop"></param>
        /// <returns></returns>
        public DataSet getSameGroupManager(string admin, int iStop)
        {
            // admin and iStop are forwarded unchanged to sp_getSameGroupManager, and its DataSet
            // is returned as is.
            SqlParameter[] parameters = {
					new SqlParameter("@Admin", SqlDbType.VarChar,50),
					new SqlParameter("@iStop", SqlDbType.Int,4)};
            parameters[0].Value = admin;
            parameters[1].Value = iStop;

            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_getSameGroupManager", parameters, "ds");
        }
	}
}
