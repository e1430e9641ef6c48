/*
 * Maps a customer record model to SQL Server and back, mostly through stored procedures. Add and
 * Update build positional parameter arrays and fill them by index, turning null strings and
 * DateTime.MinValue into DBNull. Every read that yields rows, whether by key, by nickname, in
 * full, paged or filtered, ends in the private row mapper, either directly or through the
 * DataSet-to-list helper, so a column change there affects every query. The class keeps no fields,
 * so each call builds its own parameters and nothing carries over between calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using IDAL;
using DBUtility;
namespace SQLServerDAL
{
    /// <summary>
    /// Implements IV_CUSTOMER_AUTO. Each method issues one or two independent database calls, so
    /// callers need no call order.
    /// </summary>
    public class V_CUSTOMER_AUTO : IV_CUSTOMER_AUTO
    {
        public V_CUSTOMER_AUTO()
        { }
        /// <summary>
        /// Inserts one record through sp_V_CUSTOMER_AUTO_ADD and returns the model's own VC_CODE as
        /// the key rather than anything generated by the database. Only 34 columns are sent;
        /// VC_STOP, CREDIT_FS and VC_ADDJF are not part of the insert.
        /// </summary>
        public string Add(Model.V_CUSTOMER_AUTO model)
        {
            // Filled from the out argument of SqlHelper.RunProcedure and used only to decide
            // between returning the code and returning null.
            int result;
            // Values below are assigned by array index, not by name, so an entry inserted or moved
            // here shifts every later index and silently sends values to the wrong parameters.
            SqlParameter[] parameters = {
					new SqlParameter("@VC_CODE", SqlDbType.VarChar,50),
					new SqlParameter("@VC_LASTLOGINTIME", SqlDbType.DateTime),
					new SqlParameter("@VC_PWDQUESTION", SqlDbType.VarChar,200),
					new SqlParameter("@VC_PWDANSWER", SqlDbType.VarChar,200),
					new SqlParameter("@VC_PROVINCE", SqlDbType.VarChar,6),
					new SqlParameter("@VC_CITY", SqlDbType.VarChar,6),
					new SqlParameter("@VC_AREA", SqlDbType.VarChar,6),
					new SqlParameter("@VC_ADDRESS", SqlDbType.VarChar,200),
					new SqlParameter("@BYZD1", SqlDbType.Int),
					new SqlParameter("@BYZD2", SqlDbType.Int),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.Int),
					new SqlParameter("@BYZD5", SqlDbType.Float),
					new SqlParameter("@BYZD6", SqlDbType.Float),
					new SqlParameter("@BYZD7", SqlDbType.Float),
					new SqlParameter("@BYZD8", SqlDbType.Float),
					new SqlParameter("@BYZD9", SqlDbType.VarChar,1000),
					new SqlParameter("@BYZD10", SqlDbType.VarChar,1000),
					new SqlParameter("@BYZD11", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD12", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD13", SqlDbType.DateTime),
					new SqlParameter("@BYZD14", SqlDbType.DateTime),
					new SqlParameter("@CustomerLevel", SqlDbType.VarChar,200),
                    new SqlParameter("@CreatDateTime", SqlDbType.DateTime),
					new SqlParameter("@VC_Note", SqlDbType.VarChar,1000),
					new SqlParameter("@BYZD15", SqlDbType.VarChar,50),//备用字段---15
                    new SqlParameter("@BYZD16", SqlDbType.VarChar,50),//专员ID
                    new SqlParameter("@BYZD17", SqlDbType.VarChar,50),
                    new SqlParameter("@BYZD18", SqlDbType.VarChar,50),
                    new SqlParameter("@CardNO", SqlDbType.VarChar,50),
                     new SqlParameter("@CompanyPhone", SqlDbType.VarChar,50),
                     new SqlParameter("@CertiFicateType", SqlDbType.Int),
                     new SqlParameter("@AddressType", SqlDbType.Int),
                     new SqlParameter("@PhoneMessage", SqlDbType.Int)
                     };
            parameters[0].Value = model.VC_CODE;
            // DateTime.MinValue stands for "no value" and becomes DBNull; the cast to object lets
            // both branches of the conditional share one type.
            parameters[1].Value = model.VC_LASTLOGINTIME != DateTime.MinValue ? (object)model.VC_LASTLOGINTIME : System.DBNull.Value;
            // Null strings are swapped for DBNull because an SqlParameter whose Value is null is
            // treated by ADO.NET as not supplied, not as SQL NULL. The same pattern repeats for
            // every string field below.
            if (model.VC_PWDQUESTION != null)
                parameters[2].Value = model.VC_PWDQUESTION;
            else
                parameters[2].Value = System.DBNull.Value;
            if (model.VC_PWDANSWER != null)
                parameters[3].Value = model.VC_PWDANSWER;
            else
                parameters[3].Value = System.DBNull.Value;
            if (model.VC_PROVINCE != null)
                parameters[4].Value = model.VC_PROVINCE;
            else
                parameters[4].Value = System.DBNull.Value;
            if (model.VC_CITY != null)
                parameters[5].Value = model.VC_CITY;
            else
                parameters[5].Value = System.DBNull.Value;
            if (model.VC_AREA != null)
                parameters[6].Value = model.VC_AREA;
            else
                parameters[6].Value = System.DBNull.Value;
            if (model.VC_ADDRESS != null)
                parameters[7].Value = model.VC_ADDRESS;
            else
                parameters[7].Value = System.DBNull.Value;
            // The int and number fields go through unchanged, so a zero in the model is stored as
            // 0, never as NULL.
            parameters[8].Value = model.BYZD1;
            parameters[9].Value = model.BYZD2;
            parameters[10].Value = model.BYZD3;
            parameters[11].Value = model.BYZD4;
            // BYZD5 to BYZD8 are sent as Float here but read back with GetDecimal in the row
            // mapper.
            parameters[12].Value = model.BYZD5;
            parameters[13].Value = model.BYZD6;
            parameters[14].Value = model.BYZD7;
            parameters[15].Value = model.BYZD8;
            if (model.BYZD9 != null)
                parameters[16].Value = model.BYZD9;
            else
                parameters[16].Value = System.DBNull.Value;
            if (model.BYZD10 != null)
                parameters[17].Value = model.BYZD10;
            else
                parameters[17].Value = System.DBNull.Value;
            if (model.BYZD11 != null)
                parameters[18].Value = model.BYZD11;
            else
                parameters[18].Value = System.DBNull.Value;
            if (model.BYZD12 != null)
                parameters[19].Value = model.BYZD12;
            else
                parameters[19].Value = System.DBNull.Value;
            // BYZD13 uses only the MinValue test, while BYZD14 and CreatDateTime below also test
            // for null before the MinValue check.
            parameters[20].Value = model.BYZD13 != DateTime.MinValue ? (object)model.BYZD13 : System.DBNull.Value;
            if (model.BYZD14 != null && model.BYZD14 != DateTime.MinValue)
                parameters[21].Value = model.BYZD14;
            else
                parameters[21].Value = System.DBNull.Value;
            if (model.CustomerLevel != null)
                parameters[22].Value = model.CustomerLevel;
            else
                parameters[22].Value = System.DBNull.Value;
            if (model.CreatDateTime != null && model.CreatDateTime != DateTime.MinValue)
                parameters[23].Value = model.CreatDateTime;
            else
                parameters[23].Value = System.DBNull.Value;
            if (model.VC_Note != null)
                parameters[24].Value = model.VC_Note;
            else
                parameters[24].Value = System.DBNull.Value;
            if (model.BYZD15 != null)
                parameters[25].Value = model.BYZD15;
            else
                parameters[25].Value = System.DBNull.Value;
            //专员ID
            if (model.BYZD16 != null)
                parameters[26].Value = model.BYZD16;
            else
                parameters[26].Value = System.DBNull.Value;
            if (model.BYZD17 != null)
                parameters[27].Value = model.BYZD17;
            else
                parameters[27].Value = System.DBNull.Value;
            if (model.BYZD18 != null)
                parameters[28].Value = model.BYZD18;
            else
                parameters[28].Value = System.DBNull.Value;
            if (model.CardNO != null)
                parameters[29].Value = model.CardNO;
            else
                parameters[29].Value = System.DBNull.Value;
            if (model.CompanyPhone != null)
                parameters[30].Value = model.CompanyPhone;
            else
                parameters[30].Value = System.DBNull.Value;
            // CertiFicateType, AddressType and PhoneMessage are ints passed as they are, so 0 is
            // written as 0.
            parameters[31].Value = model.CertiFicateType;
            parameters[32].Value = model.AddressType;
            parameters[33].Value = model.PhoneMessage;
            // The procedure name and the order of the array together define the contract with the
            // database; both must change together.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_CUSTOMER_AUTO_ADD", parameters, out result);
            // For example, a result of 1 returns the caller's VC_CODE and a result of 0 returns
            // null, so callers detect failure by checking for null.
            if (result > 0)
                return model.VC_CODE;
            else
                return null;
        }
        /// <summary>
        /// Rewrites the record identified by model.VC_CODE through sp_V_CUSTOMER_AUTO_Update and
        /// returns whether the reported result was positive.
        /// </summary>
        public bool Update(Model.V_CUSTOMER_AUTO model)
        {
            int result;
            // The first 34 entries match Add's array in the same order, so indexes 0 to 33 are
            // filled exactly as in Add. VC_STOP and CREDIT_FS are added at indexes 34 and 35.
            SqlParameter[] parameters = {
					new SqlParameter("@VC_CODE", SqlDbType.VarChar,50),
					new SqlParameter("@VC_LASTLOGINTIME", SqlDbType.DateTime),
					new SqlParameter("@VC_PWDQUESTION", SqlDbType.VarChar,200),
					new SqlParameter("@VC_PWDANSWER", SqlDbType.VarChar,200),
					new SqlParameter("@VC_PROVINCE", SqlDbType.VarChar,6),
					new SqlParameter("@VC_CITY", SqlDbType.VarChar,6),
					new SqlParameter("@VC_AREA", SqlDbType.VarChar,6),
					new SqlParameter("@VC_ADDRESS", SqlDbType.VarChar,200),
					new SqlParameter("@BYZD1", SqlDbType.Int),
					new SqlParameter("@BYZD2", SqlDbType.Int),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.Int),
					new SqlParameter("@BYZD5", SqlDbType.Float),
					new SqlParameter("@BYZD6", SqlDbType.Float),
					new SqlParameter("@BYZD7", SqlDbType.Float),
					new SqlParameter("@BYZD8", SqlDbType.Float),
					new SqlParameter("@BYZD9", SqlDbType.VarChar,1000),
					new SqlParameter("@BYZD10", SqlDbType.VarChar,1000),
					new SqlParameter("@BYZD11", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD12", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD13", SqlDbType.DateTime),
					new SqlParameter("@BYZD14", SqlDbType.DateTime),
					new SqlParameter("@CustomerLevel", SqlDbType.VarChar,200),
                    new SqlParameter("@CreatDateTime", SqlDbType.DateTime),
					new SqlParameter("@VC_Note", SqlDbType.VarChar,1000),
					new SqlParameter("@BYZD15", SqlDbType.VarChar,50),
                     new SqlParameter("@BYZD16", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD17", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD18", SqlDbType.VarChar,50),
                    new SqlParameter("@CardNO", SqlDbType.VarChar,50),
                     new SqlParameter("@CompanyPhone", SqlDbType.VarChar,50),
                     new SqlParameter("@CertiFicateType", SqlDbType.Int),
                                             new SqlParameter("@AddressType", SqlDbType.Int),
                     new SqlParameter("@PhoneMessage", SqlDbType.Int),
                    new SqlParameter("@VC_STOP", SqlDbType.Int) ,//是否冻结
                    new SqlParameter("@CREDIT_FS", SqlDbType.Decimal)
                                        };
            // Index 0 is the key that selects which record the procedure updates.
            parameters[0].Value = model.VC_CODE;
            parameters[1].Value = model.VC_LASTLOGINTIME != DateTime.MinValue ? (object)model.VC_LASTLOGINTIME : System.DBNull.Value;
            if (model.VC_PWDQUESTION != null)
                parameters[2].Value = model.VC_PWDQUESTION;
            else
                parameters[2].Value = System.DBNull.Value;
            if (model.VC_PWDANSWER != null)
                parameters[3].Value = model.VC_PWDANSWER;
            else
                parameters[3].Value = System.DBNull.Value;
            if (model.VC_PROVINCE != null)
                parameters[4].Value = model.VC_PROVINCE;
            else
                parameters[4].Value = System.DBNull.Value;
            if (model.VC_CITY != null)
                parameters[5].Value = model.VC_CITY;
            else
                parameters[5].Value = System.DBNull.Value;
            if (model.VC_AREA != null)
                parameters[6].Value = model.VC_AREA;
            else
                parameters[6].Value = System.DBNull.Value;
            if (model.VC_ADDRESS != null)
                parameters[7].Value = model.VC_ADDRESS;
            else
                parameters[7].Value = System.DBNull.Value;
            parameters[8].Value = model.BYZD1;
            parameters[9].Value = model.BYZD2;
            parameters[10].Value = model.BYZD3;
            parameters[11].Value = model.BYZD4;
            parameters[12].Value = model.BYZD5;
            parameters[13].Value = model.BYZD6;
            parameters[14].Value = model.BYZD7;
            parameters[15].Value = model.BYZD8;
            if (model.BYZD9 != null)
                parameters[16].Value = model.BYZD9;
            else
                parameters[16].Value = System.DBNull.Value;
            if (model.BYZD10 != null)
                parameters[17].Value = model.BYZD10;
            else
                parameters[17].Value = System.DBNull.Value;
            if (model.BYZD11 != null)
                parameters[18].Value = model.BYZD11;
            else
                parameters[18].Value = System.DBNull.Value;
            if (model.BYZD12 != null)
                parameters[19].Value = model.BYZD12;
            else
                parameters[19].Value = System.DBNull.Value;
            parameters[20].Value = model.BYZD13 != DateTime.MinValue ? (object)model.BYZD13 : System.DBNull.Value;
            if (model.BYZD14 != null && model.BYZD14 != DateTime.MinValue)
                parameters[21].Value = model.BYZD14;
            else
                parameters[21].Value = System.DBNull.Value;
            if (model.CustomerLevel != null)
                parameters[22].Value = model.CustomerLevel;
            else
                parameters[22].Value = System.DBNull.Value;
            if (model.CreatDateTime != null && model.CreatDateTime != DateTime.MinValue)
                parameters[23].Value = model.CreatDateTime;
            else
                parameters[23].Value = System.DBNull.Value;
            if (model.VC_Note != null)
                parameters[24].Value = model.VC_Note;
            else
                parameters[24].Value = System.DBNull.Value;
            if (model.BYZD15 != null)
                parameters[25].Value = model.BYZD15;
            else
                parameters[25].Value = System.DBNull.Value;
            //专员ID
            if (model.BYZD16 != null)
                parameters[26].Value = model.BYZD16;
            else
                parameters[26].Value = System.DBNull.Value;
            if (model.BYZD17 != null)
                parameters[27].Value = model.BYZD17;
            else
                parameters[27].Value = System.DBNull.Value;
            if (model.BYZD18 != null)
                parameters[28].Value = model.BYZD18;
            else
                parameters[28].Value = System.DBNull.Value;
            if (model.CardNO != null)
                parameters[29].Value = model.CardNO;
            else
                parameters[29].Value = System.DBNull.Value;
            if (model.CompanyPhone != null)
                parameters[30].Value = model.CompanyPhone;
            else
                parameters[30].Value = System.DBNull.Value;
            parameters[31].Value = model.CertiFicateType;
            parameters[32].Value = model.AddressType;
            parameters[33].Value = model.PhoneMessage;
            // These two are sent only on update, so they can change here but not on insert.
            parameters[34].Value = model.VC_STOP;
            parameters[35].Value = model.CREDIT_FS;
            // result reflects what the procedure reports through the helper's out argument.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_CUSTOMER_AUTO_Update", parameters, out result);

            // Any positive result counts as success; 0 or a negative value gives false.
            return result > 0;
        }
        /// <summary>
        /// Removes the record with the given code through sp_V_CUSTOMER_AUTO_Delete and reports
        /// success when the result is positive.
        /// </summary>
        public bool Delete(string VC_CODE)
        {
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@VC_CODE", SqlDbType.VarChar,50)			};
            parameters[0].Value = VC_CODE;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_CUSTOMER_AUTO_Delete", parameters, out result);
            return result > 0;
        }
        /// <summary>
        /// Unlike Delete, this checks the return value of RunProcedure, not the out argument. Only
        /// a value of exactly 1 gives true, so 0, 2 or any other value gives false.
        /// </summary>
        public bool Exists(string VC_CODE)
        {
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@VC_CODE", SqlDbType.VarChar,50)			};
            parameters[0].Value = VC_CODE;

            return (SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_CUSTOMER_AUTO_Exists", parameters, out result) == 1);
        }
        /// <summary>
        /// Looks up one record by code and maps it, or returns null when the procedure returns no
        /// rows.
        /// </summary>
        public Model.V_CUSTOMER_AUTO GetModel(string VC_CODE)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@VC_CODE", SqlDbType.VarChar,50)			};
            parameters[0].Value = VC_CODE;

            // This overload of RunProcedure returns a DataSet whose first table is named "ds";
            // only Tables[0] is read.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_CUSTOMER_AUTO_GetModel", parameters, "ds");
            // Only the first row is used; any further rows are ignored.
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
        /// Looks up a record in two steps. It first searches v_customer through
        /// SqlManager.MySqlHelper for a row whose byzd5 equals the nickname, then loads that row's
        /// DM value as VC_CODE through the same procedure as the single-key GetModel. It returns
        /// null when either step finds nothing.
        /// </summary>
        public Model.V_CUSTOMER_AUTO GetModel(string nickname, int isnew)
        {
            DataSet ds1 = null;
            // Doubling single quotes keeps the value inside the SQL string literal; for example
            // O'Neil becomes O''Neil. A null nickname concatenates as empty text, so the query
            // then looks for byzd5=''.
            string safeNickname = nickname == null ? null : nickname.Replace("'", "''");
            // The matching rows come back through the out DataSet ds1, which the next line reads.
            string code = SqlManager.MySqlHelper.ExecDatasetSql("select * from v_customer where byzd5='" + safeNickname + "'", out ds1);
            if (ds1.Tables[0].Rows.Count > 0)
            {
                SqlParameter[] parameters = {
					new SqlParameter("@VC_CODE", SqlDbType.VarChar,50)  };
                // If several rows match the nickname, only the first one's DM value is used.
                parameters[0].Value = ds1.Tables[0].Rows[0]["DM"];
                DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_CUSTOMER_AUTO_GetModel", parameters, "ds");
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
            else return null;
        }
        /// <summary>
        /// Returns every row that sp_V_CUSTOMER_AUTO_GetList produces, sending no parameters; an
        /// empty result gives an empty list, not null.
        /// </summary>
        public IList<Model.V_CUSTOMER_AUTO> GetList()
        {
            SqlParameter[] parameters = { };

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_CUSTOMER_AUTO_GetList", parameters, "ds");
            return GetList(ds);
        }
        /// <summary>
        /// Returns one page of rows from V_CUSTOMER_AUTO. Sorting, paging and the total page and
        /// row counts are handled by SqlHelper.PageList, with VC_CODE passed as its key column.
        /// strCondition is handed to that helper exactly as given.
        /// </summary>
        public IList<Model.V_CUSTOMER_AUTO> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string sqlSmp;
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[V_CUSTOMER_AUTO]", null, pageSize, pageIndex, fldSort, sort, strCondition, "VC_CODE", false, out pageCount, out count, out sqlSmp);
            return GetList(ds);
        }
        /// <summary>
        ///方便重用
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        private Model.V_CUSTOMER_AUTO GetModel(DataRow r)
        {
            // Maps columns by name. The DataRow indexer throws ArgumentException when a column is
            // absent, so every procedure or query feeding this method must return all of these
            // columns, including CREDIT_FS, VC_STOP and VC_ADDJF.
            Model.V_CUSTOMER_AUTO _v_customer_auto = new Model.V_CUSTOMER_AUTO();
            _v_customer_auto.VC_CODE = SqlHelper.GetString(r["VC_CODE"]);
            _v_customer_auto.VC_LASTLOGINTIME = SqlHelper.GetDateTime(r["VC_LASTLOGINTIME"]);
            _v_customer_auto.VC_PWDQUESTION = SqlHelper.GetString(r["VC_PWDQUESTION"]);
            _v_customer_auto.VC_PWDANSWER = SqlHelper.GetString(r["VC_PWDANSWER"]);
            _v_customer_auto.VC_PROVINCE = SqlHelper.GetString(r["VC_PROVINCE"]);
            _v_customer_auto.VC_CITY = SqlHelper.GetString(r["VC_CITY"]);
            _v_customer_auto.VC_AREA = SqlHelper.GetString(r["VC_AREA"]);
            _v_customer_auto.VC_ADDRESS = SqlHelper.GetString(r["VC_ADDRESS"]);
            _v_customer_auto.BYZD1 = SqlHelper.GetInt(r["BYZD1"]);
            _v_customer_auto.BYZD2 = SqlHelper.GetInt(r["BYZD2"]);
            _v_customer_auto.BYZD3 = SqlHelper.GetInt(r["BYZD3"]);
            _v_customer_auto.BYZD4 = SqlHelper.GetInt(r["BYZD4"]);
            _v_customer_auto.BYZD5 = SqlHelper.GetDecimal(r["BYZD5"]);
            _v_customer_auto.BYZD6 = SqlHelper.GetDecimal(r["BYZD6"]);
            _v_customer_auto.BYZD7 = SqlHelper.GetDecimal(r["BYZD7"]);
            _v_customer_auto.BYZD8 = SqlHelper.GetDecimal(r["BYZD8"]);
            _v_customer_auto.BYZD9 = SqlHelper.GetString(r["BYZD9"]);
            _v_customer_auto.BYZD10 = SqlHelper.GetString(r["BYZD10"]);
            _v_customer_auto.BYZD11 = SqlHelper.GetString(r["BYZD11"]);
            _v_customer_auto.BYZD12 = SqlHelper.GetString(r["BYZD12"]);
            // Any exception while reading BYZD13 or BYZD14 is swallowed. If BYZD13 fails, BYZD14
            // is skipped as well, and both keep the model's defaults instead of aborting the whole
            // row.
            try
            {
                _v_customer_auto.BYZD13 = SqlHelper.GetDateTime(r["BYZD13"]);
                _v_customer_auto.BYZD14 = SqlHelper.GetDateTime(r["BYZD14"]);
            }
            catch
            {
            }
            _v_customer_auto.CustomerLevel = SqlHelper.GetString(r["CustomerLevel"]);
            // CreatDateTime sits outside the try block, so a failure reading it propagates to the
            // caller.
            _v_customer_auto.CreatDateTime = SqlHelper.GetDateTime(r["CreatDateTime"]);
            _v_customer_auto.VC_Note = SqlHelper.GetString(r["VC_Note"]);
            _v_customer_auto.BYZD15 = SqlHelper.GetString(r["BYZD15"]);
            _v_customer_auto.BYZD16 = SqlHelper.GetString(r["BYZD16"]);
            _v_customer_auto.BYZD17 = SqlHelper.GetString(r["BYZD17"]);
            _v_customer_auto.BYZD18 = SqlHelper.GetString(r["BYZD18"]);
            _v_customer_auto.CardNO = SqlHelper.GetString(r["CardNO"]);
            _v_customer_auto.CompanyPhone = SqlHelper.GetString(r["CompanyPhone"]);
            _v_customer_auto.CertiFicateType = SqlHelper.GetInt(r["CertiFicateType"]);
            _v_customer_auto.AddressType = SqlHelper.GetInt(r["AddressType"]);
            _v_customer_auto.PhoneMessage = SqlHelper.GetInt(r["PhoneMessage"]);
            _v_customer_auto.CREDIT_FS = SqlHelper.GetDecimal(r["CREDIT_FS"]);
            _v_customer_auto.VC_STOP = SqlHelper.GetInt(r["VC_STOP"]);
            // VC_ADDJF is read here but never written by Add or Update.
            _v_customer_auto.VC_ADDJF = SqlHelper.GetInt(r["VC_ADDJF"]);
            return _v_customer_auto;
        }

        /// <summary>
        /// Matches CustomerLevel as a substring through a bound parameter. For example, "VIP"
        /// matches "GoldVIP". A null argument becomes empty, so the pattern is '%%' and every row
        /// with a non-null CustomerLevel is returned. Any % or _ typed by the caller acts as a LIKE
        /// wildcard.
        /// </summary>
        public IList<Model.V_CUSTOMER_AUTO> GetList(string where)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@where", SqlDbType.VarChar,200) };
            parameters[0].Value = where ?? string.Empty;
            string sql = "select * from V_CUSTOMER_AUTO where CustomerLevel like '%' + @where + '%'";
            DataSet ds = SqlHelper.Query(SqlHelper.LocalSqlServer, sql, parameters);
            return GetList(ds);
        }
        /// <summary>
        /// Turns the first table of a DataSet into a list, one model per row in row order. An empty
        /// table yields an empty list.
        /// </summary>
        private IList<Model.V_CUSTOMER_AUTO> GetList(DataSet ds)
        {
            List<Model.V_CUSTOMER_AUTO> list = new List<Model.V_CUSTOMER_AUTO>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Each row goes through the shared row mapper, so its column requirements apply to
                // every list method.
                Model.V_CUSTOMER_AUTO _v_customer_auto = GetModel(dr);
                {
                    list.Add(_v_customer_auto);
                }
            }
            return list;
        }

        /// <summary>
        /// Returns the raw DataSet produced by sp_customerAuto_GetMarginByCustomerId, with its
        /// first table named "tbl". Its columns are whatever that procedure returns; no model
        /// mapping happens here.
        /// </summary>
        public DataSet GetMarginByCustomerId(string customerId)
        {
            // MakeInParam builds an input parameter sized to 20 characters, smaller than the 50
            // used for VC_CODE elsewhere.
            SqlParameter[] parameters = {
					DBUtility.SqlHelper.MakeInParam("@customerId", SqlDbType.VarChar, 20, customerId) };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_customerAuto_GetMarginByCustomerId", parameters, "tbl");
        }
    }
}
