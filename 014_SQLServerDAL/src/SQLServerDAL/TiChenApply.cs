/*
 * Reads and writes rows of the TiChenApply table through the SqlHelper and DBHelper helpers, using
 * the LocalSqlServer connection string. Insert, update, delete and lookup by App_ID use
 * parameterised SQL. Every read path turns rows into models through the private GetModel(DataRow)
 * and GetList(DataSet). The transactional Add overload serves GenerateApply, which stores one
 * header and one TiChenMX detail per row of a supplied DataSet, committing only if every step
 * succeeds. AuditApply and DeleteApply run SQL text supplied by the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using IDAL;
using DBUtility;
using Model;
using System.Collections;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:TiChenApply
	/// </summary>
	public class TiChenApply:ITiChenApply
	{
		public TiChenApply()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.TiChenApply model)
		{
			// The insert leaves out App_ID, App_Valid and App_IsDel, so those columns get whatever
			// the table supplies. The trailing select @@Identity makes the new row's identity the
			// batch's scalar result.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [TiChenApply](");
			strSql.Append("[App_Month],[App_Amt],[App_Tax],[App_FactAmt],[App_Code],[App_Date],[App_ValidMan],[App_ValidDate],[App_DelMan],[App_DelDate],[App_Note],[BYZD1],[BYZD2],[BYZD3],[BYZD4])");
			strSql.Append(" values (");
			strSql.Append("@App_Month,@App_Amt,@App_Tax,@App_FactAmt,@App_Code,@App_Date,@App_ValidMan,@App_ValidDate,@App_DelMan,@App_DelDate,@App_Note,@BYZD1,@BYZD2,@BYZD3,@BYZD4)");
            strSql.Append(";select @@Identity"); //增加返回Id字段。 
			SqlParameter[] parameters = {
					new SqlParameter("@App_Month", SqlDbType.DateTime),
					new SqlParameter("@App_Amt", SqlDbType.Decimal),
					new SqlParameter("@App_Tax", SqlDbType.Decimal),
					new SqlParameter("@App_FactAmt", SqlDbType.Decimal),
					new SqlParameter("@App_Code", SqlDbType.VarChar,100),
					new SqlParameter("@App_Date", SqlDbType.DateTime),
					new SqlParameter("@App_ValidMan", SqlDbType.VarChar,100),
					new SqlParameter("@App_ValidDate", SqlDbType.DateTime),
					new SqlParameter("@App_DelMan", SqlDbType.VarChar,100),
					new SqlParameter("@App_DelDate", SqlDbType.DateTime),
					new SqlParameter("@App_Note", SqlDbType.VarChar,100),
					new SqlParameter("@BYZD1", SqlDbType.VarChar,10),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,10),
					new SqlParameter("@BYZD3", SqlDbType.Decimal),
					new SqlParameter("@BYZD4", SqlDbType.Decimal)};
			// These fields are sent as they are, with none of the null handling that the optional
			// fields below receive.
			parameters[0].Value = model.App_Month;
			parameters[1].Value = model.App_Amt;
			parameters[2].Value = model.App_Tax;
			parameters[3].Value = model.App_FactAmt;
			parameters[4].Value = model.App_Code;
			parameters[5].Value = model.App_Date;
			// A null string is swapped for DBNull.Value because ADO.NET treats a parameter whose
			// Value is null as not supplied, not as SQL NULL.
			if (model.App_ValidMan != null)
				parameters[6].Value = model.App_ValidMan;
			else
				parameters[6].Value = DBNull.Value;
			// DateTime.MinValue stands for "no date" and is stored as NULL. This also keeps it
			// away from SQL Server's datetime type, whose range starts in 1753.
			if (model.App_ValidDate != DateTime.MinValue)
				parameters[7].Value = model.App_ValidDate;
			else
				parameters[7].Value = DBNull.Value;
			if (model.App_DelMan != null)
				parameters[8].Value = model.App_DelMan;
			else
				parameters[8].Value = DBNull.Value;
			if (model.App_DelDate != DateTime.MinValue)
				parameters[9].Value = model.App_DelDate;
			else
				parameters[9].Value = DBNull.Value;
			if (model.App_Note != null)
				parameters[10].Value = model.App_Note;
			else
				parameters[10].Value = DBNull.Value;
			if (model.BYZD1 != null)
				parameters[11].Value = model.BYZD1;
			else
				parameters[11].Value = DBNull.Value;
			if (model.BYZD2 != null)
				parameters[12].Value = model.BYZD2;
			else
				parameters[12].Value = DBNull.Value;
			// BYZD3 and BYZD4 are decimals and are passed through without any null mapping.
			parameters[13].Value = model.BYZD3;
			parameters[14].Value = model.BYZD4;

			// GetSingle returns the identity from the select, and GetInt turns it into the id that
			// this method returns.
			return SqlHelper.GetInt(SqlHelper.GetSingle(SqlHelper.LocalSqlServer, strSql.ToString(),parameters));
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.TiChenApply model)
		{
			// Every column except App_ID is overwritten, including App_Valid and App_IsDel, which
			// Add never sets. The model should therefore be fully populated, for example loaded
			// with GetModel, or stored values are replaced by whatever the model holds.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [TiChenApply] set ");
			strSql.Append("[App_Month]=@App_Month,");
			strSql.Append("[App_Amt]=@App_Amt,");
			strSql.Append("[App_Tax]=@App_Tax,");
			strSql.Append("[App_FactAmt]=@App_FactAmt,");
			strSql.Append("[App_Code]=@App_Code,");
			strSql.Append("[App_Date]=@App_Date,");
			strSql.Append("[App_Valid]=@App_Valid,");
			strSql.Append("[App_ValidMan]=@App_ValidMan,");
			strSql.Append("[App_ValidDate]=@App_ValidDate,");
			strSql.Append("[App_IsDel]=@App_IsDel,");
			strSql.Append("[App_DelMan]=@App_DelMan,");
			strSql.Append("[App_DelDate]=@App_DelDate,");
			strSql.Append("[App_Note]=@App_Note,");
			strSql.Append("[BYZD1]=@BYZD1,");
			strSql.Append("[BYZD2]=@BYZD2,");
			strSql.Append("[BYZD3]=@BYZD3,");
			strSql.Append("[BYZD4]=@BYZD4");
			strSql.Append(" where [App_ID]=@App_ID");
			// App_ID comes first in this array, so every index below is one higher than in Add.
			// When adding a column, keep the array and the index assignments in step.
			SqlParameter[] parameters = {
					new SqlParameter("@App_ID", SqlDbType.Int),
					new SqlParameter("@App_Month", SqlDbType.DateTime),
					new SqlParameter("@App_Amt", SqlDbType.Decimal),
					new SqlParameter("@App_Tax", SqlDbType.Decimal),
					new SqlParameter("@App_FactAmt", SqlDbType.Decimal),
					new SqlParameter("@App_Code", SqlDbType.VarChar,100),
					new SqlParameter("@App_Date", SqlDbType.DateTime),
					new SqlParameter("@App_Valid", SqlDbType.Int),
					new SqlParameter("@App_ValidMan", SqlDbType.VarChar,100),
					new SqlParameter("@App_ValidDate", SqlDbType.DateTime),
					new SqlParameter("@App_IsDel", SqlDbType.Int),
					new SqlParameter("@App_DelMan", SqlDbType.VarChar,100),
					new SqlParameter("@App_DelDate", SqlDbType.DateTime),
					new SqlParameter("@App_Note", SqlDbType.VarChar,100),
					new SqlParameter("@BYZD1", SqlDbType.VarChar,10),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,10),
					new SqlParameter("@BYZD3", SqlDbType.Decimal),
					new SqlParameter("@BYZD4", SqlDbType.Decimal)};
			parameters[0].Value = model.App_ID;
			parameters[1].Value = model.App_Month;
			parameters[2].Value = model.App_Amt;
			parameters[3].Value = model.App_Tax;
			parameters[4].Value = model.App_FactAmt;
			parameters[5].Value = model.App_Code;
			parameters[6].Value = model.App_Date;
			parameters[7].Value = model.App_Valid;
			if (model.App_ValidMan != null)
				parameters[8].Value = model.App_ValidMan;
			else
				parameters[8].Value = DBNull.Value;
			if (model.App_ValidDate != DateTime.MinValue)
				parameters[9].Value = model.App_ValidDate;
			else
				parameters[9].Value = DBNull.Value;
			parameters[10].Value = model.App_IsDel;
			if (model.App_DelMan != null)
				parameters[11].Value = model.App_DelMan;
			else
				parameters[11].Value = DBNull.Value;
			if (model.App_DelDate != DateTime.MinValue)
				parameters[12].Value = model.App_DelDate;
			else
				parameters[12].Value = DBNull.Value;
			if (model.App_Note != null)
				parameters[13].Value = model.App_Note;
			else
				parameters[13].Value = DBNull.Value;
			if (model.BYZD1 != null)
				parameters[14].Value = model.BYZD1;
			else
				parameters[14].Value = DBNull.Value;
			if (model.BYZD2 != null)
				parameters[15].Value = model.BYZD2;
			else
				parameters[15].Value = DBNull.Value;
			parameters[16].Value = model.BYZD3;
			parameters[17].Value = model.BYZD4;

			// ExecuteSql returns the affected row count, so false means no row had this App_ID.
			int rows=SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer, strSql.ToString(),parameters);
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
		public bool Delete(int App_ID)
		{
			// This removes the row outright rather than setting App_IsDel. It returns true only
			// when a row with the id existed and was deleted.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete [TiChenApply] ");
			strSql.Append(" where [App_ID]=@App_ID");
			SqlParameter[] parameters = {
					new SqlParameter("@App_ID", SqlDbType.Int)};
			parameters[0].Value = App_ID;

			int rows=SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer, strSql.ToString(),parameters);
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
		// The column and table names are passed as bracketed identifiers, and the result comes
		// straight from SqlHelper.GetMaxID.
		return SqlHelper.GetMaxID(SqlHelper.LocalSqlServer, "[App_ID]", "[TiChenApply]"); 
		}
		/// <summary>
		///  是否存在该记录
		/// </summary>
		public bool Exists(int App_ID)
		{
			// count(1) returns a single number, which SqlHelper.Exists turns into the bool.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [TiChenApply]");
			strSql.Append(" where [App_ID]= @App_ID");
			SqlParameter[] parameters = {
					new SqlParameter("@App_ID", SqlDbType.Int)			};
			parameters[0].Value = App_ID;

			return SqlHelper.Exists(SqlHelper.LocalSqlServer, strSql.ToString(),parameters);
		}

		/// <summary>
		/// 得到一个对象实例
		/// </summary>
		public Model.TiChenApply GetModel(int App_ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from [TiChenApply] ");
			strSql.Append(" where [App_ID]=@App_ID");
			SqlParameter[] parameters = {
					new SqlParameter("@App_ID", SqlDbType.Int)			};
			parameters[0].Value = App_ID;

			// Only the first row of the first table is mapped, and null is returned when no row
			// has this App_ID.
			DataSet ds=SqlHelper.Query(SqlHelper.LocalSqlServer, strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				DataRow dr = ds.Tables[0].Rows[0];				return GetModel(dr);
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
			// The given statement is run as is, with no parameters.
			return SqlHelper.Query(SqlHelper.LocalSqlServer, strSql);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.TiChenApply> GetList(string strSql)
		{
			// Rows come back as models through GetModel(DataRow), so the statement must select
			// every column that mapping reads.
			return GetList(GetDataSet(strSql));
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetDataSet(string strWhat,string strWhere,string strOrderby)
		{
			// An empty column list falls back to "*". The filter and sort text are given without
			// their keywords, which are prepended here: ("App_ID,App_Code", "App_IsDel=0", "App_ID
			// desc") produces select App_ID,App_Code from [TiChenApply] where App_IsDel=0 order by
			// App_ID desc.
			if(string.IsNullOrEmpty(strWhat))
				strWhat = "*";
			StringBuilder strSql=new StringBuilder("select "+strWhat+" from [TiChenApply]");
			if(!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" where "+strWhere);
			}
			if(!string.IsNullOrEmpty(strOrderby))
			{
				strSql.Append(" order by " + strOrderby);
			}
			return SqlHelper.Query(SqlHelper.LocalSqlServer, strSql.ToString());
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.TiChenApply> GetList(string strWhat, string strWhere, string strOrderby)
		{
            // GetModel(DataRow) reads all 18 columns by name, so a narrower strWhat makes the
            // DataRow indexer throw ArgumentException. Pass null or "*" here.
            return GetList(this.GetDataSet(strWhat, strWhere, strOrderby));
		}
        
        #endregion  BasicMethod
        #region ExtensionMethod
        

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.TiChenApply> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition,
            out int pageCount,out int count)
        {
            // PageList also reports a field list through fields, which is not used. pageCount and
            // count are passed back to the caller exactly as PageList sets them.
            string fields;
            DataSet ds = DBUtility.SqlHelper.PageList(SqlHelper.LocalSqlServer, 
                "[TiChenApply]", null, pageSize, pageIndex,
                fldSort, sort, strCondition, "App_ID", false, out pageCount, out count,out fields);
            return GetList(ds);
        }

		/// <summary>
		/// 得到一个对象实例
		/// </summary>
        private Model.TiChenApply GetModel(DataRow r)
		{
			// Each column goes through the matching SqlHelper.Get* converter. The row must contain
			// every column named here, or the indexer throws.
			Model.TiChenApply model=new Model.TiChenApply();
			     model.App_ID=SqlHelper.GetInt(r["App_ID"]);
			     model.App_Month=SqlHelper.GetDateTime(r["App_Month"]);
			     model.App_Amt=SqlHelper.GetDecimal(r["App_Amt"]);
			     model.App_Tax=SqlHelper.GetDecimal(r["App_Tax"]);
			     model.App_FactAmt=SqlHelper.GetDecimal(r["App_FactAmt"]);
			     model.App_Code=SqlHelper.GetString(r["App_Code"]);
			     model.App_Date=SqlHelper.GetDateTime(r["App_Date"]);
			     model.App_Valid=SqlHelper.GetInt(r["App_Valid"]);
			     model.App_ValidMan=SqlHelper.GetString(r["App_ValidMan"]);
			     model.App_ValidDate=SqlHelper.GetDateTime(r["App_ValidDate"]);
			     model.App_IsDel=SqlHelper.GetInt(r["App_IsDel"]);
			     model.App_DelMan=SqlHelper.GetString(r["App_DelMan"]);
			     model.App_DelDate=SqlHelper.GetDateTime(r["App_DelDate"]);
			     model.App_Note=SqlHelper.GetString(r["App_Note"]);
			     model.BYZD1=SqlHelper.GetString(r["BYZD1"]);
			     model.BYZD2=SqlHelper.GetString(r["BYZD2"]);
			     model.BYZD3=SqlHelper.GetDecimal(r["BYZD3"]);
			     model.BYZD4=SqlHelper.GetDecimal(r["BYZD4"]);
			return model;
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		private IList<Model.TiChenApply> GetList(DataSet ds)
		{
            // A table with no rows gives an empty list rather than null, but ds must hold at least
            // one table.
            var list = new List<Model.TiChenApply>();
			foreach (DataRow row in ds.Tables[0].Rows)
			{
                list.Add(GetModel(row));
			}
            return list;
		}
        #endregion  ExtensionMethod

        #region 扩充方法

        /// <summary>
        /// 向调差申请单表插入一行数据，同时返回该申请单的Id信息
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Add(SqlTransaction tran, Model.TiChenApply model)
        {
            // This uses the same SQL and parameter mapping as Add(model) but runs on the caller's
            // transaction, so the insert commits or rolls back with it. A change to either copy
            // must be made in both.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into [TiChenApply](");
            strSql.Append("[App_Month],[App_Amt],[App_Tax],[App_FactAmt],[App_Code],[App_Date],[App_ValidMan],[App_ValidDate],[App_DelMan],[App_DelDate],[App_Note],[BYZD1],[BYZD2],[BYZD3],[BYZD4])");
            strSql.Append(" values (");
            strSql.Append("@App_Month,@App_Amt,@App_Tax,@App_FactAmt,@App_Code,@App_Date,@App_ValidMan,@App_ValidDate,@App_DelMan,@App_DelDate,@App_Note,@BYZD1,@BYZD2,@BYZD3,@BYZD4)");
            strSql.Append(";select @@Identity"); //增加返回Id字段。 
            SqlParameter[] parameters = {
					new SqlParameter("@App_Month", SqlDbType.DateTime),
					new SqlParameter("@App_Amt", SqlDbType.Decimal),
					new SqlParameter("@App_Tax", SqlDbType.Decimal),
					new SqlParameter("@App_FactAmt", SqlDbType.Decimal),
					new SqlParameter("@App_Code", SqlDbType.VarChar,100),
					new SqlParameter("@App_Date", SqlDbType.DateTime),
					new SqlParameter("@App_ValidMan", SqlDbType.VarChar,100),
					new SqlParameter("@App_ValidDate", SqlDbType.DateTime),
					new SqlParameter("@App_DelMan", SqlDbType.VarChar,100),
					new SqlParameter("@App_DelDate", SqlDbType.DateTime),
					new SqlParameter("@App_Note", SqlDbType.VarChar,100),
					new SqlParameter("@BYZD1", SqlDbType.VarChar,10),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,10),
					new SqlParameter("@BYZD3", SqlDbType.Decimal),
					new SqlParameter("@BYZD4", SqlDbType.Decimal)};
            parameters[0].Value = model.App_Month;
            parameters[1].Value = model.App_Amt;
            parameters[2].Value = model.App_Tax;
            parameters[3].Value = model.App_FactAmt;
            parameters[4].Value = model.App_Code;
            parameters[5].Value = model.App_Date;
            if (model.App_ValidMan != null)
                parameters[6].Value = model.App_ValidMan;
            else
                parameters[6].Value = DBNull.Value;
            if (model.App_ValidDate != DateTime.MinValue)
                parameters[7].Value = model.App_ValidDate;
            else
                parameters[7].Value = DBNull.Value;
            if (model.App_DelMan != null)
                parameters[8].Value = model.App_DelMan;
            else
                parameters[8].Value = DBNull.Value;
            if (model.App_DelDate != DateTime.MinValue)
                parameters[9].Value = model.App_DelDate;
            else
                parameters[9].Value = DBNull.Value;
            if (model.App_Note != null)
                parameters[10].Value = model.App_Note;
            else
                parameters[10].Value = DBNull.Value;
            if (model.BYZD1 != null)
                parameters[11].Value = model.BYZD1;
            else
                parameters[11].Value = DBNull.Value;
            if (model.BYZD2 != null)
                parameters[12].Value = model.BYZD2;
            else
                parameters[12].Value = DBNull.Value;
            parameters[13].Value = model.BYZD3;
            parameters[14].Value = model.BYZD4;
            // DBHelper.ExecuteScalar returns the identity from the select, and GetInt turns it
            // into the header id that GenerateApply links the details to.
            return SqlHelper.GetInt(DBHelper.ExecuteScalar(tran, strSql.ToString(), parameters, CommandType.Text));
        }

        /// <summary>
        /// 生成调差申请单
        /// </summary>
        /// <param name="apply"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public bool GenerateApply(Model.TiChenApply apply, DataSet ds)
        {
            // One connection and one transaction cover the header insert and all detail inserts.
            // Nothing is kept unless the header id is above 0, ds has at least one row, and every
            // detail Add returns 1 or more.
            using (SqlConnection conn = new SqlConnection(SqlHelper.LocalSqlServer))
            {
                conn.Open();
                SqlTransaction tran = conn.BeginTransaction();
                bool success = true;
                try
                {
                    // The returned id becomes TC_ID on every detail row, so a value of 0 or less
                    // stops the whole apply.
                    int apply_id = Add(tran, apply); //向调差申请单表中插入一行申请数据
                    if (apply_id > 0)
                    {
                        //向调差明细表中插入明细数据
                        List<Model.TiChenMX> mxList = new List<Model.TiChenMX>();
                        // Each row must have BDDA_QiShu, BDDA_BankRoll, BDDA_BillID and BDDA_ID.
                        // BankRoll and ID are parsed from their ToString text, so a DBNull (which
                        // gives "") or non-numeric value throws FormatException, and the catch
                        // below rolls back the header.
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            Model.TiChenMX mx = new Model.TiChenMX();
                            mx.TC_ID = apply_id;
                            mx.TC_QiShu = row["BDDA_QiShu"].ToString();
                            mx.APP_Money = decimal.Parse(row["BDDA_BankRoll"].ToString());
                            mx.BYZD3 = row["BDDA_BillID"].ToString();
                            mx.BYZD5 = int.Parse(row["BDDA_ID"].ToString());
                            mxList.Add(mx);
                        }
                        // All rows are mapped before any detail is inserted. An empty table sets
                        // success to false, so the header insert is rolled back as well.
                        if (mxList.Count > 0)
                        {
                            foreach (Model.TiChenMX mx in mxList)
                            {
                                // Each detail goes in on the same tran. A result below 1 only
                                // marks failure, the remaining details are still attempted, and
                                // the rollback at the end discards them all.
                                int flg = new TiChenMX().Add(tran, mx);
                                if (flg < 1)
                                {
                                    success = false;
                                }
                            }
                        }
                        else
                        {
                            success = false;
                        }
                    }
                    else
                    {
                        success = false;
                    }

                    // Commit happens only here, after every insert. Any false result leads to one
                    // rollback of the header and all details together.
                    if (success)
                    {
                        tran.Commit();
                        return true;
                    }
                    else
                    {
                        tran.Rollback();
                        return false;
                    }
                }
                catch
                {
                    // Any exception from the inserts, parsing or commit ends in a rollback and
                    // false. The exception is not rethrown, so the caller only sees false.
                    tran.Rollback();
                    return false;
                }
            }
        }


        /// <summary>
        /// 审核调差申请单
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public int AuditApply(string strSql)
        {
            // The caller's statement runs in its own transaction, which is committed only when it
            // affects at least one row. The count is returned either way: a statement touching no
            // rows is rolled back and 0 is returned. An exception from ExecuteNonQuery leaves this
            // method, and the using block closes the connection.
            using (SqlConnection conn = new SqlConnection(SqlHelper.LocalSqlServer))
            {
                conn.Open();
                SqlTransaction tran = conn.BeginTransaction();
                int iResult = DBHelper.ExecuteNonQuery(tran, strSql);
                if (iResult>0)
                {
                    tran.Commit();
                }
                else
                {
                    tran.Rollback();
                }
                return iResult;
            }
        }

        /// <summary>
        /// 依据条件删除申请行数据
        /// </summary>
        /// <param name="strSql"></param>
        public void DeleteApply(string strSql)
        {
            // This runs the caller's statement with no transaction and discards the affected row
            // count, so the caller cannot tell whether anything was deleted.
            DBHelper.ExecuteNonQuery(strSql);
        }

        #endregion 扩充方法
    }
}
