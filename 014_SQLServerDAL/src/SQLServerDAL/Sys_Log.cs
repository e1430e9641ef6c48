/*
 * Maps rows of the CustomerIdentity table to Model.CustomerIdentity objects and back, sending SQL
 * through SqlHelper on the LocalSqlServer connection. The writes (Add, Update, Delete) build
 * command text with typed SqlParameter arrays, and turn null strings and DateTime.MinValue dates
 * into DBNull. The reads go through SqlHelper.Query or SqlHelper.PageList into a DataSet. The
 * private GetList(DataSet) and GetModel(DataRow) pair then converts its first table row by row, so
 * every method that returns a list or a model shares that one mapping. The class holds no state,
 * and each call builds its own command and parameters.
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
    /// 数据访问类:CustomerIdentity
    /// </summary>
    public class CustomerIdentity : ICustomerIdentity
    {
	/// <summary>
	/// The constructor takes no arguments and does nothing, because the class has no fields to set
	/// up.
	/// </summary>
	public CustomerIdentity()
	{

	}		
      
	#region  BasicMethod

        #region  ExtensionMethod


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.CustomerIdentity model)
        {
            // The insert names twenty columns. CI_ID, CI_AddTime, CI_valid and CI_DEL are not
            // among them, so whatever the model holds in those properties is not written by this
            // method.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into [CustomerIdentity](");
            strSql.Append("[CI_CustomerCode],[CI_Reciver],[CI_Identity],[CI_PIC],[CI_Mobile],[CI_Phone],[CI_Bank],[CI_TotalBankName],[CI_BankCark],[CI_Remark],[CI_Validor],[CI_ValidTime],[CI_DelOP],[CI_DelTime],[BYZD1],[BYZD2],[BYZD3],[BYZD4],[BYZD5],[BYZD6])");
            strSql.Append(" values (");
            strSql.Append("@CI_CustomerCode,@CI_Reciver,@CI_Identity,@CI_PIC,@CI_Mobile,@CI_Phone,@CI_Bank,@CI_TotalBankName,@CI_BankCark,@CI_Remark,@CI_Validor,@CI_ValidTime,@CI_DelOP,@CI_DelTime,@BYZD1,@BYZD2,@BYZD3,@BYZD4,@BYZD5,@BYZD6)");
            // Appending this to the same batch makes the identity produced by the insert the
            // single value read back, so the new row's CI_ID is returned without a second round
            // trip.
            strSql.Append(";select @@Identity");
            // The array order must match the index assignments below: index 0 is CI_CustomerCode
            // and index 19 is BYZD6. The sizes given, such as 100 for CI_BankCark and 200 for
            // CI_Remark, set each parameter's length.
            SqlParameter[] parameters = {
					new SqlParameter("@CI_CustomerCode", SqlDbType.VarChar,50),
					new SqlParameter("@CI_Reciver", SqlDbType.VarChar,50),
					new SqlParameter("@CI_Identity", SqlDbType.VarChar,50),
					new SqlParameter("@CI_PIC", SqlDbType.VarChar,50),
					new SqlParameter("@CI_Mobile", SqlDbType.VarChar,50),
					new SqlParameter("@CI_Phone", SqlDbType.VarChar,50),
					new SqlParameter("@CI_Bank", SqlDbType.VarChar,50),
					new SqlParameter("@CI_TotalBankName", SqlDbType.VarChar,50),
					new SqlParameter("@CI_BankCark", SqlDbType.VarChar,100),
					new SqlParameter("@CI_Remark", SqlDbType.VarChar,200),
					new SqlParameter("@CI_Validor", SqlDbType.VarChar,50),
					new SqlParameter("@CI_ValidTime", SqlDbType.DateTime),
					new SqlParameter("@CI_DelOP", SqlDbType.VarChar,50),
					new SqlParameter("@CI_DelTime", SqlDbType.DateTime),
                    new SqlParameter("@BYZD1", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD5", SqlDbType.Int,4),
					new SqlParameter("@BYZD6", SqlDbType.Int,4)};
            // The first five fields are assigned directly, with no null check.
            parameters[0].Value = model.CI_CustomerCode;
            parameters[1].Value = model.CI_Reciver;
            parameters[2].Value = model.CI_Identity;
            parameters[3].Value = model.CI_PIC;
            parameters[4].Value = model.CI_Mobile;
            // For optional string columns a null in the model becomes DBNull.Value, which
            // SqlClient sends as SQL NULL. A plain null Value would count as a parameter that was
            // not supplied.
            if (model.CI_Phone != null)
            {
                parameters[5].Value = model.CI_Phone;
            }
            else
            {
                parameters[5].Value = DBNull.Value;
            }
            parameters[6].Value = model.CI_Bank;
            parameters[7].Value = model.CI_TotalBankName;
            parameters[8].Value = model.CI_BankCark;
            if (model.CI_Remark != null)
            {
                parameters[9].Value = model.CI_Remark;
            }
            else
            {
                parameters[9].Value = DBNull.Value;
            }
            if (model.CI_Validor != null)
            {
                parameters[10].Value = model.CI_Validor;
            }
            else
            {
                parameters[10].Value = DBNull.Value;
            }
            // A DateTime cannot be null, so DateTime.MinValue serves as "no value". A model whose
            // CI_ValidTime was never set stores NULL, and this keeps year 1 away from SQL Server's
            // datetime type, which starts at 1753.
            if (model.CI_ValidTime != DateTime.MinValue)
            {
                parameters[11].Value = model.CI_ValidTime;
            }
            else
            {
                parameters[11].Value = DBNull.Value;
            }
            if (model.CI_DelOP != null)
            {
                parameters[12].Value = model.CI_DelOP;
            }
            else
            {
                parameters[12].Value = DBNull.Value;
            }
            // CI_DelTime follows the same MinValue-to-NULL rule as CI_ValidTime.
            if (model.CI_DelTime != DateTime.MinValue)
            {
                parameters[13].Value = model.CI_DelTime;
            }
            else
            {
                parameters[13].Value = DBNull.Value;
            }
            if (model.BYZD1 != null)
            {
                parameters[14].Value = model.BYZD1;
            }
            else
            {
                parameters[14].Value = DBNull.Value;
            }
            if (model.BYZD2 != null)
            {
                parameters[15].Value = model.BYZD2;
            }
            else
            {
                parameters[15].Value = DBNull.Value;
            }
            if (model.BYZD3 != null)
            {
                parameters[16].Value = model.BYZD3;
            }
            else
            {
                parameters[16].Value = DBNull.Value;
            }
            if (model.BYZD4 != null)
            {
                parameters[17].Value = model.BYZD4;
            }
            else
            {
                parameters[17].Value = DBNull.Value;
            }
            // The two int fields are assigned without a null or sentinel check, so the stored
            // value is exactly what the model holds.
            parameters[18].Value = model.BYZD5;
            parameters[19].Value = model.BYZD6;
            // The scalar from the batch goes through SqlHelper.GetInt to produce the id returned
            // to the caller.
            return SqlHelper.GetInt(SqlHelper.GetSingle(SqlHelper.LocalSqlServer, strSql.ToString(), parameters));
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.CustomerIdentity model)
        {
            // The update writes all 23 columns other than CI_ID, including CI_AddTime, CI_valid
            // and CI_DEL, which Add leaves out. The model should therefore be fully loaded, for
            // example through GetModel, before it is passed in. Any property left at its default
            // is written over the stored value.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update [CustomerIdentity] set ");
            strSql.Append("[CI_CustomerCode]=@CI_CustomerCode,");
            strSql.Append("[CI_Reciver]=@CI_Reciver,");
            strSql.Append("[CI_Identity]=@CI_Identity,");
            strSql.Append("[CI_PIC]=@CI_PIC,");
            strSql.Append("[CI_Mobile]=@CI_Mobile,");
            strSql.Append("[CI_Phone]=@CI_Phone,");
            strSql.Append("[CI_Bank]=@CI_Bank,");
            strSql.Append("[CI_TotalBankName]=@CI_TotalBankName,");
            strSql.Append("[CI_BankCark]=@CI_BankCark,");
            strSql.Append("[CI_Remark]=@CI_Remark,");
            strSql.Append("[CI_AddTime]=@CI_AddTime,");
            strSql.Append("[CI_valid]=@CI_valid,");
            strSql.Append("[CI_Validor]=@CI_Validor,");
            strSql.Append("[CI_ValidTime]=@CI_ValidTime,");
            strSql.Append("[CI_DEL]=@CI_DEL,");
            strSql.Append("[CI_DelOP]=@CI_DelOP,");
            strSql.Append("[CI_DelTime]=@CI_DelTime,");
            strSql.Append("[BYZD1]=@BYZD1,");
            strSql.Append("[BYZD2]=@BYZD2,");
            strSql.Append("[BYZD3]=@BYZD3,");
            strSql.Append("[BYZD4]=@BYZD4,");
            strSql.Append("[BYZD5]=@BYZD5,");
            strSql.Append("[BYZD6]=@BYZD6");
            strSql.Append(" where [CI_ID]=@CI_ID");
            // Here index 0 is CI_ID, which shifts every other index by one compared with Add. For
            // example, CI_Phone is index 6 here and index 5 in Add, so edits to one array must be
            // matched in the assignments that follow.
            SqlParameter[] parameters = {
					new SqlParameter("@CI_ID", SqlDbType.Int,4),
					new SqlParameter("@CI_CustomerCode", SqlDbType.VarChar,50),
					new SqlParameter("@CI_Reciver", SqlDbType.VarChar,50),
					new SqlParameter("@CI_Identity", SqlDbType.VarChar,50),
					new SqlParameter("@CI_PIC", SqlDbType.VarChar,50),
					new SqlParameter("@CI_Mobile", SqlDbType.VarChar,50),
					new SqlParameter("@CI_Phone", SqlDbType.VarChar,50),
					new SqlParameter("@CI_Bank", SqlDbType.VarChar,50),
					new SqlParameter("@CI_TotalBankName", SqlDbType.VarChar,50),
					new SqlParameter("@CI_BankCark", SqlDbType.VarChar,100),
					new SqlParameter("@CI_Remark", SqlDbType.VarChar,200),
					new SqlParameter("@CI_AddTime", SqlDbType.DateTime),
					new SqlParameter("@CI_valid", SqlDbType.Int,4),
					new SqlParameter("@CI_Validor", SqlDbType.VarChar,50),
					new SqlParameter("@CI_ValidTime", SqlDbType.DateTime),
					new SqlParameter("@CI_DEL", SqlDbType.Int,4),
					new SqlParameter("@CI_DelOP", SqlDbType.VarChar,50),
					new SqlParameter("@CI_DelTime", SqlDbType.DateTime),
					new SqlParameter("@BYZD1", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD5", SqlDbType.Int,4),
					new SqlParameter("@BYZD6", SqlDbType.Int,4)};
            parameters[0].Value = model.CI_ID;
            parameters[1].Value = model.CI_CustomerCode;
            parameters[2].Value = model.CI_Reciver;
            parameters[3].Value = model.CI_Identity;
            parameters[4].Value = model.CI_PIC;
            parameters[5].Value = model.CI_Mobile;
            if (model.CI_Phone != null)
            {
                parameters[6].Value = model.CI_Phone;
            }
            else
            {
                parameters[6].Value = DBNull.Value;
            }
            parameters[7].Value = model.CI_Bank;
            parameters[8].Value = model.CI_TotalBankName;
            parameters[9].Value = model.CI_BankCark;
            if (model.CI_Remark != null)
            {
                parameters[10].Value = model.CI_Remark;
            }
            else
            {
                parameters[10].Value = DBNull.Value;
            }
            // CI_AddTime is sent without the MinValue check used for CI_ValidTime and CI_DelTime,
            // so the model must carry a date that SQL Server's datetime type accepts.
            parameters[11].Value = model.CI_AddTime;
            parameters[12].Value = model.CI_valid;
            if (model.CI_Validor != null)
            {
                parameters[13].Value = model.CI_Validor;
            }
            else
            {
                parameters[13].Value = DBNull.Value;
            }
            if (model.CI_ValidTime != DateTime.MinValue)
            {
                parameters[14].Value = model.CI_ValidTime;
            }
            else
            {
                parameters[14].Value = DBNull.Value;
            }
            // CI_valid and CI_DEL are plain ints sent as they are, like CI_valid at index 12.
            parameters[15].Value = model.CI_DEL;
            if (model.CI_DelOP != null)
            {
                parameters[16].Value = model.CI_DelOP;
            }
            else
            {
                parameters[16].Value = DBNull.Value;
            }
            if (model.CI_DelTime != DateTime.MinValue)
            {
                parameters[17].Value = model.CI_DelTime;
            }
            else
            {
                parameters[17].Value = DBNull.Value;
            }
            if (model.BYZD1 != null)
            {
                parameters[18].Value = model.BYZD1;
            }
            else
            {
                parameters[18].Value = DBNull.Value;
            }
            if (model.BYZD2 != null)
            {
                parameters[19].Value = model.BYZD2;
            }
            else
            {
                parameters[19].Value = DBNull.Value;
            }
            if (model.BYZD3 != null)
            {
                parameters[20].Value = model.BYZD3;
            }
            else
            {
                parameters[20].Value = DBNull.Value;
            }
            if (model.BYZD4 != null)
            {
                parameters[21].Value = model.BYZD4;
            }
            else
            {
                parameters[21].Value = DBNull.Value;
            }
            parameters[22].Value = model.BYZD5;
            parameters[23].Value = model.BYZD6;

            // The method returns true only when the number returned by SqlHelper.ExecuteSql is
            // positive.
            return SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer, strSql.ToString(), parameters) > 0;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int CI_ID)
        {

            // This removes the row by its CI_ID. It does not touch the CI_DEL, CI_DelOP and
            // CI_DelTime columns, which only Update sets.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete [CustomerIdentity] ");
            strSql.Append(" where [CI_ID]=@CI_ID");
            SqlParameter[] parameters = {
					new SqlParameter("@CI_ID", SqlDbType.Int,4)};
            parameters[0].Value = CI_ID;

            return SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer, strSql.ToString(), parameters) > 0;
        }
        /// <summary>
        /// 获取最大编号
        /// </summary>
        public int GetMaxId()
        {
            // The column and table names are passed already bracketed, and SqlHelper.GetMaxID
            // produces the number returned.
            return SqlHelper.GetMaxID(SqlHelper.LocalSqlServer, "[CI_ID]", "[CustomerIdentity]");
        }
        /// <summary>
        /// 记录是否存在
        /// </summary>
        public bool Exists(int CI_ID)
        {
            // The count query filtered on CI_ID is passed to SqlHelper.Exists, which produces the
            // bool returned.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) from [CustomerIdentity]");
            strSql.Append(" where [CI_ID]= @CI_ID");
            SqlParameter[] parameters = {
					new SqlParameter("@CI_ID", SqlDbType.Int,4)};
            parameters[0].Value = CI_ID;

            return SqlHelper.Exists(SqlHelper.LocalSqlServer, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.CustomerIdentity GetModel(int CI_ID)
        {
            // Using select * lets GetModel(DataRow) find every column it reads by name. Only the
            // first row is mapped, and null comes back when no row matches, so callers must check
            // for null before using the result.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select * from [CustomerIdentity] ");
            strSql.Append(" where [CI_ID]=@CI_ID");
            SqlParameter[] parameters = {
					new SqlParameter("@CI_ID", SqlDbType.Int,4)};
            parameters[0].Value = CI_ID;

            DataSet ds = SqlHelper.Query(SqlHelper.LocalSqlServer, strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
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
            // The statement runs exactly as the caller wrote it, with no parameters added.
            return SqlHelper.Query(SqlHelper.LocalSqlServer, strSql);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.CustomerIdentity> GetList(string strSql)
        {
            // The query must return every column that GetModel(DataRow) reads. It indexes each
            // column by name, and a DataRow indexer throws ArgumentException for a column the
            // result lacks.
            return GetList(GetDataSet(strSql));
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetDataSet(string strWhat,string strWhere, string strOrderby)
        {
            // An empty strWhat defaults to "*". A non-empty strWhere or strOrderby is appended as
            // SQL text after " where " or " order by ". For example, ("CI_ID,CI_Mobile",
            // "CI_DEL=0", "CI_ID desc") gives "select CI_ID,CI_Mobile from [CustomerIdentity]
            // where CI_DEL=0 order by CI_ID desc".
            StringBuilder strSql=new StringBuilder();
            if (string.IsNullOrEmpty(strWhat))
                strWhat = "*";
            strSql = new StringBuilder("select " + strWhat + " from [CustomerIdentity]");
            if (!string.IsNullOrEmpty(strWhere))
                strSql.Append(" where " + strWhere);
            if (!string.IsNullOrEmpty(strOrderby))
                strSql.Append(" order by " + strOrderby);
            return SqlHelper.Query(SqlHelper.LocalSqlServer, strSql.ToString());
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.CustomerIdentity> GetList(string strWhat, string strWhere, string strOrderby)
        {
            // The mapping reads all 24 columns. A strWhat that names only some of them, like
            // "CI_ID,CI_Mobile" in the example above, makes this overload throw. An empty strWhat
            // or "*" maps cleanly.
            return GetList(GetDataSet(strWhat, strWhere, strOrderby));
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IList<Model.CustomerIdentity> GetList(int pageSize,int pageIndex,string fldSort, bool sort, string strCondition, out int pageCount,out int count)
        {
            string sqlPage;
            // SqlHelper.PageList does the paging over [CustomerIdentity], with CI_ID passed as a
            // key column argument alongside the caller's page size, index, sort field, direction
            // and condition. It fills pageCount and count through the out parameters. The
            // generated page SQL in sqlPage is received but not used.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[CustomerIdentity]", null, pageSize, pageIndex, fldSort, sort, strCondition, "CI_ID", false, out pageCount, out count, out sqlPage);
            return GetList(ds);
        }
        /// <summary>
        /// 从DataRow中读取model
        /// </summary>
        private Model.CustomerIdentity GetModel(DataRow r)
        {
            // Each of the 24 columns is read by name and converted with the SqlHelper helper that
            // matches the property type: GetInt for CI_ID, CI_valid, CI_DEL, BYZD5 and BYZD6,
            // GetDateTime for the three dates, and GetString for the rest.
            Model.CustomerIdentity model = new Model.CustomerIdentity();
            model.CI_ID = SqlHelper.GetInt(r["CI_ID"]);
            model.CI_CustomerCode = SqlHelper.GetString(r["CI_CustomerCode"]);
            model.CI_Reciver = SqlHelper.GetString(r["CI_Reciver"]);
            model.CI_Identity = SqlHelper.GetString(r["CI_Identity"]);
            model.CI_PIC = SqlHelper.GetString(r["CI_PIC"]);
            model.CI_Mobile = SqlHelper.GetString(r["CI_Mobile"]);
            model.CI_Phone = SqlHelper.GetString(r["CI_Phone"]);
            model.CI_Bank = SqlHelper.GetString(r["CI_Bank"]);
            model.CI_TotalBankName = SqlHelper.GetString(r["CI_TotalBankName"]);
            model.CI_BankCark = SqlHelper.GetString(r["CI_BankCark"]);
            model.CI_Remark = SqlHelper.GetString(r["CI_Remark"]);
            model.CI_AddTime = SqlHelper.GetDateTime(r["CI_AddTime"]);
            model.CI_valid = SqlHelper.GetInt(r["CI_valid"]);
            model.CI_Validor = SqlHelper.GetString(r["CI_Validor"]);
            model.CI_ValidTime = SqlHelper.GetDateTime(r["CI_ValidTime"]);
            model.CI_DEL = SqlHelper.GetInt(r["CI_DEL"]);
            model.CI_DelOP = SqlHelper.GetString(r["CI_DelOP"]);
            model.CI_DelTime = SqlHelper.GetDateTime(r["CI_DelTime"]);
            model.BYZD1 = SqlHelper.GetString(r["BYZD1"]);
            model.BYZD2 = SqlHelper.GetString(r["BYZD2"]);
            model.BYZD3 = SqlHelper.GetString(r["BYZD3"]);
            model.BYZD4 = SqlHelper.GetString(r["BYZD4"]);
            model.BYZD5 = SqlHelper.GetInt(r["BYZD5"]);
            model.BYZD6 = SqlHelper.GetInt(r["BYZD6"]);
            return model;
        }
        /// <summary>
        /// 从数据集中获取数据列表
        /// </summary>
        private IList<Model.CustomerIdentity> GetList(DataSet ds)
        {
            // Only Tables[0] is converted, in row order. A query that returns no rows gives an
            // empty list, not null.
            IList<Model.CustomerIdentity> mList = new List<Model.CustomerIdentity>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                mList.Add(GetModel(r));
            }
            return mList;
        }
        #endregion

        #endregion
    }
}
