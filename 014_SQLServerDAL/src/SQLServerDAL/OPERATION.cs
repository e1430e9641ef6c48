/*
 * Implements IOPERATION over the [OPERATION] table with SQL text built in this class rather than
 * stored procedures. Insert, update, delete, count-based existence and single-row fetch use named
 * parameters keyed on OP_CODE and run through SqlHelper.ExecuteSql, Exists or Query on
 * LocalSqlServer. Other reads accept caller SQL or caller-written select, where and order-by
 * fragments, and paging goes through SqlHelper.PageList. All list results, including those from
 * caller SQL, are mapped by the private GetModel(DataRow), so those queries must return its five
 * columns.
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
	/// 数据访问类:OPERATION
	/// </summary>
	public class OPERATION:IOPERATION
	{
		public OPERATION()
		{}

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.OPERATION model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [OPERATION](");
			// OP_STOP is not in the insert list, so a new row gets whatever the table supplies for
			// that column; only Update writes it.
			strSql.Append("[OP_CODE],[OP_NAME],[OP_FIELD1],[OP_FIELD2])");
			strSql.Append(" values (");
			strSql.Append("@OP_CODE,@OP_NAME,@OP_FIELD1,@OP_FIELD2)");
			SqlParameter[] parameters = {
					new SqlParameter("@OP_CODE", SqlDbType.VarChar,15),
					new SqlParameter("@OP_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@OP_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@OP_FIELD2", SqlDbType.VarChar,20)};
			parameters[0].Value = model.OP_CODE;
			// OP_NAME goes in without a null check, while the two field columns send DBNull for
			// null.
			parameters[1].Value = model.OP_NAME;
			if (model.OP_FIELD1 != null)
				parameters[2].Value = model.OP_FIELD1;
			else
				parameters[2].Value = DBNull.Value;
			if (model.OP_FIELD2 != null)
				parameters[3].Value = model.OP_FIELD2;
			else
				parameters[3].Value = DBNull.Value;

			// A value above zero from ExecuteSql returns the caller's OP_CODE; anything else
			// returns null.
			int rows=SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
			if (rows > 0)
			{
				return model.OP_CODE;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.OPERATION model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [OPERATION] set ");
			strSql.Append("[OP_NAME]=@OP_NAME,");
			// Sent as SmallInt from model.OP_STOP, while GetModel reads the column back with
			// GetInt.
			strSql.Append("[OP_STOP]=@OP_STOP,");
			strSql.Append("[OP_FIELD1]=@OP_FIELD1,");
			strSql.Append("[OP_FIELD2]=@OP_FIELD2");
			strSql.Append(" where [OP_CODE]=@OP_CODE");
			SqlParameter[] parameters = {
					new SqlParameter("@OP_CODE", SqlDbType.VarChar,15),
					new SqlParameter("@OP_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@OP_STOP", SqlDbType.SmallInt),
					new SqlParameter("@OP_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@OP_FIELD2", SqlDbType.VarChar,20)};
			parameters[0].Value = model.OP_CODE;
			parameters[1].Value = model.OP_NAME;
			parameters[2].Value = model.OP_STOP;
			if (model.OP_FIELD1 != null)
				parameters[3].Value = model.OP_FIELD1;
			else
				parameters[3].Value = DBNull.Value;
			if (model.OP_FIELD2 != null)
				parameters[4].Value = model.OP_FIELD2;
			else
				parameters[4].Value = DBNull.Value;

			// true only when ExecuteSql returns a value above zero.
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
		public bool Delete(string OP_CODE)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete [OPERATION] ");
			strSql.Append(" where [OP_CODE]=@OP_CODE");
			SqlParameter[] parameters = {
					new SqlParameter("@OP_CODE", SqlDbType.VarChar,15)			};
			parameters[0].Value = OP_CODE;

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
		public bool Exists(string OP_CODE)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [OPERATION]");
			strSql.Append(" where [OP_CODE]= @OP_CODE");
			SqlParameter[] parameters = {
					new SqlParameter("@OP_CODE", SqlDbType.VarChar,15)			};
			parameters[0].Value = OP_CODE;

			// The count(1) query goes to SqlHelper.Exists, which produces the bool from it.
			return SqlHelper.Exists(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.OPERATION GetModel(string OP_CODE)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from [OPERATION] ");
			strSql.Append(" where [OP_CODE]=@OP_CODE");
			SqlParameter[] parameters = {
					new SqlParameter("@OP_CODE", SqlDbType.VarChar,15)			};
			parameters[0].Value = OP_CODE;

			// If several rows share the OP_CODE, only the first one returned is mapped; no row
			// gives null.
			DataSet ds=SqlHelper.Query(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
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
		/// 执行Sql语句，获得数据集
		/// </summary>
		/// <param name="strSql">Sql语句</param>
		public DataSet GetDataSet(string strSql)
		{
			// Runs the caller's statement as given, with no parameters.
			return SqlHelper.Query(SqlHelper.LocalSqlServer, strSql);
		}


		/// <summary>
		/// 执行Sql语句，获得数据列表
		/// </summary>
		/// <param name="strSql">Sql语句</param>
		public IList<Model.OPERATION> GetList(string strSql)
		{
			// Each row is mapped by GetModel, so the statement must return OP_CODE, OP_NAME,
			// OP_STOP, OP_FIELD1 and OP_FIELD2 or the mapping throws.
			return GetList(GetDataSet(strSql));
		}

		/// <summary>
		/// 获得数据集
		/// </summary>
		/// <param name="strWhat">要取出的字段</param>
		/// <param name="strWhere">数据过滤条件(注意：不要加where)</param>
		/// <param name="strOrderby">排序条件</param>
		public DataSet GetDataSet(string strWhat,string strWhere,string strOrderby)
		{
			// A null or empty strWhat selects every column. strWhere and strOrderby are appended
			// only when non-empty, after the keywords where and order by, so callers leave those
			// words out. Example: strWhat null, strWhere "OP_STOP=0" and strOrderby "OP_CODE" give
			// select * from [OPERATION] where OP_STOP=0 order by OP_CODE.
			if(string.IsNullOrEmpty(strWhat)) strWhat= "*";
			StringBuilder strSql=new StringBuilder("select "+strWhat+" from [OPERATION]");
			if(!string.IsNullOrEmpty(strWhere))
				strSql.Append(" where "+strWhere);
			if(!string.IsNullOrEmpty(strOrderby))
				strSql.Append(" order by "+strOrderby);
			return SqlHelper.Query(SqlHelper.LocalSqlServer, strSql.ToString());
		}


		/// <summary>
		/// 获得数据列表
		/// </summary>
		/// <param name="strWhat">要取出的字段</param>
		/// <param name="strWhere">数据过滤条件(注意：不要加where)</param>
		/// <param name="strOrderby">排序条件</param>
		public IList<Model.OPERATION> GetList(string strWhat,string strWhere,string strOrderby)
		{
			// A narrowed strWhat must still include the five columns GetModel reads.
			return GetList(GetDataSet(strWhat, strWhere, strOrderby));
		}

		/// <summary>
		/// 分页获得数据列表
		/// </summary>
		public IList<Model.OPERATION> GetList(int pageSize, int pageIndex,  string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
		    string strSql;
			// [OPERATION] is paged with "OP_CODE" and false as fixed settings. pageCount and count
			// come from PageList, and the built SQL in strSql is discarded.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[OPERATION]", null, pageSize, pageIndex, fldSort, sort, strCondition, "OP_CODE", false, out pageCount, out count, out strSql);
		  return GetList(ds);
		}
		#endregion  BasicMethod

		#region  ExtensionMethod

		#region 实体信息
		/// <summary>
		/// Reads five columns by name, so a row missing any of them makes the DataRow indexer
		/// throw.
		/// </summary>
		private Model.OPERATION GetModel(DataRow r)
		{
			Model.OPERATION model=new Model.OPERATION();
            model.OP_CODE = SqlHelper.GetString(r["OP_CODE"]);
            model.OP_NAME = SqlHelper.GetString(r["OP_NAME"]);
            model.OP_STOP = SqlHelper.GetInt(r["OP_STOP"]);
            model.OP_FIELD1 = SqlHelper.GetString(r["OP_FIELD1"]);
            model.OP_FIELD2 = SqlHelper.GetString(r["OP_FIELD2"]);
		    return model;
		}

		/// <summary>
		/// An empty first table yields an empty list.
		/// </summary>
		private IList<Model.OPERATION> GetList(DataSet ds)
		{
            List<Model.OPERATION> res = new List<Model.OPERATION>();
			foreach (DataRow r in ds.Tables[0].Rows) res.Add(GetModel(r));
		    return res;
		}

		#endregion 实体信息
		
		#endregion  ExtensionMethod
	}
}
