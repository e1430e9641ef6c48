/*
 * Reads and writes RecommendLevelSet rows with SQL text built here and run through SqlHelper on
 * LocalSqlServer. Add and Update send the same twelve parameters in the same order, matched to the
 * row by RecommendId, while Delete, Exists and GetModel use RecommendId alone. The query methods
 * pass caller-supplied SQL pieces into SqlHelper.Query. Every list-returning path ends in the
 * private GetList(DataSet), which maps each row of the first table through GetModel(DataRow). The
 * paged overload uses SqlHelper.PageList with RecommendId as the key column.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using IDAL;
using DBUtility;
using System.Collections.Generic;

namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:RecommendLevelSet
	/// </summary>
	public class RecommendLevelSet:IRecommendLevelSet
	{   
		public RecommendLevelSet()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.RecommendLevelSet model)
		{
			// The column list and value list must stay in the same order, each column paired with
			// the parameter of the same name. Adding a column means changing both strings, the
			// parameter array, the assignments and GetModel.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [RecommendLevelSet](");
			strSql.Append("[RecommendId],[RecommendManLevel],[RecommendInergalSeparate],[RecommendCostSeparate],[Attribute1],[Attribute2],[Attribute3],[Attribute4],[Attribute5],[Attribute6],[Attribute7],[Attribute8])");
			strSql.Append(" values (");
			strSql.Append("@RecommendId,@RecommendManLevel,@RecommendInergalSeparate,@RecommendCostSeparate,@Attribute1,@Attribute2,@Attribute3,@Attribute4,@Attribute5,@Attribute6,@Attribute7,@Attribute8)");
			// Values bind to the SQL by name but are assigned below by index 0 to 11. Reordering
			// this array without changing the assignments would put values under the wrong names.
			SqlParameter[] parameters = {
					new SqlParameter("@RecommendId", SqlDbType.VarChar,50),
					new SqlParameter("@RecommendManLevel", SqlDbType.Int),
					new SqlParameter("@RecommendInergalSeparate", SqlDbType.Decimal),
					new SqlParameter("@RecommendCostSeparate", SqlDbType.Decimal),
					new SqlParameter("@Attribute1", SqlDbType.VarChar,50),
					new SqlParameter("@Attribute2", SqlDbType.VarChar,50),
					new SqlParameter("@Attribute3", SqlDbType.VarChar,100),
					new SqlParameter("@Attribute4", SqlDbType.VarChar,100),
					new SqlParameter("@Attribute5", SqlDbType.Int),
					new SqlParameter("@Attribute6", SqlDbType.Int),
					new SqlParameter("@Attribute7", SqlDbType.Decimal),
					new SqlParameter("@Attribute8", SqlDbType.Decimal)};
			// Null strings become DBNull.Value so the column is stored as NULL; the numeric fields
			// are assigned without that check.
			if (model.RecommendId != null)
				parameters[0].Value = model.RecommendId;
			else
				parameters[0].Value = DBNull.Value;
			parameters[1].Value = model.RecommendManLevel;
			parameters[2].Value = model.RecommendInergalSeparate;
			parameters[3].Value = model.RecommendCostSeparate;
			if (model.Attribute1 != null)
				parameters[4].Value = model.Attribute1;
			else
				parameters[4].Value = DBNull.Value;
			if (model.Attribute2 != null)
				parameters[5].Value = model.Attribute2;
			else
				parameters[5].Value = DBNull.Value;
			if (model.Attribute3 != null)
				parameters[6].Value = model.Attribute3;
			else
				parameters[6].Value = DBNull.Value;
			if (model.Attribute4 != null)
				parameters[7].Value = model.Attribute4;
			else
				parameters[7].Value = DBNull.Value;
			parameters[8].Value = model.Attribute5;
			parameters[9].Value = model.Attribute6;
			parameters[10].Value = model.Attribute7;
			parameters[11].Value = model.Attribute8;


			// The count from ExecuteSql decides the result: above 0 returns the model's
			// RecommendId as the new key, otherwise null.
			int rows=SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
			if (rows > 0)
			{
				return model.RecommendId;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.RecommendLevelSet model)
		{
			StringBuilder strSql=new StringBuilder();
			// RecommendId appears only in the where clause, so Update rewrites every other column
			// but never the key itself.
			strSql.Append("update [RecommendLevelSet] set ");
			strSql.Append("[RecommendManLevel]=@RecommendManLevel,");
			strSql.Append("[RecommendInergalSeparate]=@RecommendInergalSeparate,");
			strSql.Append("[RecommendCostSeparate]=@RecommendCostSeparate,");
			strSql.Append("[Attribute1]=@Attribute1,");
			strSql.Append("[Attribute2]=@Attribute2,");
			strSql.Append("[Attribute3]=@Attribute3,");
			strSql.Append("[Attribute4]=@Attribute4,");
			strSql.Append("[Attribute5]=@Attribute5,");
			strSql.Append("[Attribute6]=@Attribute6,");
			strSql.Append("[Attribute7]=@Attribute7,");
			strSql.Append("[Attribute8]=@Attribute8");
			strSql.Append(" where [RecommendId]=@RecommendId");
			SqlParameter[] parameters = {
					new SqlParameter("@RecommendId", SqlDbType.VarChar,50),
					new SqlParameter("@RecommendManLevel", SqlDbType.Int),
					new SqlParameter("@RecommendInergalSeparate", SqlDbType.Decimal),
					new SqlParameter("@RecommendCostSeparate", SqlDbType.Decimal),
					new SqlParameter("@Attribute1", SqlDbType.VarChar,50),
					new SqlParameter("@Attribute2", SqlDbType.VarChar,50),
					new SqlParameter("@Attribute3", SqlDbType.VarChar,100),
					new SqlParameter("@Attribute4", SqlDbType.VarChar,100),
					new SqlParameter("@Attribute5", SqlDbType.Int),
					new SqlParameter("@Attribute6", SqlDbType.Int),
					new SqlParameter("@Attribute7", SqlDbType.Decimal),
					new SqlParameter("@Attribute8", SqlDbType.Decimal)};
			// A null RecommendId becomes DBNull.Value. Under SQL Server's default null comparison,
			// [RecommendId]=NULL matches no row, so that update returns false.
			if (model.RecommendId != null)
				parameters[0].Value = model.RecommendId;
			else
				parameters[0].Value = DBNull.Value;
			parameters[1].Value = model.RecommendManLevel;
			parameters[2].Value = model.RecommendInergalSeparate;
			parameters[3].Value = model.RecommendCostSeparate;
			if (model.Attribute1 != null)
				parameters[4].Value = model.Attribute1;
			else
				parameters[4].Value = DBNull.Value;
			if (model.Attribute2 != null)
				parameters[5].Value = model.Attribute2;
			else
				parameters[5].Value = DBNull.Value;
			if (model.Attribute3 != null)
				parameters[6].Value = model.Attribute3;
			else
				parameters[6].Value = DBNull.Value;
			if (model.Attribute4 != null)
				parameters[7].Value = model.Attribute4;
			else
				parameters[7].Value = DBNull.Value;
			parameters[8].Value = model.Attribute5;
			parameters[9].Value = model.Attribute6;
			parameters[10].Value = model.Attribute7;
			parameters[11].Value = model.Attribute8;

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
		public bool Delete(string RecommendId)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Removes every row whose RecommendId matches, and returns true when at least one row
			// was removed.
			strSql.Append("delete [RecommendLevelSet] ");
			strSql.Append(" where [RecommendId]=@RecommendId");
			SqlParameter[] parameters = {
					new SqlParameter("@RecommendId", SqlDbType.VarChar,50)			};
			parameters[0].Value = RecommendId;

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
		///  是否存在该记录
		/// </summary>
		public bool Exists(string RecommendId)
		{
			StringBuilder strSql=new StringBuilder();
			// Counts the matching rows; SqlHelper.Exists turns that scalar into the bool.
			strSql.Append("select count(1) from [RecommendLevelSet]");
			strSql.Append(" where [RecommendId]= @RecommendId");
			SqlParameter[] parameters = {
					new SqlParameter("@RecommendId", SqlDbType.VarChar,50)			};
			parameters[0].Value = RecommendId;

			return SqlHelper.Exists(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.RecommendLevelSet GetModel(string RecommendId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from [RecommendLevelSet] ");
			strSql.Append(" where [RecommendId]=@RecommendId");
			SqlParameter[] parameters = {
					new SqlParameter("@RecommendId", SqlDbType.VarChar,50)			};
			parameters[0].Value = RecommendId;

			// "select *" returns every column, which GetModel(DataRow) then reads by name. Only
			// the first row is used, and no match gives null.
			DataSet ds=SqlHelper.Query(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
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
		/// 获得数据集
		/// </summary>
		public DataSet GetDataSet(string strSql)
		{
			// Runs the given SQL text as it is, with no parameters, so the caller supplies the
			// whole statement.
			return DBUtility.SqlHelper.Query(DBUtility.SqlHelper.LocalSqlServer, strSql);
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.RecommendLevelSet> GetList(string strSql)
        {
            // The statement must return every column that GetModel(DataRow) reads, or the mapping
            // throws ArgumentException.
            return GetList(GetDataSet(strSql));
        }

		/// <summary>
		/// 获得数据集
		/// </summary>
		public DataSet GetDataSet(string strWhat, string strWhere, string strOrderby)
		{
			StringBuilder strSql = new StringBuilder();
			// A null or empty column list falls back to all columns.
			if (String.IsNullOrEmpty(strWhat))
				strWhat = "*";
			// Builds the query by joining text. For example, strWhat "", strWhere
			// "RecommendManLevel=2" and strOrderby "RecommendId" give "select * from
			// [RecommendLevelSet] where RecommendManLevel=2 order by RecommendId", with each piece
			// inserted as written.
			strSql = new StringBuilder("select " + strWhat + " from [RecommendLevelSet]");
			if (!string.IsNullOrEmpty(strWhere))
				strSql.Append(" where " + strWhere);
			if (!string.IsNullOrEmpty(strOrderby))
				strSql.Append(" order by " + strOrderby);
			return DBUtility.SqlHelper.Query(DBUtility.SqlHelper.LocalSqlServer, strSql.ToString());
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public IList<Model.RecommendLevelSet> GetList(string strWhat, string strWhere, string strOrderby)
		{
			// If strWhat names only some columns, GetModel(DataRow) throws on the first missing
			// one, so this list form needs all twelve mapped columns selected.
			return GetList(GetDataSet(strWhat,strWhere,strOrderby));
		}

        /// <summary>
        /// 分页获得数据列表
        /// </summary>
        public IList<Model.RecommendLevelSet> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string reCount;
            // Paging goes through SqlHelper.PageList on [RecommendLevelSet] with RecommendId as
            // the key column. The page and row totals come back through the outs, and reCount is
            // dropped.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[RecommendLevelSet]", null, pageSize, pageIndex, fldSort, sort, strCondition, "RecommendId", false, out pageCount, out count, out reCount);
            return GetList(ds);
        }

		#endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// Each column is converted by the SqlHelper helper for its type: strings for the ID and
        /// Attribute1–4, ints for the level and Attribute5–6, and decimals for the two separate
        /// fields and Attribute7–8.
        /// </summary>
        private Model.RecommendLevelSet GetModel(DataRow r)
        {
            Model.RecommendLevelSet model = new Model.RecommendLevelSet();
            model.RecommendId = SqlHelper.GetString(r["RecommendId"]);
            model.RecommendManLevel = SqlHelper.GetInt(r["RecommendManLevel"]);
            model.RecommendInergalSeparate = SqlHelper.GetDecimal(r["RecommendInergalSeparate"]);
            model.RecommendCostSeparate = SqlHelper.GetDecimal(r["RecommendCostSeparate"]);
            model.Attribute1 = SqlHelper.GetString(r["Attribute1"]);
            model.Attribute2 = SqlHelper.GetString(r["Attribute2"]);
            model.Attribute3 = SqlHelper.GetString(r["Attribute3"]);
            model.Attribute4 = SqlHelper.GetString(r["Attribute4"]);
            model.Attribute5 = SqlHelper.GetInt(r["Attribute5"]);
            model.Attribute6 = SqlHelper.GetInt(r["Attribute6"]);
            model.Attribute7 = SqlHelper.GetDecimal(r["Attribute7"]);
            model.Attribute8 = SqlHelper.GetDecimal(r["Attribute8"]);
            return model;
        }

        /// <summary>
        /// Builds one model per row of the first table, in result order; an empty table gives an
        /// empty list, never null.
        /// </summary>
        private IList<Model.RecommendLevelSet> GetList(DataSet ds)
        {
            List<Model.RecommendLevelSet> list = new List<Model.RecommendLevelSet>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                list.Add(GetModel(dr));
            }
            return list;
        }
		#endregion  ExtensionMethod
	}
}
