/*
 * Reads and writes rows of the COMMODITY_PIC table through SqlHelper on the LocalSqlServer
 * connection, converting between Model.COMMODITY_PIC objects and parameterized SQL. Writes bind
 * each model property to a typed SqlParameter by array index and use DBNull.Value for null
 * strings. Reads return a DataSet whose first table the private GetModel(DataRow) and
 * GetList(DataSet) helpers turn, row by row, into models. List queries either run caller-built SQL
 * text, build a select from caller-supplied fragments, or hand paging to SqlHelper.PageList. Three
 * check methods answer yes/no questions about a commodity code's default and per-color pictures
 * with an IF EXISTS batch that selects 1 or -1.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using DBUtility;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:COMMODITY_PIC
	/// </summary>
	public class COMMODITY_PIC
	{
		public COMMODITY_PIC()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.COMMODITY_PIC model)
		{
			// Inserts one row and returns its new key: the batch ends with "select @@Identity",
			// whose single value is fetched by SqlHelper.GetSingle and converted by
			// SqlHelper.GetInt. CP_ID is not in the column list, so the database supplies it.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [COMMODITY_PIC](");
			strSql.Append("[CP_CODE],[CP_COLOR],[CP_PICPATH],[CP_PART],[CP_DEFAULT],[CP_STOP],[CP_NOTE3],[CA_FIELD1],[CA_FIELD2])");
			strSql.Append(" values (");
			strSql.Append("@CP_CODE,@CP_COLOR,@CP_PICPATH,@CP_PART,@CP_DEFAULT,@CP_STOP,@CP_NOTE3,@CA_FIELD1,@CA_FIELD2)");
            strSql.Append(";select @@Identity");
			SqlParameter[] parameters = {
					new SqlParameter("@CP_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@CP_COLOR", SqlDbType.VarChar,6),
					new SqlParameter("@CP_PICPATH", SqlDbType.VarChar,200),
					new SqlParameter("@CP_PART", SqlDbType.SmallInt,2),
					new SqlParameter("@CP_DEFAULT", SqlDbType.SmallInt,2),
					new SqlParameter("@CP_STOP", SqlDbType.SmallInt,2),
					new SqlParameter("@CP_NOTE3", SqlDbType.VarChar,500),
					new SqlParameter("@CA_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@CA_FIELD2", SqlDbType.VarChar,20)};
			// Each index must match the order of the parameter array above. CP_CODE and the three
			// SmallInt flags are bound as they are, while every nullable string falls back to
			// DBNull.Value, because ADO.NET treats a parameter whose Value is null as not
			// supplied.
			parameters[0].Value = model.CP_CODE;
			if (model.CP_COLOR != null)
				parameters[1].Value = model.CP_COLOR;
			else
				parameters[1].Value = DBNull.Value;
			if (model.CP_PICPATH != null)
				parameters[2].Value = model.CP_PICPATH;
			else
				parameters[2].Value = DBNull.Value;
			parameters[3].Value = model.CP_PART;
			parameters[4].Value = model.CP_DEFAULT;
			parameters[5].Value = model.CP_STOP;
			if (model.CP_NOTE3 != null)
				parameters[6].Value = model.CP_NOTE3;
			else
				parameters[6].Value = DBNull.Value;
			if (model.CA_FIELD1 != null)
				parameters[7].Value = model.CA_FIELD1;
			else
				parameters[7].Value = DBNull.Value;
			if (model.CA_FIELD2 != null)
				parameters[8].Value = model.CA_FIELD2;
			else
				parameters[8].Value = DBNull.Value;

            return SqlHelper.GetInt(SqlHelper.GetSingle(SqlHelper.LocalSqlServer, strSql.ToString(), parameters));		
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.COMMODITY_PIC model)
		{
			// Overwrites every column of the row whose CP_ID equals model.CP_ID, so a null string
			// property on the model sets that stored column to NULL.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [COMMODITY_PIC] set ");
			strSql.Append("[CP_CODE]=@CP_CODE,");
			strSql.Append("[CP_COLOR]=@CP_COLOR,");
			strSql.Append("[CP_PICPATH]=@CP_PICPATH,");
			strSql.Append("[CP_PART]=@CP_PART,");
			strSql.Append("[CP_DEFAULT]=@CP_DEFAULT,");
			strSql.Append("[CP_STOP]=@CP_STOP,");
			strSql.Append("[CP_NOTE3]=@CP_NOTE3,");
			strSql.Append("[CA_FIELD1]=@CA_FIELD1,");
			strSql.Append("[CA_FIELD2]=@CA_FIELD2");
			strSql.Append(" where [CP_ID]=@CP_ID");
			SqlParameter[] parameters = {
					new SqlParameter("@CP_ID", SqlDbType.Int),
					new SqlParameter("@CP_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@CP_COLOR", SqlDbType.VarChar,6),
					new SqlParameter("@CP_PICPATH", SqlDbType.VarChar,200),
					new SqlParameter("@CP_PART", SqlDbType.SmallInt),
					new SqlParameter("@CP_DEFAULT", SqlDbType.SmallInt),
					new SqlParameter("@CP_STOP", SqlDbType.SmallInt),
					new SqlParameter("@CP_NOTE3", SqlDbType.VarChar,500),
					new SqlParameter("@CA_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@CA_FIELD2", SqlDbType.VarChar,20)};
			// Unlike Add, index 0 here is @CP_ID, so every column parameter sits one position
			// later. The array and these assignments must be kept in step when a column is added.
			parameters[0].Value = model.CP_ID;
			parameters[1].Value = model.CP_CODE;
			if (model.CP_COLOR != null)
				parameters[2].Value = model.CP_COLOR;
			else
				parameters[2].Value = DBNull.Value;
			if (model.CP_PICPATH != null)
				parameters[3].Value = model.CP_PICPATH;
			else
				parameters[3].Value = DBNull.Value;
			parameters[4].Value = model.CP_PART;
			parameters[5].Value = model.CP_DEFAULT;
			parameters[6].Value = model.CP_STOP;
			if (model.CP_NOTE3 != null)
				parameters[7].Value = model.CP_NOTE3;
			else
				parameters[7].Value = DBNull.Value;
			if (model.CA_FIELD1 != null)
				parameters[8].Value = model.CA_FIELD1;
			else
				parameters[8].Value = DBNull.Value;
			if (model.CA_FIELD2 != null)
				parameters[9].Value = model.CA_FIELD2;
			else
				parameters[9].Value = DBNull.Value;

            // The affected-row count from ExecuteSql decides the result: no row with this CP_ID
            // gives 0 and therefore false.
            int rows = SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer,strSql.ToString(), parameters);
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
		public bool Delete(int CP_ID)
		{
			
			// Removes the row with the given CP_ID and returns false when no row matched, for
			// example an id that was already deleted.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete [COMMODITY_PIC] ");
			strSql.Append(" where [CP_ID]=@CP_ID");
			SqlParameter[] parameters = {
					new SqlParameter("@CP_ID", SqlDbType.Int)
			};
			parameters[0].Value = CP_ID;

            int rows = SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer, strSql.ToString(), parameters);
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
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			return SqlHelper.GetMaxID(SqlHelper.LocalSqlServer, "[CP_ID]", "[COMMODITY_PIC]");
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int CP_ID)
		{
			// Counts rows with this CP_ID and leaves the yes/no decision to SqlHelper.Exists.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [COMMODITY_PIC]");
			strSql.Append(" where [CP_ID]= @CP_ID");
			SqlParameter[] parameters = {
					new SqlParameter("@CP_ID", SqlDbType.Int)
			};
			parameters[0].Value = CP_ID;
			return SqlHelper.Exists(SqlHelper.LocalSqlServer, strSql.ToString(), parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.COMMODITY_PIC GetModel(int CP_ID)
		{
				
			// Maps only the first row of the first result table and returns null, not an empty
			// model, when no row has that id, so callers must check for null.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from [COMMODITY_PIC] ");
			strSql.Append(" where [CP_ID]=@CP_ID");
			SqlParameter[] parameters = {
					new SqlParameter("@CP_ID", SqlDbType.Int)
			};
			parameters[0].Value = CP_ID;
            DataSet ds = SqlHelper.Query(SqlHelper.LocalSqlServer, strSql.ToString(), parameters);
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
		/// 获得数据列表
		/// </summary>
		public DataSet GetDataSet(string strSql)
		{
            // Runs the caller's complete SQL text unchanged and without parameters. The GetList
            // overload built on it maps the result with GetModel(DataRow), so that text must
            // return all ten columns GetModel reads.
            return SqlHelper.Query(SqlHelper.LocalSqlServer, strSql);
		}


        public IList<Model.COMMODITY_PIC> GetList(string strSql)
        {
            return GetList(GetDataSet(strSql));
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetDataSet(string strWhat, string strWhere, string strOrderby)
        {
            // Builds the select by concatenation. An empty strWhat becomes "*", and the where and
            // order by clauses are added only when non-empty. For ("CP_ID,CP_PICPATH",
            // "CP_STOP=0", "CP_ID desc") the text is "select CP_ID,CP_PICPATH from [COMMODITY_PIC]
            // where CP_STOP=0 order by CP_ID desc".
            StringBuilder strSql = new StringBuilder();
            if (string.IsNullOrEmpty(strWhat)) strWhat = "*";
            strSql = new StringBuilder("select " + strWhat + " from [COMMODITY_PIC]");
            if (!string.IsNullOrEmpty(strWhere))
                strSql.Append(" where " + strWhere);
            if (!string.IsNullOrEmpty(strOrderby))
                strSql.Append(" order by " + strOrderby);
            return SqlHelper.Query(SqlHelper.LocalSqlServer, strSql.ToString());
        }

        /// <summary>
        /// GetModel(DataRow) reads every column by name, so if strWhat names only some of the ten
        /// columns, the DataRow indexer throws for the first missing one. Use an empty strWhat,
        /// which becomes "*", or list all ten columns.
        /// </summary>
        public IList<Model.COMMODITY_PIC> GetList(string strWhat, string strWhere, string strOrderby)
        {
            return GetList(GetDataSet(strWhat, strWhere, strOrderby));
        }

        public IList<Model.COMMODITY_PIC> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition,
    out int pageCount, out int count)
        {
            // Pages the whole table through SqlHelper.PageList with a null field list and maps the
            // page to models. pageCount and count come back through PageList's out parameters, and
            // its string total is discarded.
            string totalcount;
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[COMMODITY_PIC]", null, pageSize, pageIndex, fldSort, sort, strCondition, 
                "CP_ID", false, out pageCount, out count, out totalcount);

            return GetList(ds);
        }

        public DataSet GetPicList(int pageSize, int pageIndex, string tabname, string fldname, string fldSort, bool sort, string strCondition,
    out int pageCount, out int count)
        {
            // Makes the same paging call, but the caller chooses the table and field list. The
            // page is therefore returned as a raw DataSet instead of being mapped, so its columns
            // need not match the COMMODITY_PIC layout.
            string totalcount;
            return SqlHelper.PageList(SqlHelper.LocalSqlServer, tabname, fldname, pageSize, pageIndex, fldSort, sort, strCondition,
                "CP_ID", false, out pageCount, out count, out totalcount);
        }

        private Model.COMMODITY_PIC GetModel(DataRow r)
        {
            // CP_PART, CP_DEFAULT and CP_STOP are read back with GetInt although they are bound as
            // SmallInt on write. Every column named here must exist in the row.
            Model.COMMODITY_PIC DM = new Model.COMMODITY_PIC();
            DM.CP_ID = SqlHelper.GetInt(r["CP_ID"]);
            DM.CP_CODE = SqlHelper.GetString(r["CP_CODE"]);
            DM.CP_COLOR = SqlHelper.GetString(r["CP_COLOR"]);
            DM.CP_PICPATH = SqlHelper.GetString(r["CP_PICPATH"]);
            DM.CP_PART = SqlHelper.GetInt(r["CP_PART"]);
            DM.CP_DEFAULT = SqlHelper.GetInt(r["CP_DEFAULT"]);
            DM.CP_STOP= SqlHelper.GetInt(r["CP_STOP"]);
            DM.CP_NOTE3 = SqlHelper.GetString(r["CP_NOTE3"]);
            DM.CA_FIELD1 = SqlHelper.GetString(r["CA_FIELD1"]);
            DM.CA_FIELD2 = SqlHelper.GetString(r["CA_FIELD2"]);
            return DM;
        }

        private IList<Model.COMMODITY_PIC> GetList(DataSet ds)
        {
            // Builds one model per row of the first table, so an empty table yields an empty list,
            // never null.
            List<Model.COMMODITY_PIC> list = new List<Model.COMMODITY_PIC>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                list.Add(GetModel(dr));
            }
            return list;
        }

		#endregion  BasicMethod

        public bool CheckDefaultExists(string spdm)
        {
            // The batch selects 1 if any row for the code has CP_DEFAULT=1 and -1 otherwise, and
            // the "> 0" test turns that into true or false. A null code is sent as an empty
            // string.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("if exists (select 1 from  [COMMODITY_PIC] ");
            strSql.Append(" where [CP_CODE]=@CP_CODE AND CP_DEFAULT=1) BEGIN SELECT 1 END else begin select -1 end");
            SqlParameter[] parameters = {
                    new SqlParameter("@CP_CODE", SqlDbType.VarChar)
            };
            parameters[0].Value = spdm ?? string.Empty;
            return SqlHelper.GetInt(SqlHelper.GetSingle(SqlHelper.LocalSqlServer, strSql.ToString(), parameters)) > 0;
        }

        public bool CheckDefaultExists(string spdm, string colorCode)
        {
            // In the where clause AND binds tighter than OR, so a row matches when it has this
            // code and color and either CP_DEFAULT=1, or CP_DEFAULT=0 with CP_PART=0. For example,
            // a row with CP_DEFAULT=0 and CP_PART=1 does not count, while one with CP_DEFAULT=0
            // and CP_PART=0 does.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("if exists (select 1 from  [COMMODITY_PIC] ");
            strSql.Append(" where [CP_CODE]=@CP_CODE AND [CP_COLOR]=@CP_COLOR AND CP_DEFAULT=1 OR [CP_CODE]=@CP_CODE AND [CP_COLOR]=@CP_COLOR AND CP_DEFAULT=0 AND CP_PART=0) BEGIN SELECT 1 END else begin select -1 end");
            SqlParameter[] parameters = {
                    new SqlParameter("@CP_CODE", SqlDbType.VarChar),
                    new SqlParameter("@CP_COLOR", SqlDbType.VarChar)
            };
            parameters[0].Value = spdm ?? string.Empty;
            parameters[1].Value = colorCode ?? string.Empty;
            return SqlHelper.GetInt(SqlHelper.GetSingle(SqlHelper.LocalSqlServer, strSql.ToString(), parameters)) > 0;
        }

        public bool CheckColorPicExists(string spdm, string ggdm)
        {
            // True when the code and color already have a row with CP_PART=0, whatever its
            // CP_DEFAULT. Null arguments are sent as empty strings, and the 1 or -1 result is
            // tested with "> 0".
            StringBuilder strSql = new StringBuilder();
            strSql.Append("if exists (select 1 from  [COMMODITY_PIC] ");
            strSql.Append(" where [CP_CODE]=@CP_CODE AND CP_COLOR=@CP_COLOR AND CP_PART=0) BEGIN SELECT 1 END else begin select -1 end");
            SqlParameter[] parameters = {
                    new SqlParameter("@CP_CODE", SqlDbType.VarChar),
                    new SqlParameter("@CP_COLOR", SqlDbType.VarChar)
            };
            parameters[0].Value = spdm ?? string.Empty;
            parameters[1].Value = ggdm ?? string.Empty;
            return SqlHelper.GetInt(SqlHelper.GetSingle(SqlHelper.LocalSqlServer, strSql.ToString(), parameters)) > 0;
        }
    }
}
