/*
 * Reads and writes rows of the [Ad] table through SqlHelper on the SqlHelper.LocalSqlServer
 * connection, with the string column Adid as the key. Add and Update build parameterized
 * statements in which null strings and DateTime.MinValue dates become SQL NULL. Read methods fetch
 * a DataSet and turn it into Model.Ad objects through the private GetModel(DataRow) and
 * GetList(DataSet) helpers. Query overloads either run caller-supplied SQL text or assemble a
 * select from caller fragments, and paging goes to SqlHelper.PageList. No state is kept between
 * calls, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using IDAL;
using DBUtility;//Please add references
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:Ad
	/// </summary>
	public class Ad:IAd
	{
		/// <summary>
		/// Holds no state; each method builds its own statement and parameters.
		/// </summary>
		public Ad()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.Ad model)
		{
			// The key is not generated here: the insert writes @Adid taken from the model, so the
			// caller must supply a unique Adid.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [Ad](");
			strSql.Append("[Adid],[AdName],[AdPicAddress],[AdLink],[AdPicUrl],[AdPicStartDateTime],[AdPicEndDateTim],[IsRunState],[AdAttribute1],[AdAttribute2],[AdAttribute3],[AdAttribute4],[AdAttribute5],[AdAttribute6],[AdAttribute7],[AdAttribute8])");
			strSql.Append(" values (");
			strSql.Append("@Adid,@AdName,@AdPicAddress,@AdLink,@AdPicUrl,@AdPicStartDateTime,@AdPicEndDateTim,@IsRunState,@AdAttribute1,@AdAttribute2,@AdAttribute3,@AdAttribute4,@AdAttribute5,@AdAttribute6,@AdAttribute7,@AdAttribute8)");
			// The index assignments below rely on this order, from index 0 for Adid to index 15
			// for AdAttribute8; the VarChar sizes are 50, 200 or 1000 as declared.
			SqlParameter[] parameters = {
					new SqlParameter("@Adid", SqlDbType.VarChar,50),
					new SqlParameter("@AdName", SqlDbType.VarChar,50),
					new SqlParameter("@AdPicAddress", SqlDbType.VarChar,200),
					new SqlParameter("@AdLink", SqlDbType.VarChar,200),
					new SqlParameter("@AdPicUrl", SqlDbType.VarChar,200),
					new SqlParameter("@AdPicStartDateTime", SqlDbType.DateTime),
					new SqlParameter("@AdPicEndDateTim", SqlDbType.DateTime),
					new SqlParameter("@IsRunState", SqlDbType.Int),
					new SqlParameter("@AdAttribute1", SqlDbType.VarChar,50),
					new SqlParameter("@AdAttribute2", SqlDbType.VarChar,50),
					new SqlParameter("@AdAttribute3", SqlDbType.VarChar,1000),
					new SqlParameter("@AdAttribute4", SqlDbType.VarChar,1000),
					new SqlParameter("@AdAttribute5", SqlDbType.Int),
					new SqlParameter("@AdAttribute6", SqlDbType.Int),
					new SqlParameter("@AdAttribute7", SqlDbType.Decimal),
					new SqlParameter("@AdAttribute8", SqlDbType.Decimal)};
			// Adid is assigned without the null-to-DBNull mapping used for the other strings.
			parameters[0].Value = model.Adid;
			// A null string is stored as SQL NULL by passing DBNull.Value instead of the
			// reference.
			if (model.AdName != null)
			{
				parameters[1].Value = model.AdName;
			}
			else
			{
				parameters[1].Value = DBNull.Value;
			}
			if (model.AdPicAddress != null)
			{
				parameters[2].Value = model.AdPicAddress;
			}
			else
			{
				parameters[2].Value = DBNull.Value;
			}
			if (model.AdLink != null)
			{
				parameters[3].Value = model.AdLink;
			}
			else
			{
				parameters[3].Value = DBNull.Value;
			}
			if (model.AdPicUrl != null)
			{
				parameters[4].Value = model.AdPicUrl;
			}
			else
			{
				parameters[4].Value = DBNull.Value;
			}
			// DateTime.MinValue marks an unset date and is written as NULL; the SQL Server
			// datetime type starts in 1753, so year 1 could not be stored anyway.
			if (model.AdPicStartDateTime != DateTime.MinValue)
			{
				parameters[5].Value = model.AdPicStartDateTime;
			}
			else
			{
				parameters[5].Value = DBNull.Value;
			}
			if (model.AdPicEndDateTim != DateTime.MinValue)
			{
				parameters[6].Value = model.AdPicEndDateTim;
			}
			else
			{
				parameters[6].Value = DBNull.Value;
			}
			// IsRunState and AdAttribute5 to AdAttribute8 are assigned as they stand, with no NULL
			// mapping, so a zero in the model is written as 0.
			parameters[7].Value = model.IsRunState;
			if (model.AdAttribute1 != null)
			{
				parameters[8].Value = model.AdAttribute1;
			}
			else
			{
				parameters[8].Value = DBNull.Value;
			}
			if (model.AdAttribute2 != null)
			{
				parameters[9].Value = model.AdAttribute2;
			}
			else
			{
				parameters[9].Value = DBNull.Value;
			}
			if (model.AdAttribute3 != null)
			{
				parameters[10].Value = model.AdAttribute3;
			}
			else
			{
				parameters[10].Value = DBNull.Value;
			}
			if (model.AdAttribute4 != null)
			{
				parameters[11].Value = model.AdAttribute4;
			}
			else
			{
				parameters[11].Value = DBNull.Value;
			}
			parameters[12].Value = model.AdAttribute5;
			parameters[13].Value = model.AdAttribute6;
			parameters[14].Value = model.AdAttribute7;
			parameters[15].Value = model.AdAttribute8;

			// ExecuteSql yields the affected row count, so the inserted Adid is returned when at
			// least one row was written, and null when none was.
			int rows=SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
			if (rows > 0)
			{
				return model.Adid;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Ad model)
		{
			// Every non-key column is overwritten from the model, so a null string or MinValue
			// date left in the model clears the stored value to NULL; Adid only selects the row.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [Ad] set ");
			strSql.Append("[AdName]=@AdName,");
			strSql.Append("[AdPicAddress]=@AdPicAddress,");
			strSql.Append("[AdLink]=@AdLink,");
			strSql.Append("[AdPicUrl]=@AdPicUrl,");
			strSql.Append("[AdPicStartDateTime]=@AdPicStartDateTime,");
			strSql.Append("[AdPicEndDateTim]=@AdPicEndDateTim,");
			strSql.Append("[IsRunState]=@IsRunState,");
			strSql.Append("[AdAttribute1]=@AdAttribute1,");
			strSql.Append("[AdAttribute2]=@AdAttribute2,");
			strSql.Append("[AdAttribute3]=@AdAttribute3,");
			strSql.Append("[AdAttribute4]=@AdAttribute4,");
			strSql.Append("[AdAttribute5]=@AdAttribute5,");
			strSql.Append("[AdAttribute6]=@AdAttribute6,");
			strSql.Append("[AdAttribute7]=@AdAttribute7,");
			strSql.Append("[AdAttribute8]=@AdAttribute8");
			strSql.Append(" where [Adid]=@Adid");
			SqlParameter[] parameters = {
					new SqlParameter("@Adid", SqlDbType.VarChar,50),
					new SqlParameter("@AdName", SqlDbType.VarChar,50),
					new SqlParameter("@AdPicAddress", SqlDbType.VarChar,200),
					new SqlParameter("@AdLink", SqlDbType.VarChar,200),
					new SqlParameter("@AdPicUrl", SqlDbType.VarChar,200),
					new SqlParameter("@AdPicStartDateTime", SqlDbType.DateTime),
					new SqlParameter("@AdPicEndDateTim", SqlDbType.DateTime),
					new SqlParameter("@IsRunState", SqlDbType.Int),
					new SqlParameter("@AdAttribute1", SqlDbType.VarChar,50),
					new SqlParameter("@AdAttribute2", SqlDbType.VarChar,50),
					new SqlParameter("@AdAttribute3", SqlDbType.VarChar,1000),
					new SqlParameter("@AdAttribute4", SqlDbType.VarChar,1000),
					new SqlParameter("@AdAttribute5", SqlDbType.Int),
					new SqlParameter("@AdAttribute6", SqlDbType.Int),
					new SqlParameter("@AdAttribute7", SqlDbType.Decimal),
					new SqlParameter("@AdAttribute8", SqlDbType.Decimal)};
			parameters[0].Value = model.Adid;
			if (model.AdName != null)
			{
				parameters[1].Value = model.AdName;
			}
			else
			{
				parameters[1].Value = DBNull.Value;
			}
			if (model.AdPicAddress != null)
			{
				parameters[2].Value = model.AdPicAddress;
			}
			else
			{
				parameters[2].Value = DBNull.Value;
			}
			if (model.AdLink != null)
			{
				parameters[3].Value = model.AdLink;
			}
			else
			{
				parameters[3].Value = DBNull.Value;
			}
			if (model.AdPicUrl != null)
			{
				parameters[4].Value = model.AdPicUrl;
			}
			else
			{
				parameters[4].Value = DBNull.Value;
			}
			if (model.AdPicStartDateTime != DateTime.MinValue)
			{
				parameters[5].Value = model.AdPicStartDateTime;
			}
			else
			{
				parameters[5].Value = DBNull.Value;
			}
			if (model.AdPicEndDateTim != DateTime.MinValue)
			{
				parameters[6].Value = model.AdPicEndDateTim;
			}
			else
			{
				parameters[6].Value = DBNull.Value;
			}
			parameters[7].Value = model.IsRunState;
			if (model.AdAttribute1 != null)
			{
				parameters[8].Value = model.AdAttribute1;
			}
			else
			{
				parameters[8].Value = DBNull.Value;
			}
			if (model.AdAttribute2 != null)
			{
				parameters[9].Value = model.AdAttribute2;
			}
			else
			{
				parameters[9].Value = DBNull.Value;
			}
			if (model.AdAttribute3 != null)
			{
				parameters[10].Value = model.AdAttribute3;
			}
			else
			{
				parameters[10].Value = DBNull.Value;
			}
			if (model.AdAttribute4 != null)
			{
				parameters[11].Value = model.AdAttribute4;
			}
			else
			{
				parameters[11].Value = DBNull.Value;
			}
			parameters[12].Value = model.AdAttribute5;
			parameters[13].Value = model.AdAttribute6;
			parameters[14].Value = model.AdAttribute7;
			parameters[15].Value = model.AdAttribute8;

			// False when no row has the given Adid, since the where clause then matches nothing
			// and zero rows are affected.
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
		public bool Delete(string Adid)
		{
			
			// Removes the row whose Adid matches; an unknown Adid affects zero rows and yields
			// false.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete [Ad] ");
			strSql.Append(" where [Adid]=@Adid");
			SqlParameter[] parameters = {
					new SqlParameter("@Adid", SqlDbType.VarChar,50)			};
			parameters[0].Value = Adid;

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
		public bool Exists(string Adid)
		{
			// Counts matching rows; how the count becomes a bool is decided by SqlHelper.Exists.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [Ad]");
			strSql.Append(" where [Adid]= @Adid");
			SqlParameter[] parameters = {
					new SqlParameter("@Adid", SqlDbType.VarChar,50)			};
			parameters[0].Value = Adid;

			return SqlHelper.Exists(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.Ad GetModel(string Adid)
		{
			
			// Selects all columns because GetModel(DataRow) reads all sixteen by name; only the
			// first row is used, and null is returned when none match.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from [Ad] ");
			strSql.Append(" where [Adid]=@Adid");
			SqlParameter[] parameters = {
					new SqlParameter("@Adid", SqlDbType.VarChar,50)			};
			parameters[0].Value = Adid;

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
		/// 获得数据列表
		/// </summary>
		public DataSet GetDataSet(string strSql)
		{
			// The caller's text is run as the whole statement, with no parameters.
			return SqlHelper.Query(SqlHelper.LocalSqlServer,strSql);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.Ad> GetList(string strSql)
		{
			// The statement's result must include every column GetModel(DataRow) reads; a DataRow
			// indexer with an absent column name throws.
			return GetList(GetDataSet(strSql));
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetDataSet(string strWhat,string strWhere,string strOrderby)
		{
			// Fragments are spliced in as text: strWhat "AdName", strWhere "IsRunState=1" and
			// strOrderby "AdName" give "select AdName from [Ad] where IsRunState=1 order by
			// AdName"; empty fragments drop their clause, and an empty strWhat becomes *.
			StringBuilder strSql=new StringBuilder();
			if(string.IsNullOrEmpty(strWhat)) strWhat = "*";
			strSql.Append("select "+strWhat+" from [Ad]");
			if(!string.IsNullOrEmpty(strWhere)) strSql.Append(" where "+strWhere); 
			if(!string.IsNullOrEmpty(strOrderby)) strSql.Append(" order by "+strOrderby);
			return SqlHelper.Query(SqlHelper.LocalSqlServer,strSql.ToString());
		}
		/// <summary>
		/// 获得分页数据列表
		/// </summary>
		public IList<Model.Ad> GetList(string strWhat,string strWhere,string strOrderby)
		{
			// Mapping to Model.Ad reads all sixteen columns, so a strWhat that narrows the column
			// list makes the conversion throw.
			return GetList(GetDataSet(strWhat,strWhere,strOrderby));
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		/// <param name="pageSize">每页记录数</param>
		/// <param name="pageIndex">当前页索引，索引值从0开始</param>
		/// <param name="fldSort">排序的字段名称</param>
		/// <param name="sort">false 降序，true 升序</param>
		/// <param name="strCondition">过滤条件，以"Where..."形式</param>
		/// <param name="pageCount">输出参数：总页数</param>
		/// <param name="count">输出参数：总记录数</param>
		/// <returns></returns>
		public IList<Model.Ad> GetList(int pageSize,int pageIndex, string fldSort,bool sort,string strCondition,out int pageCount,out int count)
		{
			string _qurStr;
			// Pages [Ad] with Adid passed as the key column; pageCount and count come straight
			// from PageList, and the query text returned in _qurStr is discarded.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer,"[Ad]",null,pageSize,pageIndex,fldSort,sort,strCondition, "Adid",false,out pageCount, out count, out _qurStr);
			return GetList(ds);
		}

		#endregion  BasicMethod

		#region 辅助方法
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		private Model.Ad GetModel(DataRow r)
		{
		    // Each column is fetched by name and converted through the SqlHelper Get* helpers,
		    // which decide what a DBNull becomes.
		    Model.Ad model = new Model.Ad();
			model.Adid= SqlHelper.GetString(r["Adid"]);
			model.AdName= SqlHelper.GetString(r["AdName"]);
			model.AdPicAddress= SqlHelper.GetString(r["AdPicAddress"]);
			model.AdLink= SqlHelper.GetString(r["AdLink"]);
			model.AdPicUrl= SqlHelper.GetString(r["AdPicUrl"]);
			model.AdPicStartDateTime= SqlHelper.GetDateTime(r["AdPicStartDateTime"]);
			model.AdPicEndDateTim= SqlHelper.GetDateTime(r["AdPicEndDateTim"]);
			model.IsRunState= SqlHelper.GetInt(r["IsRunState"]);
			model.AdAttribute1= SqlHelper.GetString(r["AdAttribute1"]);
			model.AdAttribute2= SqlHelper.GetString(r["AdAttribute2"]);
			model.AdAttribute3= SqlHelper.GetString(r["AdAttribute3"]);
			model.AdAttribute4= SqlHelper.GetString(r["AdAttribute4"]);
			model.AdAttribute5= SqlHelper.GetInt(r["AdAttribute5"]);
			model.AdAttribute6= SqlHelper.GetInt(r["AdAttribute6"]);
			model.AdAttribute7= SqlHelper.GetDecimal(r["AdAttribute7"]);
			model.AdAttribute8= SqlHelper.GetDecimal(r["AdAttribute8"]);
			return model;
		}

		/// <summary>
		/// 得到一个对象列表
		/// </summary>
		private IList<Model.Ad> GetList(DataSet ds)
		{
			// One model per row of the first table, in row order; an empty table gives an empty
			// list rather than null.
			List<Model.Ad> lst = new List<Model.Ad>();
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				lst.Add(GetModel(r));
			}
			return lst;
		}
		#endregion  辅助方法

	}
}
