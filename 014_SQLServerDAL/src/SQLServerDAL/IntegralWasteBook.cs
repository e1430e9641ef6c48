/*
 * Stores and reads rows of the IntegralWasteBook table in SQL Server through the SqlHelper utility
 * and its LocalSqlServer connection. Add, Update, Delete, Exists and GetModel work on one row
 * keyed by IntergalId and pass values as SqlParameter arrays. The query and list methods take raw
 * SQL or where/order-by fragments and splice them into the statement text. Reads go from a DataSet
 * through the private GetList(DataSet) to GetModel(DataRow), which builds one model per row. The
 * class keeps no state between calls.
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
	/// 数据访问类:IntegralWasteBook
	/// </summary>
	public class IntegralWasteBook:IIntegralWasteBook
	{
		public IntegralWasteBook()
		{}
        /// <summary>
        /// Inserts one row with all thirteen columns and returns model.IntergalId when at least one
        /// row was affected, otherwise null; the key is taken from the model as given and is not
        /// generated here.
        /// </summary>
        public string Add(Model.IntegralWasteBook model)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into [IntegralWasteBook](");
			strSql.Append("[IntergalId],[IntergalType],[IntergalName],[IntergalRange],[IntergalDateTime],[IntergalExtendAttribute1],[IntergalExtendAttribute2],[IntergalExtendAttribute3],[IntergalExtendAttribute4],[IntergalExtendAttribute5],[IntergalExtendAttribute6],[IntergalExtendAttribute7],[IntergalExtendAttribute8])");
			strSql.Append(" values (");
            strSql.Append("@IntergalId,@IntergalType,@IntergalName,@IntergalRange,@IntergalDateTime,@IntergalExtendAttribute1,@IntergalExtendAttribute2,@IntergalExtendAttribute3,@IntergalExtendAttribute4,@IntergalExtendAttribute5,@IntergalExtendAttribute6,@IntergalExtendAttribute7,@IntergalExtendAttribute8)");
			// Values are filled below by array index (0 to 12), so a column added or reordered
			// here must be matched in the assignments and in the SQL text; IntergalId is sent as
			// VarChar(24) and longer text fields as VarChar(50) or VarChar(100).
			SqlParameter[] parameters = {
					new SqlParameter("@IntergalId", SqlDbType.VarChar,24),
					new SqlParameter("@IntergalType", SqlDbType.VarChar,50),
					new SqlParameter("@IntergalName", SqlDbType.VarChar,50),
					new SqlParameter("@IntergalRange", SqlDbType.Decimal),
					new SqlParameter("@IntergalDateTime", SqlDbType.DateTime),
					new SqlParameter("@IntergalExtendAttribute1", SqlDbType.VarChar,50),
					new SqlParameter("@IntergalExtendAttribute2", SqlDbType.VarChar,50),
					new SqlParameter("@IntergalExtendAttribute3", SqlDbType.VarChar,100),
					new SqlParameter("@IntergalExtendAttribute4", SqlDbType.VarChar,100),
					new SqlParameter("@IntergalExtendAttribute5", SqlDbType.Int),
					new SqlParameter("@IntergalExtendAttribute6", SqlDbType.Int),
					new SqlParameter("@IntergalExtendAttribute7", SqlDbType.Decimal),
					new SqlParameter("@IntergalExtendAttribute8", SqlDbType.Decimal)};
			parameters[0].Value = model.IntergalId;
			// A null string is mapped to DBNull because ADO.NET treats a parameter whose Value is
			// null as not supplied, which makes the command fail instead of storing NULL.
			if (model.IntergalType != null)
				parameters[1].Value = model.IntergalType;
			else
				parameters[1].Value = DBNull.Value;
			if (model.IntergalName != null)
				parameters[2].Value = model.IntergalName;
			else
				parameters[2].Value = DBNull.Value;
			// Assigned with no null check, so whatever value the model holds is written as is.
			parameters[3].Value = model.IntergalRange;
			// DateTime.MinValue serves as the unset marker and is stored as NULL; sending it would
			// also fail, since SQL Server datetime starts in 1753.
			if (model.IntergalDateTime != DateTime.MinValue)
				parameters[4].Value = model.IntergalDateTime;
			else
				parameters[4].Value = DBNull.Value;
			if (model.IntergalExtendAttribute1 != null)
				parameters[5].Value = model.IntergalExtendAttribute1;
			else
				parameters[5].Value = DBNull.Value;
			if (model.IntergalExtendAttribute2 != null)
				parameters[6].Value = model.IntergalExtendAttribute2;
			else
				parameters[6].Value = DBNull.Value;
			if (model.IntergalExtendAttribute3 != null)
				parameters[7].Value = model.IntergalExtendAttribute3;
			else
				parameters[7].Value = DBNull.Value;
			if (model.IntergalExtendAttribute4 != null)
				parameters[8].Value = model.IntergalExtendAttribute4;
			else
				parameters[8].Value = DBNull.Value;
			// The integer and decimal extension attributes are written directly, with no mapping
			// to NULL.
			parameters[9].Value = model.IntergalExtendAttribute5;
			parameters[10].Value = model.IntergalExtendAttribute6;
			parameters[11].Value = model.IntergalExtendAttribute7;
			parameters[12].Value = model.IntergalExtendAttribute8;

			// The affected-row count decides the result; for example 1 returns the id, 0 returns
			// null.
			int rows=SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
			if (rows > 0)
			{
				return model.IntergalId;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.IntegralWasteBook model)
		{
			// Overwrites every non-key column of the row whose IntergalId matches; a null string
			// or an unset date in the model clears the stored value. Returns false when no row has
			// that id.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("update [IntegralWasteBook] set ");
			strSql.Append("[IntergalType]=@IntergalType,");
			strSql.Append("[IntergalName]=@IntergalName,");
			strSql.Append("[IntergalRange]=@IntergalRange,");
			strSql.Append("[IntergalDateTime]=@IntergalDateTime,");
			strSql.Append("[IntergalExtendAttribute1]=@IntergalExtendAttribute1,");
			strSql.Append("[IntergalExtendAttribute2]=@IntergalExtendAttribute2,");
			strSql.Append("[IntergalExtendAttribute3]=@IntergalExtendAttribute3,");
			strSql.Append("[IntergalExtendAttribute4]=@IntergalExtendAttribute4,");
			strSql.Append("[IntergalExtendAttribute5]=@IntergalExtendAttribute5,");
			strSql.Append("[IntergalExtendAttribute6]=@IntergalExtendAttribute6,");
			strSql.Append("[IntergalExtendAttribute7]=@IntergalExtendAttribute7,");
			strSql.Append("[IntergalExtendAttribute8]=@IntergalExtendAttribute8");
			strSql.Append(" where [IntergalId]=@IntergalId");
			SqlParameter[] parameters = {
					new SqlParameter("@IntergalId", SqlDbType.VarChar,24),
					new SqlParameter("@IntergalType", SqlDbType.VarChar,50),
					new SqlParameter("@IntergalName", SqlDbType.VarChar,50),
					new SqlParameter("@IntergalRange", SqlDbType.Decimal),
					new SqlParameter("@IntergalDateTime", SqlDbType.DateTime),
					new SqlParameter("@IntergalExtendAttribute1", SqlDbType.VarChar,50),
					new SqlParameter("@IntergalExtendAttribute2", SqlDbType.VarChar,50),
					new SqlParameter("@IntergalExtendAttribute3", SqlDbType.VarChar,100),
					new SqlParameter("@IntergalExtendAttribute4", SqlDbType.VarChar,100),
					new SqlParameter("@IntergalExtendAttribute5", SqlDbType.Int),
					new SqlParameter("@IntergalExtendAttribute6", SqlDbType.Int),
					new SqlParameter("@IntergalExtendAttribute7", SqlDbType.Decimal),
					new SqlParameter("@IntergalExtendAttribute8", SqlDbType.Decimal)};
			// Binding follows the same index order and null rules as Add, and IntergalId is used
			// only in the where clause.
			parameters[0].Value = model.IntergalId;
			if (model.IntergalType != null)
				parameters[1].Value = model.IntergalType;
			else
				parameters[1].Value = DBNull.Value;
			if (model.IntergalName != null)
				parameters[2].Value = model.IntergalName;
			else
				parameters[2].Value = DBNull.Value;
			parameters[3].Value = model.IntergalRange;
			// An unset date (DateTime.MinValue) writes NULL, so updating from a model without a
			// date erases the stored date.
			if (model.IntergalDateTime != DateTime.MinValue)
				parameters[4].Value = model.IntergalDateTime;
			else
				parameters[4].Value = DBNull.Value;
			if (model.IntergalExtendAttribute1 != null)
				parameters[5].Value = model.IntergalExtendAttribute1;
			else
				parameters[5].Value = DBNull.Value;
			if (model.IntergalExtendAttribute2 != null)
				parameters[6].Value = model.IntergalExtendAttribute2;
			else
				parameters[6].Value = DBNull.Value;
			if (model.IntergalExtendAttribute3 != null)
				parameters[7].Value = model.IntergalExtendAttribute3;
			else
				parameters[7].Value = DBNull.Value;
			if (model.IntergalExtendAttribute4 != null)
				parameters[8].Value = model.IntergalExtendAttribute4;
			else
				parameters[8].Value = DBNull.Value;
			parameters[9].Value = model.IntergalExtendAttribute5;
			parameters[10].Value = model.IntergalExtendAttribute6;
			parameters[11].Value = model.IntergalExtendAttribute7;
			parameters[12].Value = model.IntergalExtendAttribute8;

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
		public bool Delete(string IntergalId)
		{
			// Removes the rows matching IntergalId and returns true if at least one was deleted,
			// false if none matched.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("delete [IntegralWasteBook] ");
			strSql.Append(" where [IntergalId]=@IntergalId");
			SqlParameter[] parameters = {
					new SqlParameter("@IntergalId", SqlDbType.VarChar,24)			};
			parameters[0].Value = IntergalId;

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
		public bool Exists(string IntergalId)
		{
			// The count query is handed to SqlHelper.Exists, which turns its result into the
			// returned bool.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) from [IntegralWasteBook]");
			strSql.Append(" where [IntergalId]= @IntergalId");
			SqlParameter[] parameters = {
					new SqlParameter("@IntergalId", SqlDbType.VarChar,24)			};
			parameters[0].Value = IntergalId;

			return SqlHelper.Exists(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public Model.IntegralWasteBook GetModel(string IntergalId)
		{
			// Selects all columns because GetModel(DataRow) reads each column by name; only the
			// first returned row is mapped, and null is returned when nothing matches.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select * from [IntegralWasteBook] ");
			strSql.Append(" where [IntergalId]=@IntergalId");
			SqlParameter[] parameters = {
					new SqlParameter("@IntergalId", SqlDbType.VarChar,24)			};
			parameters[0].Value = IntergalId;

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
		/// 执行一条查询语句，返回查询结果（DataSet）。
		/// </summary>
		public DataSet GetDataSet(string strSql)
		{

            // Runs the caller's SQL text exactly as given, with no parameters.
            return SqlHelper.Query(SqlHelper.LocalSqlServer, strSql);
		}
		/// <summary>
		/// 执行一条查询语句，返回查询结果列表。
		/// </summary>
        public IList<Model.IntegralWasteBook> GetList(string strSql)
		{
			// Each row must carry every column that GetModel(DataRow) reads; a missing column
			// makes the DataRow indexer throw.
			return GetList(GetDataSet(strSql));

		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
        public DataSet GetDataSet(string strWhat, string strWhere, string strOrderby)
		{
			// An empty or null column list falls back to all columns.
			if (string.IsNullOrEmpty(strWhat))
			{ 
				strWhat = "*";
			}
            // The three fragments are inserted verbatim; for example null, "IntergalType='x'" and
            // "IntergalDateTime desc" give "select * from [IntegralWasteBook] where
            // IntergalType='x' order by IntergalDateTime desc".
            StringBuilder strSql = new StringBuilder("select " + strWhat + " from [IntegralWasteBook]");
			if (!string.IsNullOrEmpty(strWhere)) 
			{
				strSql.Append(" where " + strWhere);
			}
			if (!string.IsNullOrEmpty(strOrderby)) 
			{
				strSql.Append(" order by " + strOrderby);
			}

            return SqlHelper.Query(SqlHelper.LocalSqlServer, strSql.ToString());

		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
        public IList<Model.IntegralWasteBook> GetList(string strWhat, string strWhere, string strOrderby)
		{
			// A narrowed strWhat that leaves out any mapped column makes the mapping below throw,
			// so this overload needs all columns in practice.
			return GetList(GetDataSet(strWhat,strWhere,strOrderby));
		}
        /// <summary>
        /// Fetches one page through SqlHelper.PageList and maps its rows; pageCount and count are
        /// passed back from PageList's out values.
        /// </summary>
        public IList<Model.IntegralWasteBook> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
               string strError ;
            // The error text PageList reports through strError stays local to this method and is
            // not passed to the caller.
            return GetList(SqlHelper.PageList(SqlHelper.LocalSqlServer, "[IntegralWasteBook]", null, pageSize, pageIndex, fldSort, sort, strCondition, "IntergalId", false, out pageCount, out count, out strError));
		}


	
        /// <summary>
        /// Builds a fresh model from one row, converting each column by name with the matching
        /// SqlHelper getter for its string, decimal, date or int type.
        /// </summary>
        private Model.IntegralWasteBook GetModel(DataRow r)
		{

            Model.IntegralWasteBook model = new Model.IntegralWasteBook();
			model.IntergalId = SqlHelper.GetString(r["IntergalId"]);
			model.IntergalType = SqlHelper.GetString(r["IntergalType"]);
			model.IntergalName = SqlHelper.GetString(r["IntergalName"]);
			model.IntergalRange= SqlHelper.GetDecimal(r["IntergalRange"]);
			model.IntergalDateTime= SqlHelper.GetDateTime(r["IntergalDateTime"]);
			model.IntergalExtendAttribute1 = SqlHelper.GetString(r["IntergalExtendAttribute1"]);
			model.IntergalExtendAttribute2 = SqlHelper.GetString(r["IntergalExtendAttribute2"]);
			model.IntergalExtendAttribute3 = SqlHelper.GetString(r["IntergalExtendAttribute3"]);
			model.IntergalExtendAttribute4 = SqlHelper.GetString(r["IntergalExtendAttribute4"]);
			
			model.IntergalExtendAttribute5= SqlHelper.GetInt(r["IntergalExtendAttribute5"]);
			model.IntergalExtendAttribute6= SqlHelper.GetInt(r["IntergalExtendAttribute6"]);
			model.IntergalExtendAttribute7 = SqlHelper.GetDecimal(r["IntergalExtendAttribute7"]);

            model.IntergalExtendAttribute8 = SqlHelper.GetDecimal(r["IntergalExtendAttribute8"]);

             return model;
         }

        /// <summary>
        /// Maps the rows of the first table in their returned order; an empty table gives an empty
        /// list, not null.
        /// </summary>
        private IList<Model.IntegralWasteBook> GetList(DataSet ds)
        {
            List<Model.IntegralWasteBook> list = new List<Model.IntegralWasteBook>();
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				list.Add(GetModel(r));
			}
			return list;
      
        }
	}
}
