/*
 * Maps rows of the FUNCTION_OPERATION table to and from Model.FUNCTION_OPERATION with SQL text run
 * through SqlHelper on LocalSqlServer. Insert, update and delete match on FO_FUNCCODE and report
 * success by affected row count. Every list read ends in a DataSet that the private
 * GetList(DataSet) turns into models, one per row of the first table, through GetModel(DataRow).
 * No state is kept between calls.
 */
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using IDAL;
using DBUtility;//Please add references
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:FUNCTION_OPERATION
	/// </summary>
	public class FUNCTION_OPERATION:IFUNCTION_OPERATION
	{
		public FUNCTION_OPERATION()
		{}
		#region  BasicMethod

		/// <summary>
		///  增加一条数据
		/// </summary>
		public string Add(Model.FUNCTION_OPERATION model)
		{
			// The insert statement is fixed text, and both values reach it only through
			// parameters.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [FUNCTION_OPERATION](");
			strSql.Append("[FO_FUNCCODE],[FO_OPCODE])");
			strSql.Append(" values (");
			strSql.Append("@FO_FUNCCODE,@FO_OPCODE)");
			SqlParameter[] parameters = {
					new SqlParameter("@FO_FUNCCODE", SqlDbType.VarChar,15),
					new SqlParameter("@FO_OPCODE", SqlDbType.VarChar,15)			};
			parameters[0].Value = model.FO_FUNCCODE;
			parameters[1].Value = model.FO_OPCODE;

			// Any affected row counts as success and returns the inserted FO_FUNCCODE; otherwise
			// the method returns null.
			int rows=SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
			if (rows > 0)
			{
				return model.FO_FUNCCODE;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.FUNCTION_OPERATION model)
		{
			// FO_FUNCCODE is the match key, so only FO_OPCODE changes, and every row with that
			// FO_FUNCCODE receives the new value.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [FUNCTION_OPERATION] set ");
			strSql.Append("[FO_OPCODE]=@FO_OPCODE");
			strSql.Append(" where [FO_FUNCCODE]=@FO_FUNCCODE");
			SqlParameter[] parameters = {
					new SqlParameter("@FO_FUNCCODE", SqlDbType.VarChar,15),
					new SqlParameter("@FO_OPCODE", SqlDbType.VarChar,15)};
			parameters[0].Value = model.FO_FUNCCODE;
			parameters[1].Value = model.FO_OPCODE;

			// True when at least one row was updated. An unknown FO_FUNCCODE gives false rather
			// than an error.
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
		public bool Delete(string FO_FUNCCODE)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Removes every row whose FO_FUNCCODE matches, not just one.
			strSql.Append("delete [FUNCTION_OPERATION] ");
			strSql.Append(" where [FO_FUNCCODE]=@FO_FUNCCODE");
			SqlParameter[] parameters = {
					new SqlParameter("@FO_FUNCCODE", SqlDbType.VarChar,15)			};
			parameters[0].Value = FO_FUNCCODE;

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
		public bool Exists(string FO_FUNCCODE)
		{
			StringBuilder strSql=new StringBuilder();
			// SqlHelper.Exists turns the result of this count(1) query into a bool.
			strSql.Append("select count(1) from [FUNCTION_OPERATION]");
			strSql.Append(" where [FO_FUNCCODE]= @FO_FUNCCODE");
			SqlParameter[] parameters = {
					new SqlParameter("@FO_FUNCCODE", SqlDbType.VarChar,15)			};
			parameters[0].Value = FO_FUNCCODE;

			return SqlHelper.Exists(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.FUNCTION_OPERATION GetModel(string FO_FUNCCODE)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from [FUNCTION_OPERATION] ");
			strSql.Append(" where [FO_FUNCCODE]=@FO_FUNCCODE");
			SqlParameter[] parameters = {
					new SqlParameter("@FO_FUNCCODE", SqlDbType.VarChar,15)			};
			parameters[0].Value = FO_FUNCCODE;
            
			DataSet ds=SqlHelper.Query(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
			// Several rows may share one FO_FUNCCODE, but only the first returned is mapped. The
			// method returns null when there is none.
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
		public DataSet GetDataSet(string strSql)
		{
			return SqlHelper.Query(SqlHelper.LocalSqlServer,strSql);
		}
		/// <summary>
		/// 获得对象列表
		/// </summary>
		public  IList<Model.FUNCTION_OPERATION> GetList(string strSql)
		{
			return GetList(GetDataSet(strSql));
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetDataSet(string strWhat, string strWhere, string strOrderby)
		{
			// A null or empty column list becomes *, and empty where or order-by fragments are
			// left out. For example, ("FO_OPCODE", null, null) gives "select FO_OPCODE from
			// [FUNCTION_OPERATION]".
			if (string.IsNullOrEmpty(strWhat)) strWhat = "*";
			StringBuilder strSql=new StringBuilder("select " + strWhat + " from [FUNCTION_OPERATION]");
			if (!string.IsNullOrEmpty(strWhere)) strSql.Append(" where " + strWhere);
			if (!string.IsNullOrEmpty(strOrderby)) strSql.Append(" order by " + strOrderby);
			return SqlHelper.Query(SqlHelper.LocalSqlServer,strSql.ToString());
		}
		/// <summary>
		/// 获得对象列表
		/// </summary>
		public  IList<Model.FUNCTION_OPERATION> GetList(string strWhat, string strWhere, string strOrderby)
		{
			// GetModel reads both columns, so strWhat must include FO_FUNCCODE and FO_OPCODE, or
			// the row indexer throws.
			return GetList(GetDataSet(strWhat, strWhere, strOrderby));
		}

        public IList<Model.FUNCTION_OPERATION> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string x;
            // FO_FUNCCODE is handed to PageList as the key column, and the out string x is
            // discarded.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[FUNCTION_OPERATION]", null, pageSize, pageIndex, fldSort, sort, strCondition, "FO_FUNCCODE", false, out pageCount, out count, out x);
            return GetList(ds);
        }


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		Model.FUNCTION_OPERATION GetModel(DataRow r)
		{
			// Reads both columns by name, so any query feeding it must return FO_FUNCCODE and
			// FO_OPCODE.
			Model.FUNCTION_OPERATION model=new Model.FUNCTION_OPERATION();
			
			model.FO_FUNCCODE= SqlHelper.GetString(r["FO_FUNCCODE"]);
			model.FO_OPCODE= SqlHelper.GetString(r["FO_OPCODE"]);
			return model;
		}

		/// <summary>
		/// 得到对象实体列表
		/// </summary>
		IList<Model.FUNCTION_OPERATION> GetList(DataSet ds)
		{
			IList<Model.FUNCTION_OPERATION> modelList = new List<Model.FUNCTION_OPERATION>();
			// An empty first table yields an empty list rather than null.
			foreach (DataRow p in ds.Tables[0].Rows)
			{
				modelList.Add(GetModel(p));
			}
			return modelList;
		}

		#endregion
	}
}
