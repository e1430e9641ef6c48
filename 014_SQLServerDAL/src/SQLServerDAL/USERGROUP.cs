/*
 * Maps the USERGROUP table to Model.USERGROUP objects through SqlHelper, using the LocalSqlServer
 * connection. Add, Update and Delete build parameterised SQL text, run it with ExecuteSql and
 * judge success from the affected-row count. Reads either return a DataSet or pass it to the
 * private GetList(DataSet), which turns each row of the first table into a model through the
 * private GetModel(DataRow). The class has no fields, so its methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility; 
using IDAL; 
using Model;


namespace SQLServerDAL
{
	 	//USERGROUP
	public class USERGROUP : IUSERGROUP
	{
		public USERGROUP()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.USERGROUP model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [USERGROUP](");
			// Only four columns are inserted. UG_DEFAULT and UG_STOP, which Update writes and
			// GetModel reads, are not supplied here and get whatever the table gives them.
			strSql.Append("[UG_CODE],[UG_NAME],[UG_FIELD1],[UG_FIELD2])");
			strSql.Append(" values (");
			strSql.Append("@UG_CODE,@UG_NAME,@UG_FIELD1,@UG_FIELD2)");

			SqlParameter[] parameters = {
					new SqlParameter("@UG_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@UG_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@UG_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@UG_FIELD2", SqlDbType.VarChar,20)};
			parameters[0].Value = model.UG_CODE;
			parameters[1].Value = model.UG_NAME;
			// An optional text column with a null property is sent as DBNull.Value, so it is
			// stored as SQL NULL. UG_CODE and UG_NAME above are passed as they are, with no NULL
			// mapping.
			if (model.UG_FIELD1 != null)
			    parameters[2].Value = model.UG_FIELD1;
			else
			    parameters[2].Value = DBNull.Value;
			if (model.UG_FIELD2 != null)
			    parameters[3].Value = model.UG_FIELD2;
			else
			    parameters[3].Value = DBNull.Value;

			int rows=SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
			// Returns the key the caller supplied when at least one row was inserted, and null
			// otherwise.
			if (rows>0)
			    return model.UG_CODE;
			else
			    return null;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.USERGROUP model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [USERGROUP] set ");
			strSql.Append("[UG_NAME]=@UG_NAME,");
			strSql.Append("[UG_DEFAULT]=@UG_DEFAULT,");
			strSql.Append("[UG_STOP]=@UG_STOP,");
			strSql.Append("[UG_FIELD1]=@UG_FIELD1,");
			strSql.Append("[UG_FIELD2]=@UG_FIELD2");
			// UG_CODE is used only to find the row and is never changed by this statement.
			strSql.Append(" where [UG_CODE]=@UG_CODE");

			SqlParameter[] parameters = {
					new SqlParameter("@UG_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@UG_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@UG_DEFAULT", SqlDbType.SmallInt),
					new SqlParameter("@UG_STOP", SqlDbType.SmallInt),
					new SqlParameter("@UG_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@UG_FIELD2", SqlDbType.VarChar,20)};
			parameters[0].Value = model.UG_CODE;
			parameters[1].Value = model.UG_NAME;
			parameters[2].Value = model.UG_DEFAULT;
			parameters[3].Value = model.UG_STOP;
			if (model.UG_FIELD1 != null)
			    parameters[4].Value = model.UG_FIELD1;
			else
			    parameters[4].Value = DBNull.Value;
			if (model.UG_FIELD2 != null)
			    parameters[5].Value = model.UG_FIELD2;
			else
			    parameters[5].Value = DBNull.Value;

			int rows=SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
			// False when no row has the given UG_CODE.
			return rows > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string UG_CODE)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete [USERGROUP] ");
			strSql.Append(" where [UG_CODE]=@UG_CODE");
			// The same batch also removes rows in USER_FUNCOPERATE whose UFO_UGCODE equals the
			// group code. T-SQL accepts the two statements back to back with no separator.
			strSql.Append(" delete USER_FUNCOPERATE where [UFO_UGCODE]=@UG_CODE");
			SqlParameter[] parameters = {
					new SqlParameter("@UG_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = UG_CODE;

			
			int rows=SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
			// True when ExecuteSql reports any affected rows for the two-statement batch.
			return rows>0;
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string UG_CODE)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [USERGROUP]");
			strSql.Append(" where [UG_CODE]= @UG_CODE");

			SqlParameter[] parameters = {
					new SqlParameter("@UG_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = UG_CODE;


			// The query returns count(1) for the key, and SqlHelper.Exists turns that count into a
			// bool.
			return SqlHelper.Exists(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.USERGROUP GetModel(string UG_CODE)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from [USERGROUP] ");
			strSql.Append(" where [UG_CODE]=@UG_CODE");

			SqlParameter[] parameters = {
					new SqlParameter("@UG_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = UG_CODE;


			DataSet ds=SqlHelper.Query(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
			// Only the first row is used. A code that matches nothing returns null.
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
			// Runs the caller's SQL text unchanged, with no parameters.
			return SqlHelper.Query(SqlHelper.LocalSqlServer,strSql);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.USERGROUP> GetList(string strSql)
		{
			DataSet ds=SqlHelper.Query(SqlHelper.LocalSqlServer,strSql);
			return GetList(ds);
		}
        /// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetDataSet(string strWhat, string strWhere, string strOrderby)
		{
			
			// An empty or null column list falls back to "*". The three strings are pasted into
			// the SQL text as given. For example, ("UG_CODE,UG_NAME", "UG_STOP=0", "UG_CODE")
			// produces select UG_CODE,UG_NAME from [USERGROUP] where UG_STOP=0 order by UG_CODE.
			if (string.IsNullOrEmpty(strWhat))
				  strWhat = "*";
			StringBuilder strSql=new StringBuilder("select " + strWhat + " from [USERGROUP]");
			if (!string.IsNullOrEmpty(strWhere))
				strSql.Append(" where " + strWhere);
			if (!string.IsNullOrEmpty(strOrderby))
				strSql.Append(" order by " + strOrderby);
			return SqlHelper.Query(SqlHelper.LocalSqlServer,strSql.ToString());
		}
		
        /// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.USERGROUP> GetList(string strWhat, string strWhere, string strOrderby)
		{
			// strWhat must include every column that GetModel(DataRow) reads, or reading the
			// missing one throws. A null or empty strWhat selects all columns.
			DataSet ds=GetDataSet(strWhat, strWhere, strOrderby);
			return GetList(ds);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IList<Model.USERGROUP> GetList(int pageSize,int pageIndex,string fldSort,bool sort,string strCondition,out int pageCount,out int count)
		{
			string SQLString;
			// Paging is handed to SqlHelper.PageList with UG_CODE as the key column. PageList
			// fills pageCount and count, and the SQL text it returns in SQLString is not used.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[USERGROUP]", null, pageSize, pageIndex, fldSort, sort, strCondition, "UG_CODE", false, out pageCount, out count, out SQLString); 
			return GetList(ds);
		}


		#endregion  BasicMethod


		#region 数据访问方法
		private Model.USERGROUP GetModel(DataRow r)
		{
			Model.USERGROUP model=new Model.USERGROUP();
			
			model.UG_CODE=SqlHelper.GetString(r["UG_CODE"]);
			model.UG_NAME=SqlHelper.GetString(r["UG_NAME"]);
			// UG_DEFAULT and UG_STOP are read through SqlHelper.GetInt, while Update sends them as
			// SmallInt.
			model.UG_DEFAULT=SqlHelper.GetInt(r["UG_DEFAULT"]);
			model.UG_STOP=SqlHelper.GetInt(r["UG_STOP"]);
			model.UG_FIELD1=SqlHelper.GetString(r["UG_FIELD1"]);
			model.UG_FIELD2=SqlHelper.GetString(r["UG_FIELD2"]);
			return model;
		}

		private IList<Model.USERGROUP> GetList(DataSet ds)
		{
			List<Model.USERGROUP> models=new List<Model.USERGROUP>();
			// An empty result gives an empty list, not null.
			foreach(DataRow r in ds.Tables[0].Rows)
			{
				models.Add(GetModel(r));
			}
			return models;
		}
		#endregion  数据访问方法
	}
}
