/*
 * Stores and reads SYSLOG log entries in SQL Server through stored procedures run by SqlHelper on
 * LocalSqlServer. Add, Update, Delete, GetMaxId and Exists each fill a SqlParameter array by index
 * and call RunProcedure. GetModel and the typed GetList overloads take the returned DataSet and
 * hand its first table to the private GetModel(DataRow) and GetList(DataSet) converters. A second
 * paging overload returns PageList's raw DataSet for any table the caller names.
 * ClearLogBeforeOneMonth runs a non-query procedure with a date. No state is held between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DBUtility;//Please add references
using IDAL;

namespace SQLServerDAL
{
    /// <summary>
    /// 数据访问类:SYSLOG
    /// </summary>
    public class SYSLOG : IDAL.ISYSLOG
    {
        public SYSLOG()
        { }
        #region  ExtensionMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.SYSLOG model)
        {
             int result;
             // Positions are fixed: 0 is the key, 1 and 2 are set directly, and 3 to 7 are the
             // nullable text fields, so new entries must keep the index assignments below in step.
             SqlParameter[] parameters ={
					new SqlParameter("@SL_ID", SqlDbType.Int),
					new SqlParameter("@SL_TIME", SqlDbType.DateTime),
					new SqlParameter("@SL_USERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@SL_FUNCCODE", SqlDbType.VarChar,15),
					new SqlParameter("@SL_OPCODE", SqlDbType.VarChar,15),
					new SqlParameter("@SL_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@SL_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@SL_FIELD2", SqlDbType.VarChar,20)};
            // The procedure fills @SL_ID, which Add returns, and any SL_ID already on the model is
            // ignored.
            parameters[0].Direction = ParameterDirection.Output;
            // SL_TIME and SL_USERCODE get no null check, unlike the five text fields that follow.
            parameters[1].Value = model.SL_TIME;
            parameters[2].Value = model.SL_USERCODE;
            // Each null text field becomes DBNull.Value so it reaches the procedure as SQL NULL; a
            // null Value would make ADO.NET omit the parameter.
            if (model.SL_FUNCCODE != null)
                parameters[3].Value = model.SL_FUNCCODE;
            else 
                parameters[3].Value = DBNull.Value;
            if (model.SL_OPCODE != null)
                parameters[4].Value = model.SL_OPCODE;
            else
                parameters[4].Value = DBNull.Value;
            if (model.SL_NOTE != null)
                parameters[5].Value = model.SL_NOTE;
            else
                parameters[5].Value = DBNull.Value;
            if (model.SL_FIELD1 != null)
                parameters[6].Value = model.SL_FIELD1;
            else
                parameters[6].Value = DBNull.Value;
            if (model.SL_FIELD2 != null)
                parameters[7].Value = model.SL_FIELD2;
            else
                parameters[7].Value = DBNull.Value;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_SYSLOG_ADD", parameters, out result);
            // Example: result 1 with @SL_ID set to 105 returns 105, while result 0 returns 0,
            // which callers read as no entry added.
            if (result > 0)
            {
                return (int)parameters[0].Value;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.SYSLOG model)
        {
            int result;
            SqlParameter[] parameters ={
					new SqlParameter("@SL_ID", SqlDbType.Int),
					new SqlParameter("@SL_TIME", SqlDbType.DateTime),
					new SqlParameter("@SL_USERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@SL_FUNCCODE", SqlDbType.VarChar,15),
					new SqlParameter("@SL_OPCODE", SqlDbType.VarChar,15),
					new SqlParameter("@SL_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@SL_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@SL_FIELD2", SqlDbType.VarChar,20)};
            // The key is an input here and picks the row to change. Every field is written, so a
            // null text field on the model clears that column.
            parameters[0].Value = model.SL_ID;
            parameters[1].Value = model.SL_TIME;
            parameters[2].Value = model.SL_USERCODE;
            if (model.SL_FUNCCODE != null)
                parameters[3].Value = model.SL_FUNCCODE;
            else
                parameters[3].Value = DBNull.Value;
            if (model.SL_OPCODE != null)
                parameters[4].Value = model.SL_OPCODE;
            else
                parameters[4].Value = DBNull.Value;
            if (model.SL_NOTE != null)
                parameters[5].Value = model.SL_NOTE;
            else
                parameters[5].Value = DBNull.Value;
            if (model.SL_FIELD1 != null)
                parameters[6].Value = model.SL_FIELD1;
            else
                parameters[6].Value = DBNull.Value;
            if (model.SL_FIELD2 != null)
                parameters[7].Value = model.SL_FIELD2;
            else
                parameters[7].Value = DBNull.Value;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_SYSLOG_Update",parameters, out result);
            // True only when the out result is positive.
            return result > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
		public bool Delete(int SL_ID)
		{
			
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@SL_ID", SqlDbType.Int)			};
			parameters[0].Value = SL_ID;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_SYSLOG_Delete", parameters, out result);
            // False whenever the out result is zero or less.
            return result > 0;
		}

        /// <summary>
        /// 最大主键值
        /// </summary>
        public int GetMaxId()
        {
            int result = 0;
            SqlParameter[] parameters ={};

            // The answer is RunProcedure's return value, and the out result is ignored.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_SYSLOG_GetMaxId", parameters, out result);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int SL_ID)
        {
            int result;
            SqlParameter[] parameters ={
					new SqlParameter("@SL_ID", SqlDbType.Int)			};
            parameters[0].Value = SL_ID;

            // True only for a return value of exactly 1.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_SYSLOG_Exists", parameters, out result) == 1;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.SYSLOG GetModel(int SL_ID)
        {            
            
            SqlParameter[] parameters ={
					new SqlParameter("@SL_ID", SqlDbType.Int)			};
            parameters[0].Value = SL_ID;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_SYSLOG_GetModel",parameters,"ds");
            // Only the first row is used, and null comes back when no row is found.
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
        public IList<Model.SYSLOG> GetList()
        {
             SqlParameter[] parameters = { };
           
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_SYSLOG_GetList", parameters, "ds");

            return GetList(ds);
        }
        public IList<Model.SYSLOG> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string strSql;
            // Fixed to the [SYSLOG] table with SL_ID as the key. Page counts pass straight
            // through, and the generated SQL text is discarded.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[SYSLOG]", null, pageSize, pageIndex, fldSort, sort, strCondition, "SL_ID", false, out pageCount, out count, out strSql);
            return GetList(ds);
        }

        /// <summary>
        /// Generic paging: the caller supplies the table, the field list and the key column (zbzj)
        /// and gets PageList's DataSet back unconverted, so rows from any table can be paged
        /// without a model.
        /// </summary>
        public DataSet GetList(int pageSize, int pageIndex, string tblName, string fldName, string fldSort, string zbzj, bool sort, string strCondition, out int pageCount, out int count)
        {
            string strSql;
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, tblName, fldName, pageSize, pageIndex, fldSort, sort, strCondition, zbzj, false, out pageCount, out count, out strSql);
            return ds;
        }

        /// <summary>
        /// 清空一个月前的信息
        /// </summary>
        public bool ClearLogBeforeOneMonth(System.DateTime date)
        {
            // The cutoff is exactly the date the caller passes, and nothing here subtracts a
            // month, so the caller computes it, for example DateTime.Now.AddMonths(-1).
            SqlParameter[] pars = { SqlHelper.MakeInParam("@date", SqlDbType.DateTime, date) };
            // True when the non-query reports more than zero rows, so a run that finds nothing
            // before the cutoff returns false even though no error occurred.
            return SqlHelper.RunProcedureExecuteNonQuery(SqlHelper.LocalSqlServer, "SP_SYSLOG_ClearLogBeforeOneMonth", pars) > 0;
        }

        /// <summary>
        /// Column names must match the result sets of the procedures and PageList. SL_TIME is read
        /// with GetDateTime and the other columns with GetInt or GetString.
        /// </summary>
        private Model.SYSLOG GetModel(DataRow r)
        {
            Model.SYSLOG m = new Model.SYSLOG();
            m.SL_ID = SqlHelper.GetInt(r["SL_ID"]);
            m.SL_TIME = SqlHelper.GetDateTime(r["SL_TIME"]);
            m.SL_USERCODE = SqlHelper.GetString(r["SL_USERCODE"]);
            m.SL_FUNCCODE = SqlHelper.GetString(r["SL_FUNCCODE"]);
            m.SL_OPCODE = SqlHelper.GetString(r["SL_OPCODE"]);
            m.SL_NOTE = SqlHelper.GetString(r["SL_NOTE"]);
            m.SL_FIELD1 = SqlHelper.GetString(r["SL_FIELD1"]);
            m.SL_FIELD2 = SqlHelper.GetString(r["SL_FIELD2"]);

            return m;
        }

        /// <summary>
        /// An empty first table gives an empty list, not null.
        /// </summary>
        private IList<Model.SYSLOG> GetList(DataSet ds)
        {
            List<Model.SYSLOG> lst = new List<Model.SYSLOG>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                lst.Add(GetModel(r));
            }
            return lst;
        }

        #endregion  ExtensionMethod
    }
}
