/*
 * Maps rows of the InergalExtend table to Model.InergalExtend objects and back, running every
 * command through SqlHelper against the LocalSqlServer connection. Add and Update copy model
 * properties into a fixed array of typed SqlParameters by position. Delete, Exists and
 * GetModel(string) each address one row by InergalCarId. The list readers build or accept a query,
 * get a DataSet, and turn each row of its first table into a model through the private
 * GetModel(DataRow). The class keeps no fields, so its methods can be called in any order and each
 * one builds its own command text and parameters.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Data.SqlClient;
using IDAL;
using DBUtility;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:InergalExtend
	/// </summary>
	public class InergalExtend:IInergalExtend
	{
		public InergalExtend()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string  Add(Model.InergalExtend model)
		{
			// The eleven columns, the eleven placeholders and parameters[0] to parameters[10]
			// below must stay in the same order and count, or values land in the wrong columns.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [InergalExtend](");
			strSql.Append("[InergalCarId],[IntergalRange1],[IntergalRange2],[InergalExtendAttribute1],[InergalExtendAttribute2],[InergalExtendAttribute3],[InergalExtendAttribute4],[InergalExtendAttribute5],[InergalExtendAttribute6],[InergalExtendAttribute7],[InergalExtendAttribute8])");
			strSql.Append(" values (");
			strSql.Append("@InergalCarId,@IntergalRange1,@IntergalRange2,@InergalExtendAttribute1,@InergalExtendAttribute2,@InergalExtendAttribute3,@InergalExtendAttribute4,@InergalExtendAttribute5,@InergalExtendAttribute6,@InergalExtendAttribute7,@InergalExtendAttribute8)");
			// The assignments below address this array by index, so adding or reordering an entry
			// means renumbering every later assignment.
			SqlParameter[] parameters = {
					new SqlParameter("@InergalCarId", SqlDbType.VarChar,24),
					new SqlParameter("@IntergalRange1", SqlDbType.Decimal),
					new SqlParameter("@IntergalRange2", SqlDbType.Decimal),
					new SqlParameter("@InergalExtendAttribute1", SqlDbType.VarChar,50),
					new SqlParameter("@InergalExtendAttribute2", SqlDbType.VarChar,50),
					new SqlParameter("@InergalExtendAttribute3", SqlDbType.VarChar,100),
					new SqlParameter("@InergalExtendAttribute4", SqlDbType.VarChar,100),
					new SqlParameter("@InergalExtendAttribute5", SqlDbType.Int),
					new SqlParameter("@InergalExtendAttribute6", SqlDbType.Int),
					new SqlParameter("@InergalExtendAttribute7", SqlDbType.Decimal),
					new SqlParameter("@InergalExtendAttribute8", SqlDbType.Decimal)};
			// The key and the two range values are assigned with no null check; only the four
			// string attributes are switched to DBNull when null.
			parameters[0].Value = model.InergalCarId;
			parameters[1].Value = model.IntergalRange1;
			parameters[2].Value = model.IntergalRange2;
			// A null string becomes DBNull.Value because ADO.NET treats a parameter whose Value is
			// null as not supplied rather than as SQL NULL.
			if (model.InergalExtendAttribute1 != null)
			{
				parameters[3].Value = model.InergalExtendAttribute1;
			}
			else
			{
				parameters[3].Value = DBNull.Value;
			}
			if (model.InergalExtendAttribute2 != null)
			{
				parameters[4].Value = model.InergalExtendAttribute2;
			}
			else
			{
				parameters[4].Value = DBNull.Value;
			}
			if (model.InergalExtendAttribute3 != null)
			{
				parameters[5].Value = model.InergalExtendAttribute3;
			}
			else
			{
				parameters[5].Value = DBNull.Value;
			}
			if (model.InergalExtendAttribute4 != null)
			{
				parameters[6].Value = model.InergalExtendAttribute4;
			}
			else
			{
				parameters[6].Value = DBNull.Value;
			}
			// Attributes 5 to 8 are passed through unchanged, with no DBNull mapping.
			parameters[7].Value = model.InergalExtendAttribute5;
			parameters[8].Value = model.InergalExtendAttribute6;
			parameters[9].Value = model.InergalExtendAttribute7;
			parameters[10].Value = model.InergalExtendAttribute8;

			// Success returns the caller's own key and failure returns null, so callers test the
			// result for null rather than reading a row count.
			if (SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer,strSql.ToString(),parameters) > 0)
				return model.InergalCarId;
			else
				return null;
		}


		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.InergalExtend model)
		{
			// Every non-key column is overwritten, so a model loaded with GetModel, changed and
			// passed back keeps its other values, while a freshly built model resets them to its
			// defaults.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [InergalExtend] set ");
			strSql.Append("[IntergalRange1]=@IntergalRange1,");
			strSql.Append("[IntergalRange2]=@IntergalRange2,");
			strSql.Append("[InergalExtendAttribute1]=@InergalExtendAttribute1,");
			strSql.Append("[InergalExtendAttribute2]=@InergalExtendAttribute2,");
			strSql.Append("[InergalExtendAttribute3]=@InergalExtendAttribute3,");
			strSql.Append("[InergalExtendAttribute4]=@InergalExtendAttribute4,");
			strSql.Append("[InergalExtendAttribute5]=@InergalExtendAttribute5,");
			strSql.Append("[InergalExtendAttribute6]=@InergalExtendAttribute6,");
			strSql.Append("[InergalExtendAttribute7]=@InergalExtendAttribute7,");
			strSql.Append("[InergalExtendAttribute8]=@InergalExtendAttribute8");
			// InergalCarId is only matched in the WHERE clause, so Update never changes the key;
			// an unknown key touches no row and returns false.
			strSql.Append(" where [InergalCarId]=@InergalCarId");
			// Same layout and index order as in Add; names bind the values to the SET clause, so
			// the order here matters only for the index assignments that follow.
			SqlParameter[] parameters = {
					new SqlParameter("@InergalCarId", SqlDbType.VarChar,24),
					new SqlParameter("@IntergalRange1", SqlDbType.Decimal),
					new SqlParameter("@IntergalRange2", SqlDbType.Decimal),
					new SqlParameter("@InergalExtendAttribute1", SqlDbType.VarChar,50),
					new SqlParameter("@InergalExtendAttribute2", SqlDbType.VarChar,50),
					new SqlParameter("@InergalExtendAttribute3", SqlDbType.VarChar,100),
					new SqlParameter("@InergalExtendAttribute4", SqlDbType.VarChar,100),
					new SqlParameter("@InergalExtendAttribute5", SqlDbType.Int),
					new SqlParameter("@InergalExtendAttribute6", SqlDbType.Int),
					new SqlParameter("@InergalExtendAttribute7", SqlDbType.Decimal),
					new SqlParameter("@InergalExtendAttribute8", SqlDbType.Decimal)};
			parameters[0].Value = model.InergalCarId;
			parameters[1].Value = model.IntergalRange1;
			parameters[2].Value = model.IntergalRange2;
			if (model.InergalExtendAttribute1 != null)
			{
				parameters[3].Value = model.InergalExtendAttribute1;
			}
			else
			{
				parameters[3].Value = DBNull.Value;
			}
			if (model.InergalExtendAttribute2 != null)
			{
				parameters[4].Value = model.InergalExtendAttribute2;
			}
			else
			{
				parameters[4].Value = DBNull.Value;
			}
			if (model.InergalExtendAttribute3 != null)
			{
				parameters[5].Value = model.InergalExtendAttribute3;
			}
			else
			{
				parameters[5].Value = DBNull.Value;
			}
			if (model.InergalExtendAttribute4 != null)
			{
				parameters[6].Value = model.InergalExtendAttribute4;
			}
			else
			{
				parameters[6].Value = DBNull.Value;
			}
			parameters[7].Value = model.InergalExtendAttribute5;
			parameters[8].Value = model.InergalExtendAttribute6;
			parameters[9].Value = model.InergalExtendAttribute7;
			parameters[10].Value = model.InergalExtendAttribute8;

			// Any count above zero from ExecuteSql counts as success.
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
		public bool Delete(string InergalCarId)
		{
			StringBuilder strSql=new StringBuilder();
			// Deleting a key that does not exist gives a count of zero and so returns false rather
			// than raising an error.
			strSql.Append("delete [InergalExtend] ");
			strSql.Append(" where [InergalCarId]=@InergalCarId");
			SqlParameter[] parameters = {
					new SqlParameter("@InergalCarId", SqlDbType.VarChar,24)			};
			parameters[0].Value = InergalCarId;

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
		public bool Exists(string InergalCarId)
		{
			// Builds a count(1) query for one key and leaves turning its result into a boolean to
			// SqlHelper.Exists.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [InergalExtend]");
			strSql.Append(" where [InergalCarId]= @InergalCarId");
			SqlParameter[] parameters = {
					new SqlParameter("@InergalCarId", SqlDbType.VarChar,24)			};
			parameters[0].Value = InergalCarId;

			return SqlHelper.Exists(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.InergalExtend GetModel(string InergalCarId)
		{
			
			StringBuilder strSql=new StringBuilder();
			// GetModel(DataRow) reads the result by column name, so extra columns are ignored, but
			// renaming or dropping any of the eleven mapped columns makes the row indexer throw.
			strSql.Append("select * from [InergalExtend] ");
			strSql.Append(" where [InergalCarId]=@InergalCarId");
			SqlParameter[] parameters = {
					new SqlParameter("@InergalCarId", SqlDbType.VarChar,24)			};
			parameters[0].Value = InergalCarId;

			DataSet ds=SqlHelper.Query(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
			// Only the first row is used, and an unknown key returns null, so callers must check
			// the result before using it.
			if(ds.Tables[0].Rows.Count>0)
			{
				DataRow DR = ds.Tables[0].Rows[0];
				return GetModel(DR);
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
			// The text runs as given with no parameters; when GetList passes it on, it must return
			// every column that GetModel(DataRow) reads.
			return SqlHelper.Query(SqlHelper.LocalSqlServer,strSql);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.InergalExtend> GetList(string strSql)
		{
			return GetList(GetDataSet(strSql));
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetDataSet(string strWhat,string strWhere,string strOrderby)
		{
			// A null or empty column list becomes *, and an empty filter or ordering drops its
			// clause; for example (null, "IntergalRange1 > 10", null) gives select * from
			// [InergalExtend] where IntergalRange1 > 10.
			if(string.IsNullOrEmpty(strWhat)) strWhat="*";
			StringBuilder strSql=new StringBuilder("select "+strWhat+" from [InergalExtend]");
			if(!string.IsNullOrEmpty(strWhere))
				strSql.Append(" where "+strWhere);
			if(!string.IsNullOrEmpty(strOrderby))
				strSql.Append(" order by "+strOrderby);
			return SqlHelper.Query(SqlHelper.LocalSqlServer,strSql.ToString());
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.InergalExtend> GetList(string strWhat,string strWhere,string strOrderby)
		{
			// GetModel(DataRow) needs all eleven mapped columns, so a strWhat that names only some
			// of them fails when the rows are converted.
			return GetList(GetDataSet(strWhat,strWhere,strOrderby));
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IList<Model.InergalExtend> GetList(int pageSize,int pageIndex,string fldSort,bool sort,string strCondition,out int pageCount,out int count)
		{
			string strSql="";
			// Paging is handed to SqlHelper.PageList with the table name, InergalCarId as key
			// column and the caller's sort field, direction and condition; the page count and
			// total count come back through its out parameters.
			DataSet ds=SqlHelper.PageList(SqlHelper.LocalSqlServer,"[InergalExtend]", null, pageSize, pageIndex, fldSort, sort, strCondition, "InergalCarId",false,out pageCount,out count,out strSql);
			return GetList(ds);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		private Model.InergalExtend GetModel(DataRow r)
		{
			Model.InergalExtend model=new Model.InergalExtend();
			// Each column goes through the SqlHelper getter matching the model property type, so
			// how those getters treat DBNull decides what a NULL column becomes in the model.
			model.InergalCarId=SqlHelper.GetString(r["InergalCarId"]);
			model.IntergalRange1=SqlHelper.GetDecimal(r["IntergalRange1"]);
			model.IntergalRange2=SqlHelper.GetDecimal(r["IntergalRange2"]);
			model.InergalExtendAttribute1=SqlHelper.GetString(r["InergalExtendAttribute1"]);
			model.InergalExtendAttribute2=SqlHelper.GetString(r["InergalExtendAttribute2"]);
			model.InergalExtendAttribute3=SqlHelper.GetString(r["InergalExtendAttribute3"]);
			model.InergalExtendAttribute4=SqlHelper.GetString(r["InergalExtendAttribute4"]);
			model.InergalExtendAttribute5=SqlHelper.GetInt(r["InergalExtendAttribute5"]);
			model.InergalExtendAttribute6=SqlHelper.GetInt(r["InergalExtendAttribute6"]);
			model.InergalExtendAttribute7=SqlHelper.GetDecimal(r["InergalExtendAttribute7"]);
			model.InergalExtendAttribute8=SqlHelper.GetDecimal(r["InergalExtendAttribute8"]);
			return model;
		}


		/// <summary>
		/// Converts the first table only, keeping row order; an empty result gives an empty list,
		/// not null.
		/// </summary>
		private IList<Model.InergalExtend> GetList(DataSet ds)
		{
			List<Model.InergalExtend> list=new List<Model.InergalExtend>();
			foreach(DataRow r in ds.Tables[0].Rows)
			{
				list.Add(GetModel(r));
			}
			return list;
		}
		#endregion  BasicMethod

	}
}
