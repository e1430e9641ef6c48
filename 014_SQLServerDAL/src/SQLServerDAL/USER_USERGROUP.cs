/*
 * Reads and writes user-to-group links in [USER_USERGROUP] with SQL text built in code and run
 * through SqlHelper on LocalSqlServer. The keyed methods bind codes as VarChar(20) parameters,
 * while the GetDataSet overloads put caller strings straight into the statement. Every list method
 * ends in the private GetList(DataSet), which maps each row of the first table with
 * GetModel(DataRow). Update, Exists and GetModel key on UUG_USERCODE, but Delete keys on
 * UUG_UGCODE.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using IDAL;
using DBUtility;//Please add references
using SiteCommon;
using SqlHelper = DBUtility.SqlHelper;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:USER_USERGROUP
	/// </summary>
	public class USER_USERGROUP:IUSER_USERGROUP
	{
		public USER_USERGROUP()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.USER_USERGROUP model)
		{
			// Returns the user code as the new key when the insert affects a row, and null
			// otherwise.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [USER_USERGROUP](");
			strSql.Append("[UUG_USERCODE],[UUG_UGCODE])");
			strSql.Append(" values (");
			strSql.Append("@UUG_USERCODE,@UUG_UGCODE)");
			SqlParameter[] parameters = {
					new SqlParameter("@UUG_USERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@UUG_UGCODE", SqlDbType.VarChar,20)};
			parameters[0].Value = model.UUG_USERCODE;
			parameters[1].Value = model.UUG_UGCODE;

			int rows=SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
			if (rows > 0)
			{
                return model.UUG_USERCODE;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.USER_USERGROUP model)
		{
			// Sets UUG_UGCODE on the rows that have this user code, and returns false when none
			// match.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [USER_USERGROUP] set ");
			strSql.Append("[UUG_UGCODE]=@UUG_UGCODE");
			strSql.Append(" where [UUG_USERCODE]=@UUG_USERCODE");
			SqlParameter[] parameters = {
					new SqlParameter("@UUG_USERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@UUG_UGCODE", SqlDbType.VarChar,20)};
			parameters[0].Value = model.UUG_USERCODE;
			parameters[1].Value = model.UUG_UGCODE;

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
		public bool Delete(string UUG_UGCODE)
		{
			
			// Removes every link with this group code, not one user's row, and returns true when
			// at least one row is deleted.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("delete [USER_USERGROUP] ");
			strSql.Append(" where [UUG_UGCODE]=@UUG_UGCODE");
			SqlParameter[] parameters = {
					new SqlParameter("@UUG_UGCODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = UUG_UGCODE;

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
		public bool Exists(string UUG_USERCODE)
		{
			// Counts rows for the user code and leaves the true or false decision to
			// SqlHelper.Exists.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [USER_USERGROUP]");
			strSql.Append(" where [UUG_USERCODE]= @UUG_USERCODE");
			SqlParameter[] parameters = {
					new SqlParameter("@UUG_USERCODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = UUG_USERCODE;

			return SqlHelper.Exists(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public Model.USER_USERGROUP GetModel(string UUG_USERCODE)
		{
			
			// Maps only the first matching row, and no match gives null.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from [USER_USERGROUP] ");
			strSql.Append(" where [UUG_USERCODE]=@UUG_USERCODE");
			SqlParameter[] parameters = {
					new SqlParameter("@UUG_USERCODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = UUG_USERCODE;

			DataSet ds=SqlHelper.Query(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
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
			// Runs the given text as the whole statement, with no parameters.
			return SqlHelper.Query(SqlHelper.LocalSqlServer,strSql);
		}
        public IList<Model.USER_USERGROUP> GetList(string strSql)
        {
            return GetList(GetDataSet(strSql));
        }

		

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetDataSet(string strWhat,string strWhere,string strOrderby)
		{
			// A null or empty strWhat selects *, and the where and order by clauses are added only
			// when given. For example, (null, "UUG_UGCODE='A'", "UUG_USERCODE") gives select *
			// from [USER_USERGROUP] where UUG_UGCODE='A' order by UUG_USERCODE.
			if (string.IsNullOrEmpty(strWhat))
				strWhat = "*";
			StringBuilder strSql=new StringBuilder("select " + strWhat + " from [USER_USERGROUP]");
			if (!string.IsNullOrEmpty(strWhere))
				strSql.Append(" where "+strWhere);
			if (!string.IsNullOrEmpty(strOrderby))
				strSql.Append(" order by "+strOrderby);
			return SqlHelper.Query(SqlHelper.LocalSqlServer,strSql.ToString());
		}
        public IList<Model.USER_USERGROUP> GetList(string strWhat, string strWhere, string strOrderby)
        {
            return GetList(GetDataSet(strWhat, strWhere, strOrderby));
        }

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IList<Model.USER_USERGROUP> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			string sql;
			// Pages [USER_USERGROUP] keyed on UUG_USERCODE, and the SQL that PageList returns is
			// left unused.
			DataSet ds=SqlHelper.PageList(SqlHelper.LocalSqlServer,"[USER_USERGROUP]",null, pageSize, pageIndex, fldSort, sort, strCondition,"UUG_USERCODE", false, out pageCount, out count, out sql);
			return GetList(ds);
		}

		/// <summary>
		/// 获取角色用户
		/// </summary>
		/// <param name="userCode">用户编码</param>
		/// <returns></returns>
		public DataSet GetGroupByUser(string userCode)
		{
			// userCode goes into a VarChar(20) parameter named @where for the GetGroupByUser
			// procedure, and the result table is named tblGroup.
			SqlParameter[] para={SqlHelper.MakeInParam("@where",SqlDbType.VarChar,20,userCode)};

			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"GetGroupByUser",para,"tblGroup");
		}
		#endregion  BasicMethod
		#region  ExtensionMethod
		/// <summary>
		/// Reads both columns by name, so a result set lacking either one cannot be mapped.
		/// </summary>
		private Model.USER_USERGROUP GetModel(DataRow r)
		{
        Model.USER_USERGROUP model=new Model.USER_USERGROUP();

		model.UUG_USERCODE=SqlHelper.GetString(r["UUG_USERCODE"]);
		model.UUG_UGCODE=SqlHelper.GetString(r["UUG_UGCODE"]);

			return model;
		}

        /// <summary>
        /// Keeps row order and yields an empty list for zero rows.
        /// </summary>
        private IList<Model.USER_USERGROUP> GetList(DataSet ds)
        {
            List<Model.USER_USERGROUP> ls = new List<Model.USER_USERGROUP>();
            foreach (DataRow r in ds.Tables[0].Rows)
				{
					ls.Add(GetModel(r));
				}
            return ls;
        }


		#endregion  ExtensionMethod
	}
}
