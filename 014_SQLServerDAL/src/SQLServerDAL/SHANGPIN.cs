/*
 * Reads and writes product records in the shangpin table and its related category, specification,
 * comment and listing data on the LocalSqlServer connection through DBUtility.SqlHelper. Record
 * writes (Add, Update, Delete) build positional SqlParameter arrays. They turn null strings and
 * DateTime.MinValue into DBNull.Value, run a stored procedure, and judge success by the integer
 * the helper returns through an out argument. Record reads either call stored procedures or run
 * text SQL with the key quoted by SqlEscape. Each row then goes through the private
 * GetModel(DataRow) and GetList(DataSet) pair. The class holds no fields, so calls share no state
 * and need no set order.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Data.Odbc;
namespace SQLServerDAL
{
	/// <summary>
	/// SHANGPIN
	/// </summary>
	public class SHANGPIN:IDAL.ISHANGPIN
	{
		public SHANGPIN()
		{}



        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.SHANGPIN model)
		{            
			// The helper assigns result through its out argument before the check at the end. Add
			// returns the key only when that value is above zero and otherwise returns null, so a
			// caller must treat null as a failed insert.
			int result = 0;
			// Thirty parameters, matched to the assignments below by position. parameters[i] must
			// keep the order of this list, so adding a field here means renumbering every later
			// assignment. Add sends no BZJJ, JJ1, JJ2, BZSJ, SJ1–SJ4, BZSL, KCSL or CBJE, while
			// Update sends all of them.
			SqlParameter[] parameters = {
					new SqlParameter("@SPDM", SqlDbType.VarChar,20),						
					new SqlParameter("@SPMC", SqlDbType.VarChar,50),						
					new SqlParameter("@ZJF", SqlDbType.VarChar,20),						
					new SqlParameter("@DWMC", SqlDbType.VarChar,20),						
					new SqlParameter("@FJSX1", SqlDbType.VarChar,6),						
					new SqlParameter("@FJSX2", SqlDbType.VarChar,6),						
					new SqlParameter("@FJSX3", SqlDbType.VarChar,6),						
					new SqlParameter("@FJSX4", SqlDbType.VarChar,6),						
					new SqlParameter("@FJSX5", SqlDbType.VarChar,6),						
					new SqlParameter("@FJSX6", SqlDbType.VarChar,6),						
					new SqlParameter("@PIC", SqlDbType.VarChar,50),						
					new SqlParameter("@BZDW", SqlDbType.VarChar,20),						
					new SqlParameter("@SPTM", SqlDbType.VarChar,20),						
					new SqlParameter("@BZHU", SqlDbType.VarChar,250),						
					new SqlParameter("@TZSY", SqlDbType.Char,1),						
					new SqlParameter("@BYZD1", SqlDbType.Char,1),						
					new SqlParameter("@BYZD2", SqlDbType.Char,1),						
					new SqlParameter("@BYZD3", SqlDbType.VarChar,20),						
					new SqlParameter("@BYZD4", SqlDbType.VarChar,20),						
					new SqlParameter("@BYZD5", SqlDbType.VarChar,20),						
					new SqlParameter("@BYZD6", SqlDbType.VarChar,150),						
					new SqlParameter("@BYZD7", SqlDbType.VarChar,150),						
					new SqlParameter("@BYZD8", SqlDbType.Int),						
					new SqlParameter("@BYZD9", SqlDbType.Int),						
					new SqlParameter("@BYZD10", SqlDbType.Int),						
					new SqlParameter("@BYZD11", SqlDbType.Decimal),						
					new SqlParameter("@BYZD12", SqlDbType.Decimal),						
					new SqlParameter("@BYZD13", SqlDbType.Decimal),						
					new SqlParameter("@BYZD14", SqlDbType.DateTime),						
					new SqlParameter("@BYZD15", SqlDbType.DateTime)};
			// SPDM is the key and is assigned as it is. Each optional string after it turns a null
			// into DBNull.Value, so the procedure receives SQL NULL for it.
			parameters[0].Value = model.SPDM;
			// Every optional string uses the same pattern. Only null becomes DBNull.Value; an
			// empty string is not null and is sent as an empty value.
			if (model.SPMC != null)
				parameters[1].Value = model.SPMC;
			else
				parameters[1].Value = DBNull.Value;
			if (model.ZJF != null)
				parameters[2].Value = model.ZJF;
			else
				parameters[2].Value = DBNull.Value;
			if (model.DWMC != null)
				parameters[3].Value = model.DWMC;
			else
				parameters[3].Value = DBNull.Value;
			if (model.FJSX1 != null)
				parameters[4].Value = model.FJSX1;
			else
				parameters[4].Value = DBNull.Value;
			if (model.FJSX2 != null)
				parameters[5].Value = model.FJSX2;
			else
				parameters[5].Value = DBNull.Value;
			if (model.FJSX3 != null)
				parameters[6].Value = model.FJSX3;
			else
				parameters[6].Value = DBNull.Value;
			if (model.FJSX4 != null)
				parameters[7].Value = model.FJSX4;
			else
				parameters[7].Value = DBNull.Value;
			if (model.FJSX5 != null)
				parameters[8].Value = model.FJSX5;
			else
				parameters[8].Value = DBNull.Value;
			if (model.FJSX6 != null)
				parameters[9].Value = model.FJSX6;
			else
				parameters[9].Value = DBNull.Value;
			if (model.PIC != null)
				parameters[10].Value = model.PIC;
			else
				parameters[10].Value = DBNull.Value;
			if (model.BZDW != null)
				parameters[11].Value = model.BZDW;
			else
				parameters[11].Value = DBNull.Value;
			if (model.SPTM != null)
				parameters[12].Value = model.SPTM;
			else
				parameters[12].Value = DBNull.Value;
			if (model.BZHU != null)
				parameters[13].Value = model.BZHU;
			else
				parameters[13].Value = DBNull.Value;
			if (model.TZSY != null)
				parameters[14].Value = model.TZSY;
			else
				parameters[14].Value = DBNull.Value;
			if (model.BYZD1 != null)
				parameters[15].Value = model.BYZD1;
			else
				parameters[15].Value = DBNull.Value;
			if (model.BYZD2 != null)
				parameters[16].Value = model.BYZD2;
			else
				parameters[16].Value = DBNull.Value;
			if (model.BYZD3 != null)
				parameters[17].Value = model.BYZD3;
			else
				parameters[17].Value = DBNull.Value;
			if (model.BYZD4 != null)
				parameters[18].Value = model.BYZD4;
			else
				parameters[18].Value = DBNull.Value;
			if (model.BYZD5 != null)
				parameters[19].Value = model.BYZD5;
			else
				parameters[19].Value = DBNull.Value;
			if (model.BYZD6 != null)
				parameters[20].Value = model.BYZD6;
			else
				parameters[20].Value = DBNull.Value;
			if (model.BYZD7 != null)
				parameters[21].Value = model.BYZD7;
			else
				parameters[21].Value = DBNull.Value;
			// Indexes 22–27 (BYZD8–BYZD13) are copied with no null branch, so whatever the model
			// holds, zero included, reaches the procedure.
			parameters[22].Value = model.BYZD8;
			parameters[23].Value = model.BYZD9;
			parameters[24].Value = model.BYZD10;
			parameters[25].Value = model.BYZD11;
			parameters[26].Value = model.BYZD12;
			parameters[27].Value = model.BYZD13;
			// DateTime.MinValue marks "no date" and is sent as NULL. It also lies below the range
			// SqlDbType.DateTime accepts, so sending it unchanged would make the call fail. For
			// example, BYZD14 == DateTime.MinValue stores NULL, while any later date is sent as it
			// is.
			if (model.BYZD14 != DateTime.MinValue)
				parameters[28].Value = model.BYZD14;
			else
				parameters[28].Value = DBNull.Value;
			if (model.BYZD15 != DateTime.MinValue)
				parameters[29].Value = model.BYZD15;
			else
				parameters[29].Value = DBNull.Value;
			// The integer the procedure run reports lands in result through the out argument. The
			// helper's own return value is not used here, unlike in Exists.
			DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_SHANGPIN_ADD", parameters, out result);
			// For example, result 1 returns model.SPDM as the new record's key, and result 0 or a
			// negative value returns null.
			if (result > 0)
			{
				return model.SPDM;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.SHANGPIN model)
		{
			// As in Add, result is overwritten through the out argument, and only that value
			// decides the bool returned.
			int result = 0;
			// Forty-one parameters: the thirty from Add plus BZJJ, JJ1, JJ2, BZSJ and SJ1–SJ4
			// (indexes 10–17), BZSL (20), KCSL (24) and CBJE (25). The inserted entries shift
			// every later index, so these positions differ from Add's and must match the
			// assignments below.
			SqlParameter[] parameters = {
					new SqlParameter("@SPDM", SqlDbType.VarChar,20),						
					new SqlParameter("@SPMC", SqlDbType.VarChar,50),						
					new SqlParameter("@ZJF", SqlDbType.VarChar,20),						
					new SqlParameter("@DWMC", SqlDbType.VarChar,20),						
					new SqlParameter("@FJSX1", SqlDbType.VarChar,6),						
					new SqlParameter("@FJSX2", SqlDbType.VarChar,6),						
					new SqlParameter("@FJSX3", SqlDbType.VarChar,6),						
					new SqlParameter("@FJSX4", SqlDbType.VarChar,6),						
					new SqlParameter("@FJSX5", SqlDbType.VarChar,6),						
					new SqlParameter("@FJSX6", SqlDbType.VarChar,6),						
					new SqlParameter("@BZJJ", SqlDbType.Decimal),						
					new SqlParameter("@JJ1", SqlDbType.Decimal),						
					new SqlParameter("@JJ2", SqlDbType.Decimal),						
					new SqlParameter("@BZSJ", SqlDbType.Decimal),						
					new SqlParameter("@SJ1", SqlDbType.Decimal),						
					new SqlParameter("@SJ2", SqlDbType.Decimal),						
					new SqlParameter("@SJ3", SqlDbType.Decimal),						
					new SqlParameter("@SJ4", SqlDbType.Decimal),						
					new SqlParameter("@PIC", SqlDbType.VarChar,50),						
					new SqlParameter("@BZDW", SqlDbType.VarChar,20),						
					new SqlParameter("@BZSL", SqlDbType.Int),						
					new SqlParameter("@SPTM", SqlDbType.VarChar,20),						
					new SqlParameter("@BZHU", SqlDbType.VarChar,250),						
					new SqlParameter("@TZSY", SqlDbType.Char,1),						
					new SqlParameter("@KCSL", SqlDbType.Decimal),						
					new SqlParameter("@CBJE", SqlDbType.Decimal),						
					new SqlParameter("@BYZD1", SqlDbType.Char,1),						
					new SqlParameter("@BYZD2", SqlDbType.Char,1),						
					new SqlParameter("@BYZD3", SqlDbType.VarChar,20),						
					new SqlParameter("@BYZD4", SqlDbType.VarChar,20),						
					new SqlParameter("@BYZD5", SqlDbType.VarChar,20),						
					new SqlParameter("@BYZD6", SqlDbType.VarChar,150),						
					new SqlParameter("@BYZD7", SqlDbType.VarChar,150),						
					new SqlParameter("@BYZD8", SqlDbType.Int),						
					new SqlParameter("@BYZD9", SqlDbType.Int),						
					new SqlParameter("@BYZD10", SqlDbType.Int),						
					new SqlParameter("@BYZD11", SqlDbType.Decimal),						
					new SqlParameter("@BYZD12", SqlDbType.Decimal),						
					new SqlParameter("@BYZD13", SqlDbType.Decimal),						
					new SqlParameter("@BYZD14", SqlDbType.DateTime),						
					new SqlParameter("@BYZD15", SqlDbType.DateTime)};
			// SPDM picks the row the procedure works on and is the one string sent without null
			// mapping.
			parameters[0].Value = model.SPDM;
			if (model.SPMC != null)
				parameters[1].Value = model.SPMC;
			else
				parameters[1].Value = DBNull.Value;
			if (model.ZJF != null)
				parameters[2].Value = model.ZJF;
			else
				parameters[2].Value = DBNull.Value;
			if (model.DWMC != null)
				parameters[3].Value = model.DWMC;
			else
				parameters[3].Value = DBNull.Value;
			if (model.FJSX1 != null)
				parameters[4].Value = model.FJSX1;
			else
				parameters[4].Value = DBNull.Value;
			if (model.FJSX2 != null)
				parameters[5].Value = model.FJSX2;
			else
				parameters[5].Value = DBNull.Value;
			if (model.FJSX3 != null)
				parameters[6].Value = model.FJSX3;
			else
				parameters[6].Value = DBNull.Value;
			if (model.FJSX4 != null)
				parameters[7].Value = model.FJSX4;
			else
				parameters[7].Value = DBNull.Value;
			if (model.FJSX5 != null)
				parameters[8].Value = model.FJSX5;
			else
				parameters[8].Value = DBNull.Value;
			if (model.FJSX6 != null)
				parameters[9].Value = model.FJSX6;
			else
				parameters[9].Value = DBNull.Value;
			// The eight decimal values at 10–17 have no null branch, so every Update sends the
			// model's current values for them. A caller that builds a model from scratch should
			// fill them first, for example from GetModel.
			parameters[10].Value = model.BZJJ;
			parameters[11].Value = model.JJ1;
			parameters[12].Value = model.JJ2;
			parameters[13].Value = model.BZSJ;
			parameters[14].Value = model.SJ1;
			parameters[15].Value = model.SJ2;
			parameters[16].Value = model.SJ3;
			parameters[17].Value = model.SJ4;
			if (model.PIC != null)
				parameters[18].Value = model.PIC;
			else
				parameters[18].Value = DBNull.Value;
			if (model.BZDW != null)
				parameters[19].Value = model.BZDW;
			else
				parameters[19].Value = DBNull.Value;
			// BZSL sits at index 20 between the string fields, which is why PIC and BZDW are at
			// 18–19 here but at 10–11 in Add.
			parameters[20].Value = model.BZSL;
			if (model.SPTM != null)
				parameters[21].Value = model.SPTM;
			else
				parameters[21].Value = DBNull.Value;
			if (model.BZHU != null)
				parameters[22].Value = model.BZHU;
			else
				parameters[22].Value = DBNull.Value;
			if (model.TZSY != null)
				parameters[23].Value = model.TZSY;
			else
				parameters[23].Value = DBNull.Value;
			// KCSL and CBJE at 24 and 25 are copied directly as well, with the same need to load
			// their current values before updating.
			parameters[24].Value = model.KCSL;
			parameters[25].Value = model.CBJE;
			if (model.BYZD1 != null)
				parameters[26].Value = model.BYZD1;
			else
				parameters[26].Value = DBNull.Value;
			if (model.BYZD2 != null)
				parameters[27].Value = model.BYZD2;
			else
				parameters[27].Value = DBNull.Value;
			if (model.BYZD3 != null)
				parameters[28].Value = model.BYZD3;
			else
				parameters[28].Value = DBNull.Value;
			if (model.BYZD4 != null)
				parameters[29].Value = model.BYZD4;
			else
				parameters[29].Value = DBNull.Value;
			if (model.BYZD5 != null)
				parameters[30].Value = model.BYZD5;
			else
				parameters[30].Value = DBNull.Value;
			if (model.BYZD6 != null)
				parameters[31].Value = model.BYZD6;
			else
				parameters[31].Value = DBNull.Value;
			if (model.BYZD7 != null)
				parameters[32].Value = model.BYZD7;
			else
				parameters[32].Value = DBNull.Value;
			parameters[33].Value = model.BYZD8;
			parameters[34].Value = model.BYZD9;
			parameters[35].Value = model.BYZD10;
			parameters[36].Value = model.BYZD11;
			parameters[37].Value = model.BYZD12;
			parameters[38].Value = model.BYZD13;
			// The same MinValue-to-NULL rule as in Add applies, here at indexes 39 and 40.
			if (model.BYZD14 != DateTime.MinValue)
				parameters[39].Value = model.BYZD14;
			else
				parameters[39].Value = DBNull.Value;
			if (model.BYZD15 != DateTime.MinValue)
				parameters[40].Value = model.BYZD15;
			else
				parameters[40].Value = DBNull.Value;
			// A result above zero becomes true, and zero or less becomes false. The method reads
			// only the out value.
			DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_SHANGPIN_Update", parameters, out result);
			return (result > 0);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string SPDM)
		{
			
			int result = 0;
			// Delete sends only the key. What gets removed is up to the procedure, and the bool
			// follows the same result > 0 rule as Update.
			SqlParameter[] parameters = {
					new SqlParameter("@SPDM", SqlDbType.VarChar,20)			};
			parameters[0].Value = SPDM;

			DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_SHANGPIN_Delete", parameters, out result);
			return (result > 0);
		}


		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string SPDM)
		{
			int result = 0;
			SqlParameter[] parameters = {
					new SqlParameter("@SPDM", SqlDbType.VarChar,20)			};
			parameters[0].Value = SPDM;

			// Unlike Add, Update and Delete, Exists ignores the out value and compares the
			// helper's return value with 1. Any other return value, 2 or more included, yields
			// false.
			return (DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_SHANGPIN_Exists", parameters, out result) == 1);
		}

		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.SHANGPIN GetModel(string SPDM)
		{
			// The key is inlined into text SQL after SqlEscape doubles its single quotes; for
			// example, a'b becomes spdm='a''b'. A null SPDM stays null through SqlEscape, and C#
			// concatenation turns it into an empty literal.
			DataSet ds = DBUtility.SqlHelper.Query(DBUtility.SqlHelper.LocalSqlServer, "select * from shangpin where spdm='"+SqlEscape(SPDM)+"' ");
			// Only the first row is used. When the query returns no rows, the method returns null
			// rather than an empty model.
			if (ds.Tables[0].Rows.Count > 0)
			{
				DataRow r = ds.Tables[0].Rows[0];
                // The private overload maps every column of the row by name.
                return this.GetModel(r);
			}
			else
			{
				return null;
			}
		}

	
		/// <summary>
		/// 获得数据列表(所有记录)
		/// </summary>
		public IList<Model.SHANGPIN> GetList()
		{
			// The procedure takes no arguments, but this RunProcedure overload still needs an
			// array, so an empty one is passed.
			SqlParameter[] parameters = {};
			// "ds" is the name of the result table. GetList(DataSet) reads Tables[0] whatever its
			// name.
			DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_SHANGPIN_GetList", parameters, "ds");
			return this.GetList(ds);
		}


        /// <summary>
        /// 获得数据列表(分页)
        /// </summary>
        public IList<Model.SHANGPIN> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount,out int count)
        {
            string sql;
            // Pages over [SHANGPIN] with a null field list, SPDM as the key column and false for
            // the flag that GetListMULU exposes as Disk. pageCount and count come straight from
            // the helper, and the SQL text returned in sql is discarded.
            DataSet Ds = DBUtility.SqlHelper.PageList(DBUtility.SqlHelper.LocalSqlServer, "[SHANGPIN]", null, pageSize, pageIndex, fldSort, sort, strCondition, "SPDM", false, out pageCount,out count,out sql);
            return this.GetList(Ds);
        }
        /// <summary>
        /// 返回一个实体对象
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        private Model.SHANGPIN GetModel(DataRow r)
        {
            // Builds one model from one row. The DataRow indexer throws for a column missing from
            // the table, so only a row carrying every column named below (as select * from
            // shangpin does) can be passed in.
            Model.SHANGPIN model = new Model.SHANGPIN();
            // Converting DBNull and column types is left to SqlHelper.GetString, GetDecimal,
            // GetInt and GetDateTime, so a NULL column comes back as whatever those helpers
            // return.
            model.SPDM = DBUtility.SqlHelper.GetString(r["SPDM"]);
            model.SPMC = DBUtility.SqlHelper.GetString(r["SPMC"]);
            
            model.ZJF = DBUtility.SqlHelper.GetString(r["ZJF"]);
            model.DWMC = DBUtility.SqlHelper.GetString(r["DWMC"]);
            model.FJSX1 = DBUtility.SqlHelper.GetString(r["FJSX1"]);
            model.FJSX2 = DBUtility.SqlHelper.GetString(r["FJSX2"]);
            model.FJSX3 = DBUtility.SqlHelper.GetString(r["FJSX3"]);
            model.FJSX4 = DBUtility.SqlHelper.GetString(r["FJSX4"]);
            model.FJSX5 = DBUtility.SqlHelper.GetString(r["FJSX5"]);
            model.FJSX6 = DBUtility.SqlHelper.GetString(r["FJSX6"]);
            // These price columns are read even though Add does not send them, so a record just
            // inserted loads them with the values the database gave them.
            model.BZJJ = DBUtility.SqlHelper.GetDecimal(r["BZJJ"]);
            model.JJ1 = DBUtility.SqlHelper.GetDecimal(r["JJ1"]);
            model.JJ2 = DBUtility.SqlHelper.GetDecimal(r["JJ2"]);
            model.BZSJ = DBUtility.SqlHelper.GetDecimal(r["BZSJ"]);
            model.SJ1 = DBUtility.SqlHelper.GetDecimal(r["SJ1"]);
            model.SJ2 = DBUtility.SqlHelper.GetDecimal(r["SJ2"]);
            model.SJ3 = DBUtility.SqlHelper.GetDecimal(r["SJ3"]);
            model.SJ4 = DBUtility.SqlHelper.GetDecimal(r["SJ4"]);
           
            model.PIC = DBUtility.SqlHelper.GetString(r["PIC"]);
            model.BZDW = DBUtility.SqlHelper.GetString(r["BZDW"]);
            model.BZSL = DBUtility.SqlHelper.GetInt(r["BZSL"]);
            model.SPTM = DBUtility.SqlHelper.GetString(r["SPTM"]);
            model.BZHU = DBUtility.SqlHelper.GetString(r["BZHU"]);
            model.TZSY = DBUtility.SqlHelper.GetString(r["TZSY"]);
            model.KCSL = DBUtility.SqlHelper.GetDecimal(r["KCSL"]);
            model.CBJE = DBUtility.SqlHelper.GetDecimal(r["CBJE"]);
            model.BYZD1 = DBUtility.SqlHelper.GetString(r["BYZD1"]);
            model.BYZD2 = DBUtility.SqlHelper.GetString(r["BYZD2"]);
            model.BYZD3 = DBUtility.SqlHelper.GetString(r["BYZD3"]);
            model.BYZD4 = DBUtility.SqlHelper.GetString(r["BYZD4"]);
            model.BYZD5 = DBUtility.SqlHelper.GetString(r["BYZD5"]);
            model.BYZD6 = DBUtility.SqlHelper.GetString(r["BYZD6"]);
            model.BYZD7 = DBUtility.SqlHelper.GetString(r["BYZD7"]);
            model.BYZD8 = DBUtility.SqlHelper.GetInt(r["BYZD8"]);
            model.BYZD9 = DBUtility.SqlHelper.GetInt(r["BYZD9"]);
            model.BYZD10 = DBUtility.SqlHelper.GetInt(r["BYZD10"]);
            model.BYZD11 = DBUtility.SqlHelper.GetDecimal(r["BYZD11"]);
            model.BYZD12 = DBUtility.SqlHelper.GetDecimal(r["BYZD12"]);
            model.BYZD13 = DBUtility.SqlHelper.GetDecimal(r["BYZD13"]);
            // Add and Update store NULL for the MinValue marker. For a NULL date to come back as
            // MinValue on the next save, GetDateTime has to map DBNull to MinValue.
            model.BYZD14 = DBUtility.SqlHelper.GetDateTime(r["BYZD14"]);
            model.BYZD15 = DBUtility.SqlHelper.GetDateTime(r["BYZD15"]);
            return model;
        }

        private IList<Model.SHANGPIN> GetList(DataSet ds){
        
            // An empty first table yields an empty list, not null. A DataSet with no tables throws
            // at Tables[0].
            List<Model.SHANGPIN> list = new List<Model.SHANGPIN>();
			// Rows are added in the order the DataSet holds them, so the list keeps the
			// procedure's or pager's order.
			foreach (DataRow r in ds.Tables[0].Rows)
			{
                list.Add(this.GetModel(r));             
			}
			return list;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlEscape(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' literal; for example,
            // it's becomes it''s. Null is returned as null, and no other character is changed.
            return value == null ? null : value.Replace("'", "''");
        }

        public DataSet GetListMULU(string tabName, string fldName, string ID, bool Disk, int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string sql;
            // Passes the caller's table name, field list, key column and Disk flag straight to
            // PageList. Unlike the paged GetList, it returns the raw DataSet, so any table or join
            // can be paged; the SQL text in sql is dropped.
            DataSet Ds = DBUtility.SqlHelper.PageList(DBUtility.SqlHelper.LocalSqlServer, tabName, fldName, pageSize, pageIndex, fldSort, sort, strCondition, ID, Disk, out pageCount, out count, out sql);
        
            return Ds;
        }
    public DataSet GetFJSXVALUE(string SPDM)
    {
           
        // A single VarChar(20) input. SqlClient cuts a longer input value to the parameter's Size,
        // so only the first 20 characters reach the procedure.
        SqlParameter[] parameters = { 
                                      DBUtility.SqlHelper.MakeInParam("@SPDM",SqlDbType.VarChar,20,SPDM)
                                     
        };
        // Returns the procedure's result sets as a DataSet whose first table is named "ds".
        return DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "P_Shangpin_GetFJSXVALUE", parameters, "ds");
       
    }

        public DataSet GetSPGG1(string SPDM)
    {

        SqlParameter[] parameters = { 
                                      DBUtility.SqlHelper.MakeInParam("@SPDM",SqlDbType.VarChar,20,SPDM)
        };
        // Left join from spgg1 to guige1 on ggdm, so every spgg1 row for the product appears. A
        // code with no guige1 match comes back with ggdm and ggmc both NULL, because both columns
        // are taken from guige1.
        string sql = "select guige1.ggdm,guige1.ggmc from spgg1 left join guige1 on spgg1.ggdm=guige1.ggdm where spgg1.spdm='"+SqlEscape(SPDM)+"' ";
       
          return DBUtility.SqlHelper.Query(DBUtility.SqlHelper.LocalSqlServer, sql);

    }
    public DataSet GetSPGG2(string SPDM)
    {

        SqlParameter[] parameters = { 
                                      DBUtility.SqlHelper.MakeInParam("@SPDM",SqlDbType.VarChar,20,SPDM)
        };
        
        // The same shape as GetSPGG1, run over spgg2 and guige2.
        string sql = "select guige2.ggdm,guige2.ggmc from spgg2 left join guige2 on spgg2.ggdm=guige2.ggdm where spgg2.spdm='"+SqlEscape(SPDM)+"' ";
       
        return DBUtility.SqlHelper.Query(DBUtility.SqlHelper.LocalSqlServer, sql);
    }
    #endregion

    #region ExtendMethod

        /// <summary>
        /// 根据商品代码得到该产品扩展内容的DataSet
        /// </summary>
        /// <param name="SPDM"></param>
        /// <returns></returns>
        public DataSet GetSPCOMMENT(string SPDM)
        {
            SqlParameter[] parameters = { 
                                      DBUtility.SqlHelper.MakeInParam("@SPDM",SqlDbType.VarChar,20,SPDM)
                                     
        };
            // Fetches the product's comment data in one unpaged DataSet. GetSPCOMMENTList below
            // gives a paged view of the evaluation rows.
            return DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "P_SHANGPIN_Comment",parameters, "ds");
        }
        public DataSet GetSPCOMMENTList(int pageSize, int pageIndex, string SPDM,out int pageCount,out int count)
        {
            string sql;
            SqlParameter[] parameters = {
                                      DBUtility.SqlHelper.MakeInParam("@SPDM",SqlDbType.VarChar,20,SPDM)
                                     
        };
            // Pages over COMMODITY_EVAL left-joined to V_CUSTOMER (CE_USER = DM) and EVAL_LEVEL
            // (CE_LEVEL = EL_CODE), so an evaluation row is kept even without a matching customer
            // or level. The product filter is passed as a fragment beginning with " and " on
            // A.CE_CODE, with the key quoted by SqlEscape. Rows are ordered by CE_TIME with sort
            // false and keyed on CE_ID.
            return DBUtility.SqlHelper.PageList(DBUtility.SqlHelper.LocalSqlServer, "COMMODITY_EVAL A LEFT JOIN V_CUSTOMER B ON A.CE_USER=B.DM LEFT JOIN EVAL_LEVEL C ON A.CE_LEVEL=C.EL_CODE", "B.DM,B.GKMC,C.EL_NAME,A.CE_TIME,CE_EVAL", pageSize, pageIndex, "CE_TIME", false, " and A.CE_CODE='" + SqlEscape(SPDM) + "' ", "CE_ID", false, out pageCount, out count, out sql);
        }

        /// <summary>
        /// 公司专用子目录一级目录的dataset
        /// </summary>
        /// <returns></returns>
        public DataSet GetSPCOMMODITY_TYPEList()
        {
            // Runs the procedure as text with a literal 0 as its first argument. The int overload
            // below calls the same procedure through a named @CT_CODE parameter instead.
            return DBUtility.SqlHelper.Query(DBUtility.SqlHelper.LocalSqlServer, "exec P_COMMODITY_TYPE_LIST_BYFCODE 0");
        }
        /// <summary>
        /// 公司专用子目录二级目录的dataset
        /// </summary>
        /// <returns></returns>
        public DataSet GetSPCOMMODITY_TYPEList2()
        {
            // Same as above, but against P_COMMODITY_TYPE_LIST_BYFCODE2, also with a literal 0 as
            // its first argument.
            return DBUtility.SqlHelper.Query(DBUtility.SqlHelper.LocalSqlServer, "exec P_COMMODITY_TYPE_LIST_BYFCODE2 0");
        }
        /// <summary>
        /// 查询父目录的子目录的分类dateset
        /// </summary>
        /// <param name="CT_CODE"></param>
        /// <returns></returns>
    public DataSet GetSPCOMMODITY_TYPEList(int CT_CODE){
            SqlParameter[] parameters = {
               DBUtility.SqlHelper.MakeInParam("@CT_CODE",SqlDbType.Int,4,CT_CODE),
                                     
        };
        // CT_CODE is sent as a 4-byte Int input, and the result table is named "ds".
        return DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "P_COMMODITY_TYPE_LIST_BYFCODE", parameters, "ds");
    }
    /// <summary>
    /// 查询父目录的子目录,同时排序的分类dateset
    /// </summary>
    /// <returns></returns>
    public DataSet GetSPCOMMODITY_TYPEList_Order()
    {
        // Runs the ordering procedure as text with a literal 0 argument. The overload below passes
        // a chosen code by name.
        return DBUtility.SqlHelper.Query(DBUtility.SqlHelper.LocalSqlServer, "exec P_COMMODITY_TYPE_LIST_BYFCODE_ORDER 0");
    }
    /// <summary>
    /// 查询父目录的子目录,同时排序的分类dateset
    /// </summary>
    /// <param name="CT_CODE"></param>
    /// <returns></returns>
    public DataSet GetSPCOMMODITY_TYPEList_Order(int CT_CODE)
    {
        SqlParameter[] parameters = {
               DBUtility.SqlHelper.MakeInParam("@CT_CODE",SqlDbType.Int,4,CT_CODE),
                                     
        };
        // Same procedure as above, with CT_CODE bound by name instead of the literal 0.
        return DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "P_COMMODITY_TYPE_LIST_BYFCODE_ORDER", parameters, "ds");
    }
    /// <summary>
    /// 增加产品分类表的数据
    /// </summary>
    /// <returns></returns>
       public bool AddSPCOMMODITY_TYPE(int CT_FCODE,string CT_NAME,string CT_NOTE,string CT_FIELD1)
        {
         // Parameter sizes cap CT_NAME, CT_NOTE and CT_FIELD1 at 100, 200 and 10 characters. A
         // longer value is cut to that size before it reaches the procedure.
         SqlParameter[] parameters = {
                                      DBUtility.SqlHelper.MakeInParam("@CT_FCODE",SqlDbType.Int,4,CT_FCODE),
                                      DBUtility.SqlHelper.MakeInParam("@CT_NAME",SqlDbType.VarChar,100,CT_NAME),
                                      DBUtility.SqlHelper.MakeInParam("@CT_NOTE",SqlDbType.VarChar,200,CT_NOTE),
                                      DBUtility.SqlHelper.MakeInParam("@CT_FIELD1",SqlDbType.VarChar,10,CT_FIELD1),
                                     
        };
         // Success is read from the procedure's scalar result: true only when it is above zero,
         // false for zero or less.
         return DBUtility.SqlHelper.RunProcedureExecuteScalar(DBUtility.SqlHelper.LocalSqlServer, "P_COMMODITY_TYPE_INSERT", parameters) > 0;
        }
       /// <summary>
        /// 跟新产品分类表的数据
       /// </summary>
       /// <param name="CT_FCODE"></param>
       /// <param name="CT_NAME"></param>
       /// <param name="CT_NOTE"></param>
       /// <param name="CT_FIELD1"></param>
       /// <returns></returns>
         public bool UpDateSPCOMMODITY_TYPE(int CT_CODE,int CT_FCODE,string CT_NAME,string CT_NOTE,string CT_FIELD1)
        {
         // CT_CODE picks the category to change. The other four values use the same sizes as in
         // AddSPCOMMODITY_TYPE.
         SqlParameter[] parameters = {
                                      DBUtility.SqlHelper.MakeInParam("@CT_CODE",SqlDbType.Int,4,CT_CODE),
                                      DBUtility.SqlHelper.MakeInParam("@CT_FCODE",SqlDbType.Int,4,CT_FCODE),
                                      DBUtility.SqlHelper.MakeInParam("@CT_NAME",SqlDbType.VarChar,100,CT_NAME),
                                      DBUtility.SqlHelper.MakeInParam("@CT_NOTE",SqlDbType.VarChar,200,CT_NOTE),
                                      DBUtility.SqlHelper.MakeInParam("@CT_FIELD1",SqlDbType.VarChar,10,CT_FIELD1),
                                     
        };
         // As with the insert, a scalar above zero gives true.
         return DBUtility.SqlHelper.RunProcedureExecuteScalar(DBUtility.SqlHelper.LocalSqlServer, "P_COMMODITY_TYPE_UPDATE", parameters) > 0;
        }
        /// <summary>
        /// 删除产品分类表的数据
        /// </summary>
        /// <returns></returns>
          public bool DeleteSPCOMMODITY_TYPE(int CT_CODE)
        {
         SqlParameter[] parameters = {
                                      DBUtility.SqlHelper.MakeInParam("@CT_CODE",SqlDbType.Int,4,CT_CODE),
                                     
        };
         // Only the category code is sent, and a scalar above zero gives true.
         return DBUtility.SqlHelper.RunProcedureExecuteScalar(DBUtility.SqlHelper.LocalSqlServer, "P_COMMODITY_TYPE_DELETE", parameters) > 0;
        }
    /// <summary>
    /// 使用sql语句生成dataset赋值
    /// </summary>
    /// <param name="sqlstr"></param>
    /// <returns></returns>
          public DataSet GetListBySql(string sqlstr)
    {
        // The text is passed unchanged to SqlHelper.Query on LocalSqlServer. Building and quoting
        // it is left to the caller.
        DataSet ds = DBUtility.SqlHelper.Query(DBUtility.SqlHelper.LocalSqlServer, sqlstr);
        return ds;
    }

    /// <summary>
    /// 商品列表搜索
    /// </summary>
    /// <param name="sqlstr">条件</param>
    /// <returns></returns>
    public DataSet GetSPListSearch(string sqlstr)
    {
        // Behaves exactly like GetListBySql: the caller's SQL text runs as it is and the resulting
        // DataSet is returned.
        return DBUtility.SqlHelper.Query(DBUtility.SqlHelper.LocalSqlServer, sqlstr);
    }

    #region 提供给前台编辑的商品与类型对应关系

    /// <summary>
        /// 根据类型代码取得商品列表过程
        /// </summary>
        /// <param name="CT_CODE"></param>
        /// <returns></returns>
        public DataSet GetSPCOMMODITY_TYPE_SHANGPINList(int CT_CODE)
        {
            
            SqlParameter[] parameters = 
            {
                DBUtility.SqlHelper.MakeInParam("@CT_CODE",SqlDbType.Int,4,CT_CODE),
            };

            // Returns the products linked to category CT_CODE through the procedure of the same
            // name, in a table named "ds".
            return DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "GetSPCOMMODITY_TYPE_SHANGPINList", parameters,"ds");
        }

    /// <summary>
    /// 根据类型代码取得该类型下的商品更新过程
    /// </summary>
    /// <param name="spstr"></param>
        /// <returns></returns>
        public int GetSPCOMMODITY_TYPE_SHANGPIN_Update(int CT_CODE,string spstr)
        {
            // CT_CODE is sent under the name @tmp, not @CT_CODE, so the procedure's parameter has
            // to be named @tmp. spstr travels as one VarChar(8000) value, and a longer string is
            // cut to 8000 characters.
            SqlParameter[] parameters = 
            {
                DBUtility.SqlHelper.MakeInParam("@tmp",SqlDbType.Int,4,CT_CODE),
                DBUtility.SqlHelper.MakeInParam("@shangpinstr",SqlDbType.VarChar,8000,spstr),
            };
            // Returns the procedure's scalar unchanged as an int, unlike the category methods
            // above that reduce it to a bool.
            return DBUtility.SqlHelper.RunProcedureExecuteScalar(DBUtility.SqlHelper.LocalSqlServer, "GetSPCOMMODITY_TYPE_SHANGPIN_Update", parameters);
        }
    #endregion
   
        
        #endregion

    /// <summary>
    /// GetProductInfoByCode 根据shangpin_CODE 得到产品信息
    /// </summary>
    /// <param name="productCode">PRODUCT_CODE</param>
    public DataSet GetProductInfoByCode(string productCode){
        //构建参数
        SqlParameter[] parameters ={ DBUtility.SqlHelper.MakeInParam("@spdm",SqlDbType.VarChar,20,productCode)};
        // The result table is named "tblProduct" rather than "ds", so code that reads it by name
        // must use that name.
        return DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer,"SP_SHANGPIN_GetProductInfo",parameters,"tblProduct");   
    }

    public bool CheckSPColumnISLeaf(String c_code){
        //构建参数
        SqlParameter[] parameters ={ DBUtility.SqlHelper.MakeInParam("@CT_CODE",SqlDbType.VarChar,20,c_code)};
        // Here the category code goes as VarChar(20), while the other category methods send it as
        // Int. A scalar above zero means true.
        return DBUtility.SqlHelper.RunProcedureExecuteScalar(DBUtility.SqlHelper.LocalSqlServer, "SP_CHECKCOLUMNISLEAF", parameters) > 0;
    
    }
	public DataSet GetDefaultProductList(string top,string condition)
	{
		 // Top is a string of up to 10 characters and Condition one of up to 200. Both go to the
		 // procedure as they are, and a longer condition is cut to 200 characters.
		 SqlParameter[] parameters = { DBUtility.SqlHelper.MakeInParam("@Top",SqlDbType.VarChar,10,top), DBUtility.SqlHelper.MakeInParam("@Condition",SqlDbType.VarChar,200,condition)};
		 return DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer,"sp_GetDefaultProductList",parameters,"ds");
	}
    /// <summary>
    /// 根据产品ID取属性信息
    /// </summary>
    /// <param name="productid"></param>
    /// <returns></returns>
    public DataSet GetProductInfo(string productid){
        SqlParameter[] parameters = {DBUtility.SqlHelper.MakeInParam("@ProductID",SqlDbType.VarChar,20,productid)};
        // The product id is sent as VarChar(20), and the result table is named "ds".
        return  DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer,"Sp_GetProductInfo",parameters,"ds");
    }


	/// <summary>
	/// 调用通用分页存储过程
	/// </summary>
	public DataTable ProductList(string tablename,string fieldName,int pageSize, int pageIndex, string fldSort, bool sort, string strCondition,out int pageCount,out int count)
	{
		string sql;
		// Calls SqlHelper.ProductList, not PageList, keyed on CP_ID with the flag true (GetList
		// passes false). Only Tables[0] is returned, and the SQL text in sql is dropped.
		DataSet Ds = DBUtility.SqlHelper.ProductList(DBUtility.SqlHelper.LocalSqlServer,tablename,fieldName,pageSize,pageIndex,fldSort,sort,strCondition,"CP_ID",true,out pageCount,out count,out sql);
		return Ds.Tables[0];
	}

	/// <summary>
	/// 调用通用分页存储过程
	/// </summary>
	public DataTable ProductShow(string tablename,string fieldName,int pageSize, int pageIndex, string fldSort, bool sort, string strCondition,out int pageCount,out int count){
		string sql;
		// Same arguments as ProductList, but routed through SqlHelper.ProductShow. It also returns
		// only Tables[0].
		DataSet Ds = DBUtility.SqlHelper.ProductShow(DBUtility.SqlHelper.LocalSqlServer,tablename,fieldName,pageSize,pageIndex,fldSort,sort,strCondition,"CP_ID",true,out pageCount,out count,out sql);
		return Ds.Tables[0];
	}

	/// <summary>
	/// 取类型代码位置
	/// </summary>
	/// <param name="ct_code">类型代码</param>
	/// <returns></returns>
	public string GetTypePath(int ct_code){
		string path;
		SqlParameter[] parameters = 
        {
            DBUtility.SqlHelper.MakeInParam("@CT_CODE",SqlDbType.Int,4,ct_code),
        };

		// This RunProcedure overload returns a SqlDataReader. The using block disposes it as soon
		// as the first row has been read, so the path has to be copied out inside the block.
		using (SqlDataReader dr = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer,"sp_GetTypeNamePosition",parameters)){
		// Only the first row's Path column is used. When the procedure yields no row, the fixed
		// text in the else branch is returned instead of null.
		if (dr.Read()){
			// A DBNull Path becomes an empty string, because DBNull.ToString() returns "".
			path = dr["Path"].ToString();
		}
		else{
			path = "无此类别";
		}
		}
		return path;
	}

	/// <summary>
	/// 取类型名称和代码位置
	/// </summary>
	/// <param name="ct_code">类型代码</param>
	/// <returns></returns>
	public string GetTypeAndCodePath(int ct_code){
		string path;
		SqlParameter[] parameters = 
        {
            DBUtility.SqlHelper.MakeInParam("@CT_CODE",SqlDbType.Int,4,ct_code),
        };

		// Same reader pattern as GetTypePath, against sp_GetTypeNameAndCatgoryPosition, with the
		// same fallback text when no row comes back.
		using (SqlDataReader dr = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer,"sp_GetTypeNameAndCatgoryPosition",parameters)){
		if (dr.Read()){
			path = dr["Path"].ToString();
		}
		else{
			path = "无此类别";
		}
		}
		return path;
	}

	/// <param name="productlist">产品列表</param>
	/// <param name="timelist">产品历史浏览列表</param>
	public DataTable Get_UserViewList(string productlist,string timelist)
	{
		// productlist can be up to 500 characters and timelist up to 1000. Longer values are cut
		// to those sizes before the procedure sees them.
		SqlParameter[] parameters = 
		{
			DBUtility.SqlHelper.MakeInParam("@ProductList",SqlDbType.VarChar,500,productlist),
			DBUtility.SqlHelper.MakeInParam("@TimeList",SqlDbType.VarChar,1000,timelist),
		};
		DataSet ds= DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer,"sp_getUserView",parameters,"ds");
		// Returns the first result table, or null when the procedure produced no result set, so
		// callers must check for null.
		if (ds.Tables.Count>0)
			return ds.Tables[0];
		else
			return null;
	}

	public DataSet GetKeyPIDList(string key)
	{
		SqlParameter[] parameters ={DBUtility.SqlHelper.MakeInParam("@Key", SqlDbType.VarChar, 200, key)};
	
		// The keyword is sent as VarChar(200), and the matching list comes back in a table named
		// "ds".
		return DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer,"sp_keysearchpidlist",parameters,"ds");

	}

    /// <summary>
    ///获取商品列表
    /// </summary>
    public DataSet GetShangPinList(int startIndex, int pageSize, string where, out int recordCount)
    {
        // @recordCount is created without a value and becomes an output parameter on the next
        // line. It must stay the last entry, because both that line and the read after the call
        // address it as parameters.Length - 1.
        SqlParameter[] parameters ={
            DBUtility.SqlHelper.MakeInParam("@startIndex",SqlDbType.Int,4,startIndex),
            DBUtility.SqlHelper.MakeInParam("@pageSize",SqlDbType.Int,4,pageSize),
            DBUtility.SqlHelper.MakeInParam("@where",SqlDbType.VarChar,800,where),
            DBUtility.SqlHelper.MakeInParam("@recordCount",SqlDbType.Int,4)
        };
        parameters[parameters.Length - 1].Direction = ParameterDirection.Output;
        // The page of rows comes back in a table named "tblShangPin", and the total row count
        // comes back through the output parameter.
        DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "SP_SHANGPIN_GetShangPinList", parameters, "tblShangPin");
        // The output value is only filled once RunProcedure has returned, so it is read afterwards
        // and converted to int for recordCount.
        recordCount = Convert.ToInt32(parameters[parameters.Length - 1].Value);
        return ds;
    }

    public DataSet GetProductUpDown(DateTime f, DateTime e)
    {
        // The two DateTime bounds use the MakeInParam overload without a size and are passed to
        // the procedure as the from and end times.
        SqlParameter[] parameters ={
        DBUtility.SqlHelper.MakeInParam("@TIMEFROM",SqlDbType.DateTime,f),
        DBUtility.SqlHelper.MakeInParam("@TIMEEND",SqlDbType.DateTime,e),
                                  };

        return DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "SP_PRODUCT_UPDOWNlOG", parameters, "ds");
    }

    public DataSet GetProductColorImg(string spdm, string color)
    {
        SqlParameter[] parameters ={
        DBUtility.SqlHelper.MakeInParam("@SPDM",SqlDbType.VarChar,20,spdm),
        DBUtility.SqlHelper.MakeInParam("@COLOR",SqlDbType.VarChar,20,color),
                                  };

        // Product code and color are each sent as VarChar(20). The result table is named "ds".
        return DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "SP_PRODUCT_COLOR_IMG", parameters, "ds");
    }

    public DataTable GetOtherBySP(string SPDM, string Top)
    {
        // SPDM is sent as VarChar(50) here, against 20 in the other methods, and Top travels as a
        // string of up to 20 characters.
        SqlParameter[] parameters ={
            DBUtility.SqlHelper.MakeInParam("@SPDM",SqlDbType.VarChar,50,SPDM),
            DBUtility.SqlHelper.MakeInParam("@Top",SqlDbType.VarChar,20,Top)
            };

        DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_GetBuyOtherSP", parameters, "ds");
        // Returns the first table when the helper gives back a DataSet, and null when it gives
        // back null.
        if (ds != null)
            return ds.Tables[0];
        else
            return null;
    }

    public DataSet GetHotSale(string Top)
    {
        SqlParameter[] parameters ={
            DBUtility.SqlHelper.MakeInParam("@Top",SqlDbType.VarChar,20,Top)            
            };

        // Top is passed as a string of up to 20 characters. The DataSet is returned as it is, with
        // its table named "ds".
        DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_GetHotSale", parameters, "ds");
        return ds;
    }

    public DataSet GetBuyHero(string Top)
    {
        SqlParameter[] parameters ={
            DBUtility.SqlHelper.MakeInParam("@Top",SqlDbType.VarChar,20,Top)            
            };

        // Same pattern as GetHotSale, against sp_GetBuyHero.
        DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_GetBuyHero", parameters, "ds");
        return ds;
    }
    }
}
