/*
 * Maps the record type Model.CXFAD8 to and from SQL Server through stored procedures, all reached
 * through SqlHelper on the SqlHelper.LocalSqlServer connection. Add and Update build a fixed
 * 41-entry parameter array whose positions must match the assignments that fill it, and they turn
 * unset fields into DBNull. Reads run a procedure or SqlHelper.PageList, then turn each row of the
 * first result table into a model through the private GetModel(DataRow) and GetList(DataSet) pair.
 * The remaining public methods pass filter values straight to other procedures and return raw
 * DataTable or DataSet results, or an integer status. No state is kept between calls, so the
 * methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using IDAL;
using DBUtility;

namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:CXFAD8
	/// </summary>
	public class CXFAD8:ICXFAD8
	{    

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.CXFAD8 model)
		{
			// The procedure fills this through the out argument, and only a value above zero
			// counts as success below.
			int result = 0;

			// Order matters here: the assignments below address entries by index, so inserting or
			// reordering an entry shifts every later index and puts values into the wrong
			// parameters. Sizes cap the string parameters, for example 20 for DJBH and 6 for QDDM.
			SqlParameter[] parameters = {
					new SqlParameter("@DJBH", SqlDbType.VarChar,20),
					new SqlParameter("@RQ", SqlDbType.DateTime),
					new SqlParameter("@YDJH", SqlDbType.VarChar,20),
					new SqlParameter("@QDDM", SqlDbType.VarChar,6),
					new SqlParameter("@HDMC", SqlDbType.VarChar,50),
					new SqlParameter("@HDYX", SqlDbType.VarChar,255),
					new SqlParameter("@RQ_S", SqlDbType.DateTime),
					new SqlParameter("@RQ_E", SqlDbType.DateTime),
					new SqlParameter("@SDSD", SqlDbType.VarChar,1),
					new SqlParameter("@TM_S", SqlDbType.DateTime),
					new SqlParameter("@TM_E", SqlDbType.DateTime),
					new SqlParameter("@RQSD", SqlDbType.VarChar,1),
					new SqlParameter("@CXXL", SqlDbType.VarChar,50),
					new SqlParameter("@TJ", SqlDbType.Char,1),
					new SqlParameter("@TJRQ", SqlDbType.DateTime),
					new SqlParameter("@XC", SqlDbType.Char,1),
					new SqlParameter("@XCRQ", SqlDbType.DateTime),
					new SqlParameter("@JZ", SqlDbType.Char,1),
					new SqlParameter("@JZRQ", SqlDbType.DateTime),
					new SqlParameter("@JZR", SqlDbType.VarChar,50),
					new SqlParameter("@SP", SqlDbType.Char,1),
					new SqlParameter("@SPRQ", SqlDbType.DateTime),
					new SqlParameter("@SPR", SqlDbType.VarChar,50),
					new SqlParameter("@RUN", SqlDbType.Char,1),
					new SqlParameter("@CYCLE", SqlDbType.Char,1),
					new SqlParameter("@ZDR", SqlDbType.VarChar,50),
					new SqlParameter("@RQ_1", SqlDbType.DateTime),
					new SqlParameter("@RQ_2", SqlDbType.DateTime),
					new SqlParameter("@RQ_3", SqlDbType.DateTime),
					new SqlParameter("@RQ_4", SqlDbType.DateTime),
					new SqlParameter("@BZ", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD1", SqlDbType.Int),
					new SqlParameter("@BYZD2", SqlDbType.Int),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.Int),
					new SqlParameter("@BYZD5", SqlDbType.Decimal),
					new SqlParameter("@BYZD6", SqlDbType.Decimal),
					new SqlParameter("@BYZD7", SqlDbType.Int),
					new SqlParameter("@BYZD8", SqlDbType.Int),
					new SqlParameter("@BYZD9", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD10", SqlDbType.Decimal)};
			// DJBH is passed as it is, with no null check, unlike the other string fields.
			parameters[0].Value = model.DJBH;
			// DateTime.MinValue is the "not set" marker for every date field. A model whose RQ was
			// never assigned holds MinValue and is sent as DBNull, so SQL Server gets NULL instead
			// of year 0001, which SqlDbType.DateTime cannot hold.
			if (model.RQ != DateTime.MinValue)
				parameters[1].Value = model.RQ;
			else
				parameters[1].Value = DBNull.Value;
			// A null string becomes DBNull, while an empty string is not null and is sent as an
			// empty value.
			if (model.YDJH != null)
				parameters[2].Value = model.YDJH;
			else
				parameters[2].Value = DBNull.Value;
			if (model.QDDM != null)
				parameters[3].Value = model.QDDM;
			else
				parameters[3].Value = DBNull.Value;
			if (model.HDMC != null)
				parameters[4].Value = model.HDMC;
			else
				parameters[4].Value = DBNull.Value;
			if (model.HDYX != null)
				parameters[5].Value = model.HDYX;
			else
				parameters[5].Value = DBNull.Value;
			if (model.RQ_S != DateTime.MinValue)
				parameters[6].Value = model.RQ_S;
			else
				parameters[6].Value = DBNull.Value;
			if (model.RQ_E != DateTime.MinValue)
				parameters[7].Value = model.RQ_E;
			else
				parameters[7].Value = DBNull.Value;
			if (model.SDSD != null)
				parameters[8].Value = model.SDSD;
			else
				parameters[8].Value = DBNull.Value;
			if (model.TM_S != DateTime.MinValue)
				parameters[9].Value = model.TM_S;
			else
				parameters[9].Value = DBNull.Value;
			if (model.TM_E != DateTime.MinValue)
				parameters[10].Value = model.TM_E;
			else
				parameters[10].Value = DBNull.Value;
			if (model.RQSD != null)
				parameters[11].Value = model.RQSD;
			else
				parameters[11].Value = DBNull.Value;
			if (model.CXXL != null)
				parameters[12].Value = model.CXXL;
			else
				parameters[12].Value = DBNull.Value;
			if (model.TJ != null)
				parameters[13].Value = model.TJ;
			else
				parameters[13].Value = DBNull.Value;
			if (model.TJRQ != DateTime.MinValue)
				parameters[14].Value = model.TJRQ;
			else
				parameters[14].Value = DBNull.Value;
			if (model.XC != null)
				parameters[15].Value = model.XC;
			else
				parameters[15].Value = DBNull.Value;
			if (model.XCRQ != DateTime.MinValue)
				parameters[16].Value = model.XCRQ;
			else
				parameters[16].Value = DBNull.Value;
			if (model.JZ != null)
				parameters[17].Value = model.JZ;
			else
				parameters[17].Value = DBNull.Value;
			if (model.JZRQ != DateTime.MinValue)
				parameters[18].Value = model.JZRQ;
			else
				parameters[18].Value = DBNull.Value;
			if (model.JZR != null)
				parameters[19].Value = model.JZR;
			else
				parameters[19].Value = DBNull.Value;
			if (model.SP != null)
				parameters[20].Value = model.SP;
			else
				parameters[20].Value = DBNull.Value;
			if (model.SPRQ != DateTime.MinValue)
				parameters[21].Value = model.SPRQ;
			else
				parameters[21].Value = DBNull.Value;
			if (model.SPR != null)
				parameters[22].Value = model.SPR;
			else
				parameters[22].Value = DBNull.Value;
			if (model.RUN != null)
				parameters[23].Value = model.RUN;
			else
				parameters[23].Value = DBNull.Value;
			if (model.CYCLE != null)
				parameters[24].Value = model.CYCLE;
			else
				parameters[24].Value = DBNull.Value;
			if (model.ZDR != null)
				parameters[25].Value = model.ZDR;
			else
				parameters[25].Value = DBNull.Value;
			if (model.RQ_1 != DateTime.MinValue)
				parameters[26].Value = model.RQ_1;
			else
				parameters[26].Value = DBNull.Value;
			if (model.RQ_2 != DateTime.MinValue)
				parameters[27].Value = model.RQ_2;
			else
				parameters[27].Value = DBNull.Value;
			if (model.RQ_3 != DateTime.MinValue)
				parameters[28].Value = model.RQ_3;
			else
				parameters[28].Value = DBNull.Value;
			if (model.RQ_4 != DateTime.MinValue)
				parameters[29].Value = model.RQ_4;
			else
				parameters[29].Value = DBNull.Value;
			if (model.BZ != null)
				parameters[30].Value = model.BZ;
			else
				parameters[30].Value = DBNull.Value;
			// The spare numeric fields BYZD1 to BYZD8 and BYZD10 are assigned with no marker
			// check, so whatever the model holds, including 0, is sent as it is.
			parameters[31].Value = model.BYZD1;
			parameters[32].Value = model.BYZD2;
			parameters[33].Value = model.BYZD3;
			parameters[34].Value = model.BYZD4;
			parameters[35].Value = model.BYZD5;
			parameters[36].Value = model.BYZD6;
			parameters[37].Value = model.BYZD7;
			parameters[38].Value = model.BYZD8;
			// BYZD9 is the only spare field that is a string, so it alone gets the null-to-DBNull
			// check.
			if (model.BYZD9 != null)
				parameters[39].Value = model.BYZD9;
			else
				parameters[39].Value = DBNull.Value;
			parameters[40].Value = model.BYZD10;

			// The procedure reports its outcome through result, and the value RunProcedure itself
			// returns is not used here.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CXFAD8_ADD", parameters, out result);

			// On success the caller's own key is handed back, not anything the database generated,
			// so DJBH must be set before calling. For example, result 1 returns model.DJBH, while
			// result 0 or a negative value returns null.
			if (result > 0)
			{
				return model.DJBH;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.CXFAD8 model)
		{
			// Uses the same out-result convention as Add, but any result of zero or less is
			// reported as plain false.
			int result = 0;

			// This array matches the one in Add entry for entry and is filled by the same
			// index-based assignments, so a change to one array must be copied to the other and to
			// its assignments.
			SqlParameter[] parameters = {
					new SqlParameter("@DJBH", SqlDbType.VarChar,20),
					new SqlParameter("@RQ", SqlDbType.DateTime),
					new SqlParameter("@YDJH", SqlDbType.VarChar,20),
					new SqlParameter("@QDDM", SqlDbType.VarChar,6),
					new SqlParameter("@HDMC", SqlDbType.VarChar,50),
					new SqlParameter("@HDYX", SqlDbType.VarChar,255),
					new SqlParameter("@RQ_S", SqlDbType.DateTime),
					new SqlParameter("@RQ_E", SqlDbType.DateTime),
					new SqlParameter("@SDSD", SqlDbType.VarChar,1),
					new SqlParameter("@TM_S", SqlDbType.DateTime),
					new SqlParameter("@TM_E", SqlDbType.DateTime),
					new SqlParameter("@RQSD", SqlDbType.VarChar,1),
					new SqlParameter("@CXXL", SqlDbType.VarChar,50),
					new SqlParameter("@TJ", SqlDbType.Char,1),
					new SqlParameter("@TJRQ", SqlDbType.DateTime),
					new SqlParameter("@XC", SqlDbType.Char,1),
					new SqlParameter("@XCRQ", SqlDbType.DateTime),
					new SqlParameter("@JZ", SqlDbType.Char,1),
					new SqlParameter("@JZRQ", SqlDbType.DateTime),
					new SqlParameter("@JZR", SqlDbType.VarChar,50),
					new SqlParameter("@SP", SqlDbType.Char,1),
					new SqlParameter("@SPRQ", SqlDbType.DateTime),
					new SqlParameter("@SPR", SqlDbType.VarChar,50),
					new SqlParameter("@RUN", SqlDbType.Char,1),
					new SqlParameter("@CYCLE", SqlDbType.Char,1),
					new SqlParameter("@ZDR", SqlDbType.VarChar,50),
					new SqlParameter("@RQ_1", SqlDbType.DateTime),
					new SqlParameter("@RQ_2", SqlDbType.DateTime),
					new SqlParameter("@RQ_3", SqlDbType.DateTime),
					new SqlParameter("@RQ_4", SqlDbType.DateTime),
					new SqlParameter("@BZ", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD1", SqlDbType.Int),
					new SqlParameter("@BYZD2", SqlDbType.Int),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.Int),
					new SqlParameter("@BYZD5", SqlDbType.Decimal),
					new SqlParameter("@BYZD6", SqlDbType.Decimal),
					new SqlParameter("@BYZD7", SqlDbType.Int),
					new SqlParameter("@BYZD8", SqlDbType.Int),
					new SqlParameter("@BYZD9", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD10", SqlDbType.Decimal)};
			// DJBH selects the row to update and, as in Add, is passed without a null check.
			parameters[0].Value = model.DJBH;
			// The same markers apply as in Add, and the whole model is sent, so every unset date
			// or null string goes to the procedure as NULL, not only the fields that changed.
			if (model.RQ != DateTime.MinValue)
				parameters[1].Value = model.RQ;
			else
				parameters[1].Value = DBNull.Value;
			if (model.YDJH != null)
				parameters[2].Value = model.YDJH;
			else
				parameters[2].Value = DBNull.Value;
			if (model.QDDM != null)
				parameters[3].Value = model.QDDM;
			else
				parameters[3].Value = DBNull.Value;
			if (model.HDMC != null)
				parameters[4].Value = model.HDMC;
			else
				parameters[4].Value = DBNull.Value;
			if (model.HDYX != null)
				parameters[5].Value = model.HDYX;
			else
				parameters[5].Value = DBNull.Value;
			if (model.RQ_S != DateTime.MinValue)
				parameters[6].Value = model.RQ_S;
			else
				parameters[6].Value = DBNull.Value;
			if (model.RQ_E != DateTime.MinValue)
				parameters[7].Value = model.RQ_E;
			else
				parameters[7].Value = DBNull.Value;
			if (model.SDSD != null)
				parameters[8].Value = model.SDSD;
			else
				parameters[8].Value = DBNull.Value;
			if (model.TM_S != DateTime.MinValue)
				parameters[9].Value = model.TM_S;
			else
				parameters[9].Value = DBNull.Value;
			if (model.TM_E != DateTime.MinValue)
				parameters[10].Value = model.TM_E;
			else
				parameters[10].Value = DBNull.Value;
			if (model.RQSD != null)
				parameters[11].Value = model.RQSD;
			else
				parameters[11].Value = DBNull.Value;
			if (model.CXXL != null)
				parameters[12].Value = model.CXXL;
			else
				parameters[12].Value = DBNull.Value;
			if (model.TJ != null)
				parameters[13].Value = model.TJ;
			else
				parameters[13].Value = DBNull.Value;
			if (model.TJRQ != DateTime.MinValue)
				parameters[14].Value = model.TJRQ;
			else
				parameters[14].Value = DBNull.Value;
			if (model.XC != null)
				parameters[15].Value = model.XC;
			else
				parameters[15].Value = DBNull.Value;
			if (model.XCRQ != DateTime.MinValue)
				parameters[16].Value = model.XCRQ;
			else
				parameters[16].Value = DBNull.Value;
			if (model.JZ != null)
				parameters[17].Value = model.JZ;
			else
				parameters[17].Value = DBNull.Value;
			if (model.JZRQ != DateTime.MinValue)
				parameters[18].Value = model.JZRQ;
			else
				parameters[18].Value = DBNull.Value;
			if (model.JZR != null)
				parameters[19].Value = model.JZR;
			else
				parameters[19].Value = DBNull.Value;
			if (model.SP != null)
				parameters[20].Value = model.SP;
			else
				parameters[20].Value = DBNull.Value;
			if (model.SPRQ != DateTime.MinValue)
				parameters[21].Value = model.SPRQ;
			else
				parameters[21].Value = DBNull.Value;
			if (model.SPR != null)
				parameters[22].Value = model.SPR;
			else
				parameters[22].Value = DBNull.Value;
			if (model.RUN != null)
				parameters[23].Value = model.RUN;
			else
				parameters[23].Value = DBNull.Value;
			if (model.CYCLE != null)
				parameters[24].Value = model.CYCLE;
			else
				parameters[24].Value = DBNull.Value;
			if (model.ZDR != null)
				parameters[25].Value = model.ZDR;
			else
				parameters[25].Value = DBNull.Value;
			if (model.RQ_1 != DateTime.MinValue)
				parameters[26].Value = model.RQ_1;
			else
				parameters[26].Value = DBNull.Value;
			if (model.RQ_2 != DateTime.MinValue)
				parameters[27].Value = model.RQ_2;
			else
				parameters[27].Value = DBNull.Value;
			if (model.RQ_3 != DateTime.MinValue)
				parameters[28].Value = model.RQ_3;
			else
				parameters[28].Value = DBNull.Value;
			if (model.RQ_4 != DateTime.MinValue)
				parameters[29].Value = model.RQ_4;
			else
				parameters[29].Value = DBNull.Value;
			if (model.BZ != null)
				parameters[30].Value = model.BZ;
			else
				parameters[30].Value = DBNull.Value;
			// The spare numerics are sent unchecked here as well, so 0 is sent as 0.
			parameters[31].Value = model.BYZD1;
			parameters[32].Value = model.BYZD2;
			parameters[33].Value = model.BYZD3;
			parameters[34].Value = model.BYZD4;
			parameters[35].Value = model.BYZD5;
			parameters[36].Value = model.BYZD6;
			parameters[37].Value = model.BYZD7;
			parameters[38].Value = model.BYZD8;
			if (model.BYZD9 != null)
				parameters[39].Value = model.BYZD9;
			else
				parameters[39].Value = DBNull.Value;
			parameters[40].Value = model.BYZD10;

			// result, not the value RunProcedure returns, decides the outcome.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CXFAD8_Update", parameters, out result);

			// For example, result 1 gives true and result 0 gives false.
			return result > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string DJBH)
		{
			// Only the key is sent, and a result above zero counts as a successful delete.
			int result = 0;

			SqlParameter[] parameters = {
					new SqlParameter("@DJBH", SqlDbType.VarChar,20)			};
			parameters[0].Value = DJBH;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CXFAD8_Delete", parameters, out result);

			return result > 0;
		}
		/// <summary>
		/// 是否存在
		/// </summary>
		public bool Exists(string DJBH)
		{
			int result = 0;

			SqlParameter[] parameters = {
					new SqlParameter("@DJBH", SqlDbType.VarChar,20)			};
			parameters[0].Value = DJBH;

			// Unlike Delete, the answer comes from the value RunProcedure returns, not from
			// result. Only exactly 1 yields true, so 0, 2 or any other value yields false.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CXFAD8_Exists", parameters, out result) == 1 ? true : false;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.CXFAD8 GetModel(string DJBH)
		{

			SqlParameter[] parameters = {
					new SqlParameter("@DJBH", SqlDbType.VarChar,20)			};
			parameters[0].Value = DJBH;

			// The DataSet overload of RunProcedure is used here, and only its first table is read.
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CXFAD8_GetModel", parameters, "ds");
            // No row means no record with that key, which is reported as null rather than as an
            // exception. If several rows come back, only the first is used.
            if (ds.Tables[0].Rows.Count > 0)
			{
				DataRow dr = ds.Tables[0].Rows[0];
                // This calls the private DataRow overload, not this method itself, because dr is a
                // DataRow.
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
        public IList<Model.CXFAD8> GetList()
        {
            // The array is empty because sp_CXFAD8_GetList is called with no filter, and every row
            // it returns goes into the list.
            SqlParameter[] parameters = { };
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CXFAD8_GetList", parameters, "ds");
            // Converts the rows through the private DataSet overload.
            return GetList(ds);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IList<Model.CXFAD8> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            // PageList fills this message, and nothing here reads it.
            string outmessage;
            // Paging is handed to SqlHelper.PageList on table [CXFAD8], with null, the literal
            // "DJBH" and false as fixed arguments. fldSort, sort and strCondition go through
            // unchanged, and PageList fills pageCount and count before this method returns.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[CXFAD8]", null, pageSize, pageIndex, fldSort, sort,
                              strCondition, "DJBH", false, out pageCount, out count, out outmessage);
			// Only the rows of the requested page are converted.
			return GetList(ds);
		}


        /// <summary>
        /// 从DataRow中得到对象实体
        /// </summary>
        private Model.CXFAD8 GetModel(DataRow r)
        {
            // Each column is read by name, so every result set fed to this method must contain all
            // 41 columns, and a missing one makes the DataRow indexer throw ArgumentException.
            // Turning each value, DBNull included, into a field value is left to the SqlHelper Get
            // helpers.
            Model.CXFAD8 model = new Model.CXFAD8();
            model.DJBH = DBUtility.SqlHelper.GetString(r["DJBH"]);
            model.RQ = DBUtility.SqlHelper.GetDateTime(r["RQ"]);
            model.YDJH = DBUtility.SqlHelper.GetString(r["YDJH"]);
            model.QDDM = DBUtility.SqlHelper.GetString(r["QDDM"]);
            model.HDMC = DBUtility.SqlHelper.GetString(r["HDMC"]);
            model.HDYX = DBUtility.SqlHelper.GetString(r["HDYX"]);
            model.RQ_S = DBUtility.SqlHelper.GetDateTime(r["RQ_S"]);
            model.RQ_E = DBUtility.SqlHelper.GetDateTime(r["RQ_E"]);
            model.SDSD = DBUtility.SqlHelper.GetString(r["SDSD"]);
            model.TM_S = DBUtility.SqlHelper.GetDateTime(r["TM_S"]);
            model.TM_E = DBUtility.SqlHelper.GetDateTime(r["TM_E"]);
            model.RQSD = DBUtility.SqlHelper.GetString(r["RQSD"]);
            model.CXXL = DBUtility.SqlHelper.GetString(r["CXXL"]);
            model.TJ = DBUtility.SqlHelper.GetString(r["TJ"]);
            model.TJRQ = DBUtility.SqlHelper.GetDateTime(r["TJRQ"]);
            model.XC = DBUtility.SqlHelper.GetString(r["XC"]);
            model.XCRQ = DBUtility.SqlHelper.GetDateTime(r["XCRQ"]);
            model.JZ = DBUtility.SqlHelper.GetString(r["JZ"]);
            model.JZRQ = DBUtility.SqlHelper.GetDateTime(r["JZRQ"]);
            model.JZR = DBUtility.SqlHelper.GetString(r["JZR"]);
            model.SP = DBUtility.SqlHelper.GetString(r["SP"]);
            model.SPRQ = DBUtility.SqlHelper.GetDateTime(r["SPRQ"]);
            model.SPR = DBUtility.SqlHelper.GetString(r["SPR"]);
            model.RUN = DBUtility.SqlHelper.GetString(r["RUN"]);
            model.CYCLE = DBUtility.SqlHelper.GetString(r["CYCLE"]);
            model.ZDR = DBUtility.SqlHelper.GetString(r["ZDR"]);
            model.RQ_1 = DBUtility.SqlHelper.GetDateTime(r["RQ_1"]);
            model.RQ_2 = DBUtility.SqlHelper.GetDateTime(r["RQ_2"]);
            model.RQ_3 = DBUtility.SqlHelper.GetDateTime(r["RQ_3"]);
            model.RQ_4 = DBUtility.SqlHelper.GetDateTime(r["RQ_4"]);
            model.BZ = DBUtility.SqlHelper.GetString(r["BZ"]);
            // Each column is read with a helper that matches the parameter type used in Add and
            // Update. For example, BYZD5 is Decimal there and is read with GetDecimal here.
            model.BYZD1 = DBUtility.SqlHelper.GetInt(r["BYZD1"]);
            model.BYZD2 = DBUtility.SqlHelper.GetInt(r["BYZD2"]);
            model.BYZD3 = DBUtility.SqlHelper.GetInt(r["BYZD3"]);
            model.BYZD4 = DBUtility.SqlHelper.GetInt(r["BYZD4"]);
            model.BYZD5 = DBUtility.SqlHelper.GetDecimal(r["BYZD5"]);
            model.BYZD6 = DBUtility.SqlHelper.GetDecimal(r["BYZD6"]);
            model.BYZD7 = DBUtility.SqlHelper.GetInt(r["BYZD7"]);
            model.BYZD8 = DBUtility.SqlHelper.GetInt(r["BYZD8"]);
            // BYZD9 breaks the numeric run and is read as a string, matching its VarChar(20)
            // parameter.
            model.BYZD9 = DBUtility.SqlHelper.GetString(r["BYZD9"]);
            model.BYZD10 = DBUtility.SqlHelper.GetDecimal(r["BYZD10"]);
            return model;
        }

        /// <summary>
        /// 从DataSet中得到列表
        /// </summary>
        private IList<Model.CXFAD8> GetList(DataSet ds)
        {
            // The list keeps row order, and it is empty rather than null when the first table has
            // no rows.
            List<Model.CXFAD8> list = new List<Model.CXFAD8>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                list.Add(GetModel(r));
            }
            return list;
        }

        /// <summary>
        /// 按条件获取商品
        /// </summary>
        public DataTable GetProductByParams(int type, int stop, int up, string pinpai, string gift)
        {
            // These parameters take their SQL type from the value passed rather than from an
            // explicit SqlDbType, so the ints map to Int and the strings to NVarChar.
            SqlParameter[] param = { 
                new SqlParameter("@Type",type),
                new SqlParameter("@IsStop",stop),
                new SqlParameter("@IsUp",up),
                new SqlParameter("@PinPai",pinpai),
                new SqlParameter("@IsGift", gift)
            };

            // The filled table is named "SHANGPIN", and only the first table of the DataSet is
            // returned.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "dbo.P_SelectShangPin", param, "SHANGPIN");
            return ds.Tables[0];
        }

        /// <summary>
        /// 散存更新CXFAD8表
        /// </summary>
        public int UpdateCXFAD8(string djbh, string spdms, string gifts, int yhfw, int type, string pinpai, int yhfs, decimal zk, decimal je, int sl)
        {
            // A null djbh, spdms, gifts or pinpai throws at Length or Trim in the checks below.
            // That exception, like a database error, is caught by the handler at the end, which
            // returns 0.
            try
            {
                // SPDMS and GIFTS allow up to 4000 characters, far more than the other string
                // parameters.
                SqlParameter[] param = { 
                     new SqlParameter("@DJBH",SqlDbType.VarChar,20),
                    new SqlParameter("@SPDMS",SqlDbType.VarChar,4000),
                    new SqlParameter("@GIFTS",SqlDbType.VarChar,4000),
                    new SqlParameter("@YHFW",SqlDbType.Int),
                    new SqlParameter("@TYPE",SqlDbType.Int),
                    new SqlParameter("@PINPAI",SqlDbType.VarChar,20),
                    new SqlParameter("@YHFS",SqlDbType.Int),
                    new SqlParameter("@ZK",SqlDbType.Decimal),
                    new SqlParameter("@JE",SqlDbType.Decimal),
                    new SqlParameter("@SL",SqlDbType.Int)
                };
                // An empty djbh is sent as DBNull rather than as an empty string.
                if (djbh.Length != 0) param[0].Value = djbh; else param[0].Value = DBNull.Value;
                // Unlike the other inputs, a blank value here is sent as an empty string, never as
                // DBNull. The trim only chooses the branch, so a value that is not blank is sent
                // untrimmed. For example, "  " is sent as "", while " A1 " is sent as " A1 ".
                if (spdms.Trim().Length != 0) param[1].Value = spdms; else param[1].Value = "";
                if (gifts.Trim().Length != 0) param[2].Value = gifts; else param[2].Value = "";
                // For the numeric inputs, zero is the "not given" marker and becomes DBNull, so a
                // real zero cannot be sent. For example, zk = 0m reaches the procedure as NULL,
                // while zk = 0.9m arrives as 0.9.
                if (yhfw != 0) param[3].Value = yhfw; else param[3].Value = DBNull.Value;
                if (type != 0) param[4].Value = type; else param[4].Value = DBNull.Value;
                if (pinpai.Length != 0) param[5].Value = pinpai; else param[5].Value = DBNull.Value;
                if (yhfs != 0) param[6].Value = yhfs; else param[6].Value = DBNull.Value;
                if (zk != 0) param[7].Value = zk; else param[7].Value = DBNull.Value;
                if (je != 0) param[8].Value = je; else param[8].Value = DBNull.Value;
                if (sl != 0) param[9].Value = sl; else param[9].Value = DBNull.Value;

                // Whatever RunProcedureExecuteNonQuery reports is returned to the caller.
                return SqlHelper.RunProcedureExecuteNonQuery(SqlHelper.LocalSqlServer, "dbo.P_CXFADMX1_UPDATE", param);
            }
            catch (Exception)
            {
                
                // The call above can also return 0, so a result of 0 alone does not show that an
                // exception happened.
                return 0;
            }
        }

        /// <summary>
        /// 根据查询条件获取CXFAD主表信息
        /// </summary>
        public DataSet GetListByCondition(string table,string djbh, DateTime sdate, DateTime edate, int status)
        {


            // Each filter below has its own "not given" value, and any filter left unset is sent
            // as DBNull.
            SqlParameter[] param =
                                {
                    new SqlParameter("@TABLE",SqlDbType.VarChar,20),
                    new SqlParameter("@DJBH",SqlDbType.VarChar,20),
                    new SqlParameter("@SDATE",SqlDbType.DateTime),
                    new SqlParameter("@EDATE",SqlDbType.DateTime),
                    new SqlParameter("@STATUS",SqlDbType.Int)
                                };
            // table and djbh must not be null, because Length on null throws and this method has
            // no handler.
            if (table.Length > 0) param[0].Value = table; else param[0].Value = DBNull.Value;
            if (djbh.Length > 0) param[1].Value = djbh; else param[1].Value = DBNull.Value;
            // The two ends of the range use different markers: an omitted sdate is
            // DateTime.MinValue and an omitted edate is DateTime.MaxValue. For example, passing
            // MinValue as edate is not treated as omitted and is sent as a real date.
            if (sdate != DateTime.MinValue) param[2].Value = sdate; else param[2].Value = DBNull.Value;
            if (edate != DateTime.MaxValue) param[3].Value = edate; else param[3].Value = DBNull.Value;
            // A status of 0 means no status filter.
            if (status != 0) param[4].Value = status; else param[4].Value = DBNull.Value;

            // The whole DataSet is returned, with its table named "CXFAD8".
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "P_GetCXFADListByCondition", param, "CXFAD8");
            return ds;



        }


        /// <summary>
        /// 修改改促销方案的状态
        /// </summary>
        public int UpdateCXFADStatus(string djbh, string operate)
        {

            // Both values go out as VarChar(20).
            SqlParameter[] param =
                                {
                    new SqlParameter("@DJBH",SqlDbType.VarChar,20),
                    new SqlParameter("@OP",SqlDbType.VarChar,20),
                                };
            // An empty string becomes DBNull, and a null argument throws at Length.
            if (djbh.Length > 0) param[0].Value = djbh; else param[0].Value = DBNull.Value;
            if (operate.Length > 0) param[1].Value = operate; else param[1].Value = DBNull.Value;
            int result;
            // The procedure's status comes back through result and is returned with no
            // interpretation. Exceptions reach the caller, since nothing here catches them.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "P_UpdateCXFADStatus", param,out result);
            return result;
        }


        /// <summary>
        /// 按条件查询商品
        /// </summary>
        public DataSet GetShangpinByCondition(string spdm, string spmc)
        {
            // SPMC is capped at 20 characters, the same as SPDM.
            SqlParameter[] param =
                                {
                    new SqlParameter("@SPDM",SqlDbType.VarChar,20),
                    new SqlParameter("@SPMC",SqlDbType.VarChar,20),
                 };
            // Empty inputs become DBNull, so passing two empty strings sends two NULLs. A null
            // input throws at Length.
            if (spdm.Length > 0) param[0].Value = spdm; else param[0].Value = DBNull.Value;
            if (spmc.Length > 0) param[1].Value = spmc; else param[1].Value = DBNull.Value;
            // The returned DataSet holds the table named "ShanPin".
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "P_GetShangpinByCondition", param, "ShanPin");
            return ds;
        }

	}
}
