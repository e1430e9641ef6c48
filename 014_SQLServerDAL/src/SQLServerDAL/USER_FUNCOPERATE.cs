/*
 * Reads and writes the [USER_FUNCOPERATE] table, whose rows pair a group code with a function code
 * and an operation code, plus three small-integer flags. Every keyed method selects, changes or
 * removes rows by UFO_UGCODE alone, so when a group has several rows they are all matched
 * together. The list methods get a DataSet from GetDataSet or SqlHelper.PageList and turn each row
 * into a Model.USER_FUNCOPERATE through the private GetModel(DataRow). All SQL runs through
 * SqlHelper on the SqlHelper.LocalSqlServer connection, and the class keeps no state.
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
	/// 数据访问类:USER_FUNCOPERATE
	/// </summary>
	public class USER_FUNCOPERATE:IUSER_FUNCOPERATE
	{
		public USER_FUNCOPERATE()
		{}
		#region  ExtensionMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.USER_FUNCOPERATE model)
		{
			// Only the three codes are inserted; UFO_HAVEFUNC, UFO_HAVEOPERATE and UFO_DELETE are
			// not part of this statement. The method returns the group code on success, or null
			// when no row was written.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into [USER_FUNCOPERATE](");
			strSql.Append("[UFO_UGCODE],[UFO_FUNCCODE],[UFO_OPERATECODE])");
			strSql.Append(" values (");
			strSql.Append("@UFO_UGCODE,@UFO_FUNCCODE,@UFO_OPERATECODE)");
			SqlParameter[] parameters = {
					new SqlParameter("@UFO_UGCODE", SqlDbType.VarChar,20),
					new SqlParameter("@UFO_FUNCCODE", SqlDbType.VarChar,15),
					new SqlParameter("@UFO_OPERATECODE", SqlDbType.VarChar,15)};
			parameters[0].Value = model.UFO_UGCODE;
			parameters[1].Value = model.UFO_FUNCCODE;
			parameters[2].Value = model.UFO_OPERATECODE;

			if (SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer,strSql.ToString(),parameters) > 0)
				return model.UFO_UGCODE;
			else
				return null;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.USER_FUNCOPERATE model)
		{
			// The WHERE clause uses only UFO_UGCODE, so every row of that group gets the same
			// function code, operation code and flags.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("update [USER_FUNCOPERATE] set ");
			strSql.Append("[UFO_FUNCCODE]=@UFO_FUNCCODE,");
			strSql.Append("[UFO_OPERATECODE]=@UFO_OPERATECODE,");
			strSql.Append("[UFO_HAVEFUNC]=@UFO_HAVEFUNC,");
			strSql.Append("[UFO_HAVEOPERATE]=@UFO_HAVEOPERATE,");
			strSql.Append("[UFO_DELETE]=@UFO_DELETE");
			strSql.Append(" where [UFO_UGCODE]=@UFO_UGCODE");
			SqlParameter[] parameters = {
					new SqlParameter("@UFO_UGCODE", SqlDbType.VarChar,20),
					new SqlParameter("@UFO_FUNCCODE", SqlDbType.VarChar,15),
					new SqlParameter("@UFO_OPERATECODE", SqlDbType.VarChar,15),
					new SqlParameter("@UFO_HAVEFUNC", SqlDbType.SmallInt),
					new SqlParameter("@UFO_HAVEOPERATE", SqlDbType.SmallInt),
					new SqlParameter("@UFO_DELETE", SqlDbType.SmallInt)};
			parameters[0].Value = model.UFO_UGCODE;
			parameters[1].Value = model.UFO_FUNCCODE;
			parameters[2].Value = model.UFO_OPERATECODE;
			parameters[3].Value = model.UFO_HAVEFUNC;
			parameters[4].Value = model.UFO_HAVEOPERATE;
			parameters[5].Value = model.UFO_DELETE;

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
		public bool Delete(string UFO_UGCODE)
		{
			// Removes all rows with that group code; the result is true when at least one row was
			// deleted.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("delete [USER_FUNCOPERATE] ");
			strSql.Append(" where [UFO_UGCODE]=@UFO_UGCODE");
			SqlParameter[] parameters = {
					new SqlParameter("@UFO_UGCODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = UFO_UGCODE;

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
		public bool Exists(string UFO_UGCODE)
		{
			// Sends a count(1) query to SqlHelper.Exists, which turns the result into the boolean.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [USER_FUNCOPERATE]");
			strSql.Append(" where [UFO_UGCODE]= @UFO_UGCODE");
			SqlParameter[] parameters = {
					new SqlParameter("@UFO_UGCODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = UFO_UGCODE;

			return SqlHelper.Exists(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.USER_FUNCOPERATE GetModel(string UFO_UGCODE)
		{
			
			// With several rows for one group code, only the first row the query returns is
			// mapped; no match gives null.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from [USER_FUNCOPERATE] ");
			strSql.Append(" where [UFO_UGCODE]=@UFO_UGCODE");
			SqlParameter[] parameters = {
					new SqlParameter("@UFO_UGCODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = UFO_UGCODE;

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
			// The text is run as given, with no parameters, so it must be a complete statement.
			return SqlHelper.Query(SqlHelper.LocalSqlServer,strSql);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.USER_FUNCOPERATE> GetList(string strSql)
		{
		    return GetList(GetDataSet(strSql));
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetDataSet(string strWhat, string strWhere, string strOrderby)
        {
            // Builds the statement from raw, unparameterized fragments. For example, strWhat
            // empty, strWhere "UFO_DELETE=0" and strOrderby "UFO_FUNCCODE" give "select * from
            // [USER_FUNCOPERATE] where UFO_DELETE=0 order by UFO_FUNCCODE".
            if (String.IsNullOrEmpty(strWhat)) strWhat = "*";
            StringBuilder strSql = new StringBuilder("select " + strWhat + " from [USER_FUNCOPERATE]");
            if (!String.IsNullOrEmpty(strWhere)) strSql.Append(" where " + strWhere);
			if (!String.IsNullOrEmpty(strOrderby)) strSql.Append(" order by " + strOrderby);

            return SqlHelper.Query(SqlHelper.LocalSqlServer, strSql.ToString());
		}
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.USER_FUNCOPERATE> GetList(string strWhat, string strWhere, string strOrderby)
        {
            // A non-empty strWhat must name all six columns that GetModel(DataRow) reads, or the
            // mapping throws.
            return GetList(GetDataSet(strWhat, strWhere, strOrderby));
		}
		/// <summary>
		/// 获取分页数据
		/// </summary>
		public IList<Model.USER_FUNCOPERATE> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
            string strGetFields;
            // SqlHelper.PageList pages [USER_FUNCOPERATE] with UFO_UGCODE as the key column and
            // fills pageCount and count.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[USER_FUNCOPERATE]", null, pageSize, pageIndex, fldSort, sort, strCondition, "UFO_UGCODE", false, out pageCount, out count, out strGetFields);
		    return GetList(ds);
		}
		#endregion  ExtensionMethod

        private Model.USER_FUNCOPERATE GetModel(DataRow r)
        {
            Model.USER_FUNCOPERATE model = new Model.USER_FUNCOPERATE();
            // The row must contain all six columns, because DataRow's string indexer throws
            // ArgumentException for a missing one.
            model.UFO_UGCODE = SqlHelper.GetString(r["UFO_UGCODE"]);
            model.UFO_FUNCCODE = SqlHelper.GetString(r["UFO_FUNCCODE"]);
            model.UFO_OPERATECODE = SqlHelper.GetString(r["UFO_OPERATECODE"]);
            model.UFO_HAVEFUNC = SqlHelper.GetInt(r["UFO_HAVEFUNC"]);
            model.UFO_HAVEOPERATE = SqlHelper.GetInt(r["UFO_HAVEOPERATE"]);
            model.UFO_DELETE = SqlHelper.GetInt(r["UFO_DELETE"]);
            return model;
        }

        private IList<Model.USER_FUNCOPERATE> GetList(DataSet ds)
        {
            var modelList = new System.Collections.Generic.List<Model.USER_FUNCOPERATE>();
            // Only the first table is read; an empty table gives an empty list.
            foreach (DataRow r in ds.Tables[0].Rows)
                modelList.Add(this.GetModel(r));
            return modelList;
		}
	}
}
