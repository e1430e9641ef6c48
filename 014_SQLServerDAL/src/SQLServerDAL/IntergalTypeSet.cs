/*
 * Maps rows of the IntergalTypeSet table to Model.IntergalTypeSet objects and back, running every
 * command through SqlHelper against the LocalSqlServer connection. Add and Update fill a
 * fourteen-entry SqlParameter array by index, turning null strings and an IntergalSetEffact equal
 * to DateTime.MinValue into DBNull. Delete, Exists and GetModel(string) each address one row by
 * InergalTypeId. The read methods return a DataSet or pass it to the private GetList(DataSet),
 * which builds one model per row of the first table with GetModel(DataRow). No fields are kept, so
 * each call stands on its own.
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
	/// 数据访问类:IntergalTypeSet
	/// </summary>
	public class IntergalTypeSet:IIntergalTypeSet
	{
		public IntergalTypeSet()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string  Add(Model.IntergalTypeSet model)
		{
			// The fourteen columns, the fourteen placeholders and parameters[0] to parameters[13]
			// must stay aligned by position; IntergalSetEffact and InergalTypeUnit come last,
			// after the eight extension attributes.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [IntergalTypeSet](");
			strSql.Append("[InergalTypeId],[InergalTypeName],[InergalRadio],[InergalTypeEndDateTime],[IntergalSetExtendAttribute1],[IntergalSetExtendAttribute2],[IntergalSetExtendAttribute3],[IntergalSetExtendAttribute4],[IntergalSetExtendAttribute5],[IntergalSetExtendAttribute6],[IntergalSetExtendAttribute7],[IntergalSetExtendAttribute8],[IntergalSetEffact],[InergalTypeUnit])");
			strSql.Append(" values (");
			strSql.Append("@InergalTypeId,@InergalTypeName,@InergalRadio,@InergalTypeEndDateTime,@IntergalSetExtendAttribute1,@IntergalSetExtendAttribute2,@IntergalSetExtendAttribute3,@IntergalSetExtendAttribute4,@IntergalSetExtendAttribute5,@IntergalSetExtendAttribute6,@IntergalSetExtendAttribute7,@IntergalSetExtendAttribute8,@IntergalSetEffact,@InergalTypeUnit)");
			// The parameter types here, the same list in Update and the getters in
			// GetModel(DataRow) all describe the same columns, so a column type change has to be
			// made in all three places.
			SqlParameter[] parameters = {
					new SqlParameter("@InergalTypeId", SqlDbType.VarChar,24),
					new SqlParameter("@InergalTypeName", SqlDbType.VarChar,50),
					new SqlParameter("@InergalRadio", SqlDbType.Decimal),
					new SqlParameter("@InergalTypeEndDateTime", SqlDbType.Decimal),
					new SqlParameter("@IntergalSetExtendAttribute1", SqlDbType.VarChar,50),
					new SqlParameter("@IntergalSetExtendAttribute2", SqlDbType.VarChar,50),
					new SqlParameter("@IntergalSetExtendAttribute3", SqlDbType.VarChar,100),
					new SqlParameter("@IntergalSetExtendAttribute4", SqlDbType.VarChar,100),
					new SqlParameter("@IntergalSetExtendAttribute5", SqlDbType.Int),
					new SqlParameter("@IntergalSetExtendAttribute6", SqlDbType.Int),
					new SqlParameter("@IntergalSetExtendAttribute7", SqlDbType.Decimal),
					new SqlParameter("@IntergalSetExtendAttribute8", SqlDbType.Decimal),
					new SqlParameter("@IntergalSetEffact", SqlDbType.DateTime),
					new SqlParameter("@InergalTypeUnit", SqlDbType.VarChar,50)};
			// The key is assigned with no null check; the name, the four string attributes and the
			// unit are each switched to DBNull when null.
			parameters[0].Value = model.InergalTypeId;
			// A null string is sent as DBNull.Value, since ADO.NET treats a null parameter Value
			// as not supplied rather than as SQL NULL.
			if (model.InergalTypeName != null)
			{
				parameters[1].Value = model.InergalTypeName;
			}
			else
			{
				parameters[1].Value = DBNull.Value;
			}
			// These two values and attributes 5 to 8 are passed through unchanged, with no DBNull
			// mapping.
			parameters[2].Value = model.InergalRadio;
			parameters[3].Value = model.InergalTypeEndDateTime;
			if (model.IntergalSetExtendAttribute1 != null)
			{
				parameters[4].Value = model.IntergalSetExtendAttribute1;
			}
			else
			{
				parameters[4].Value = DBNull.Value;
			}
			if (model.IntergalSetExtendAttribute2 != null)
			{
				parameters[5].Value = model.IntergalSetExtendAttribute2;
			}
			else
			{
				parameters[5].Value = DBNull.Value;
			}
			if (model.IntergalSetExtendAttribute3 != null)
			{
				parameters[6].Value = model.IntergalSetExtendAttribute3;
			}
			else
			{
				parameters[6].Value = DBNull.Value;
			}
			if (model.IntergalSetExtendAttribute4 != null)
			{
				parameters[7].Value = model.IntergalSetExtendAttribute4;
			}
			else
			{
				parameters[7].Value = DBNull.Value;
			}
			parameters[8].Value = model.IntergalSetExtendAttribute5;
			parameters[9].Value = model.IntergalSetExtendAttribute6;
			parameters[10].Value = model.IntergalSetExtendAttribute7;
			parameters[11].Value = model.IntergalSetExtendAttribute8;
			// DateTime.MinValue, the default of an unassigned DateTime, is stored as NULL; it
			// could not be sent as is, because SqlDbType.DateTime only covers dates from 1753
			// onward.
			if (model.IntergalSetEffact != DateTime.MinValue)
			{
				parameters[12].Value = model.IntergalSetEffact;
			}
			else
			{
				parameters[12].Value = DBNull.Value;
			}
			if (model.InergalTypeUnit != null)
			{
				parameters[13].Value = model.InergalTypeUnit;
			}
			else
			{
				parameters[13].Value = DBNull.Value;
			}

			// Success returns the caller's own key and failure returns null, so callers test the
			// result for null.
			if (SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer,strSql.ToString(),parameters) > 0)
				return model.InergalTypeId;
			else
				return null;
		}


		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.IntergalTypeSet model)
		{
			// All thirteen non-key columns are overwritten, so pass a model loaded with GetModel
			// and then changed, or unset properties replace the stored values.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [IntergalTypeSet] set ");
			strSql.Append("[InergalTypeName]=@InergalTypeName,");
			strSql.Append("[InergalRadio]=@InergalRadio,");
			strSql.Append("[InergalTypeEndDateTime]=@InergalTypeEndDateTime,");
			strSql.Append("[IntergalSetExtendAttribute1]=@IntergalSetExtendAttribute1,");
			strSql.Append("[IntergalSetExtendAttribute2]=@IntergalSetExtendAttribute2,");
			strSql.Append("[IntergalSetExtendAttribute3]=@IntergalSetExtendAttribute3,");
			strSql.Append("[IntergalSetExtendAttribute4]=@IntergalSetExtendAttribute4,");
			strSql.Append("[IntergalSetExtendAttribute5]=@IntergalSetExtendAttribute5,");
			strSql.Append("[IntergalSetExtendAttribute6]=@IntergalSetExtendAttribute6,");
			strSql.Append("[IntergalSetExtendAttribute7]=@IntergalSetExtendAttribute7,");
			strSql.Append("[IntergalSetExtendAttribute8]=@IntergalSetExtendAttribute8,");
			strSql.Append("[IntergalSetEffact]=@IntergalSetEffact,");
			strSql.Append("[InergalTypeUnit]=@InergalTypeUnit");
			// InergalTypeId is only matched in the WHERE clause, so it is never changed; an
			// unknown key updates nothing and returns false.
			strSql.Append(" where [InergalTypeId]=@InergalTypeId");
			// Same layout and index order as in Add; the index assignments below depend on it.
			SqlParameter[] parameters = {
					new SqlParameter("@InergalTypeId", SqlDbType.VarChar,24),
					new SqlParameter("@InergalTypeName", SqlDbType.VarChar,50),
					new SqlParameter("@InergalRadio", SqlDbType.Decimal),
					new SqlParameter("@InergalTypeEndDateTime", SqlDbType.Decimal),
					new SqlParameter("@IntergalSetExtendAttribute1", SqlDbType.VarChar,50),
					new SqlParameter("@IntergalSetExtendAttribute2", SqlDbType.VarChar,50),
					new SqlParameter("@IntergalSetExtendAttribute3", SqlDbType.VarChar,100),
					new SqlParameter("@IntergalSetExtendAttribute4", SqlDbType.VarChar,100),
					new SqlParameter("@IntergalSetExtendAttribute5", SqlDbType.Int),
					new SqlParameter("@IntergalSetExtendAttribute6", SqlDbType.Int),
					new SqlParameter("@IntergalSetExtendAttribute7", SqlDbType.Decimal),
					new SqlParameter("@IntergalSetExtendAttribute8", SqlDbType.Decimal),
					new SqlParameter("@IntergalSetEffact", SqlDbType.DateTime),
					new SqlParameter("@InergalTypeUnit", SqlDbType.VarChar,50)};
			parameters[0].Value = model.InergalTypeId;
			if (model.InergalTypeName != null)
			{
				parameters[1].Value = model.InergalTypeName;
			}
			else
			{
				parameters[1].Value = DBNull.Value;
			}
			parameters[2].Value = model.InergalRadio;
			parameters[3].Value = model.InergalTypeEndDateTime;
			if (model.IntergalSetExtendAttribute1 != null)
			{
				parameters[4].Value = model.IntergalSetExtendAttribute1;
			}
			else
			{
				parameters[4].Value = DBNull.Value;
			}
			if (model.IntergalSetExtendAttribute2 != null)
			{
				parameters[5].Value = model.IntergalSetExtendAttribute2;
			}
			else
			{
				parameters[5].Value = DBNull.Value;
			}
			if (model.IntergalSetExtendAttribute3 != null)
			{
				parameters[6].Value = model.IntergalSetExtendAttribute3;
			}
			else
			{
				parameters[6].Value = DBNull.Value;
			}
			if (model.IntergalSetExtendAttribute4 != null)
			{
				parameters[7].Value = model.IntergalSetExtendAttribute4;
			}
			else
			{
				parameters[7].Value = DBNull.Value;
			}
			parameters[8].Value = model.IntergalSetExtendAttribute5;
			parameters[9].Value = model.IntergalSetExtendAttribute6;
			parameters[10].Value = model.IntergalSetExtendAttribute7;
			parameters[11].Value = model.IntergalSetExtendAttribute8;
			// Same MinValue rule as in Add, so updating with an unset IntergalSetEffact clears the
			// stored date to NULL rather than keeping the old one.
			if (model.IntergalSetEffact != DateTime.MinValue)
			{
				parameters[12].Value = model.IntergalSetEffact;
			}
			else
			{
				parameters[12].Value = DBNull.Value;
			}
			if (model.InergalTypeUnit != null)
			{
				parameters[13].Value = model.InergalTypeUnit;
			}
			else
			{
				parameters[13].Value = DBNull.Value;
			}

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
		public bool Delete(string InergalTypeId)
		{
			StringBuilder strSql=new StringBuilder();
			// An absent key leaves the count at zero and returns false, not an error.
			strSql.Append("delete [IntergalTypeSet] ");
			strSql.Append(" where [InergalTypeId]=@InergalTypeId");
			SqlParameter[] parameters = {
					new SqlParameter("@InergalTypeId", SqlDbType.VarChar,24)			};
			parameters[0].Value = InergalTypeId;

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
		public bool Exists(string InergalTypeId)
		{
			// Builds a count(1) query for one key and leaves turning its result into a boolean to
			// SqlHelper.Exists.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [IntergalTypeSet]");
			strSql.Append(" where [InergalTypeId]= @InergalTypeId");
			SqlParameter[] parameters = {
					new SqlParameter("@InergalTypeId", SqlDbType.VarChar,24)			};
			parameters[0].Value = InergalTypeId;

			return SqlHelper.Exists(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.IntergalTypeSet GetModel(string InergalTypeId)
		{
			
			StringBuilder strSql=new StringBuilder();
			// GetModel(DataRow) reads the result by column name, so renaming or dropping any of
			// the fourteen mapped columns makes the row indexer throw.
			strSql.Append("select * from [IntergalTypeSet] ");
			strSql.Append(" where [InergalTypeId]=@InergalTypeId");
			SqlParameter[] parameters = {
					new SqlParameter("@InergalTypeId", SqlDbType.VarChar,24)			};
			parameters[0].Value = InergalTypeId;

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
		public IList<Model.IntergalTypeSet> GetList(string strSql)
		{
			return GetList(GetDataSet(strSql));
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetDataSet(string strWhat,string strWhere,string strOrderby)
		{
			// A null or empty column list becomes *, and an empty filter or ordering drops its
			// clause; for example ("InergalTypeId,InergalTypeName", null, "InergalTypeName") gives
			// select InergalTypeId,InergalTypeName from [IntergalTypeSet] order by
			// InergalTypeName.
			if(string.IsNullOrEmpty(strWhat)) strWhat="*";
			StringBuilder strSql=new StringBuilder("select "+strWhat+" from [IntergalTypeSet]");
			if(!string.IsNullOrEmpty(strWhere))
				strSql.Append(" where "+strWhere);
			if(!string.IsNullOrEmpty(strOrderby))
				strSql.Append(" order by "+strOrderby);
			return SqlHelper.Query(SqlHelper.LocalSqlServer,strSql.ToString());
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.IntergalTypeSet> GetList(string strWhat,string strWhere,string strOrderby)
		{
			// GetModel(DataRow) reads all fourteen mapped columns, so the two-column query from
			// the example above works as a DataSet but fails when converted into a list.
			return GetList(GetDataSet(strWhat,strWhere,strOrderby));
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IList<Model.IntergalTypeSet> GetList(int pageSize,int pageIndex,string fldSort,bool sort,string strCondition,out int pageCount,out int count)
		{
			string strSql="";
			// Paging is handed to SqlHelper.PageList with the table name, InergalTypeId as key
			// column and the caller's sort field, direction and condition; the page count and
			// total count come back through its out parameters.
			DataSet ds=SqlHelper.PageList(SqlHelper.LocalSqlServer,"[IntergalTypeSet]", null, pageSize, pageIndex, fldSort, sort, strCondition, "InergalTypeId",false,out pageCount,out count,out strSql);
			return GetList(ds);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		private Model.IntergalTypeSet GetModel(DataRow r)
		{
			// Each column goes through the SqlHelper getter matching the model property type; a
			// date stored as NULL by the MinValue rule reads back as whatever GetDateTime returns
			// for DBNull, so it only reads back as an unset date if that getter returns
			// DateTime.MinValue.
			Model.IntergalTypeSet model=new Model.IntergalTypeSet();
			model.InergalTypeId=SqlHelper.GetString(r["InergalTypeId"]);
			model.InergalTypeName=SqlHelper.GetString(r["InergalTypeName"]);
			model.InergalRadio=SqlHelper.GetDecimal(r["InergalRadio"]);
			model.InergalTypeEndDateTime=SqlHelper.GetDecimal(r["InergalTypeEndDateTime"]);
			model.IntergalSetExtendAttribute1=SqlHelper.GetString(r["IntergalSetExtendAttribute1"]);
			model.IntergalSetExtendAttribute2=SqlHelper.GetString(r["IntergalSetExtendAttribute2"]);
			model.IntergalSetExtendAttribute3=SqlHelper.GetString(r["IntergalSetExtendAttribute3"]);
			model.IntergalSetExtendAttribute4=SqlHelper.GetString(r["IntergalSetExtendAttribute4"]);
			model.IntergalSetExtendAttribute5=SqlHelper.GetInt(r["IntergalSetExtendAttribute5"]);
			model.IntergalSetExtendAttribute6=SqlHelper.GetInt(r["IntergalSetExtendAttribute6"]);
			model.IntergalSetExtendAttribute7=SqlHelper.GetDecimal(r["IntergalSetExtendAttribute7"]);
			model.IntergalSetExtendAttribute8=SqlHelper.GetDecimal(r["IntergalSetExtendAttribute8"]);
			model.IntergalSetEffact=SqlHelper.GetDateTime(r["IntergalSetEffact"]);
			model.InergalTypeUnit=SqlHelper.GetString(r["InergalTypeUnit"]);
			return model;
		}


		/// <summary>
		/// Converts the first table only, keeping row order; an empty result gives an empty list,
		/// not null.
		/// </summary>
		private IList<Model.IntergalTypeSet> GetList(DataSet ds)
		{
			List<Model.IntergalTypeSet> list=new List<Model.IntergalTypeSet>();
			foreach(DataRow r in ds.Tables[0].Rows)
			{
				list.Add(GetModel(r));
			}
			return list;
		}
		#endregion  BasicMethod
	}
}
