/*
 * Moves records of type Model.CXFAD7 between the program and SQL Server by calling stored
 * procedures through SqlHelper on the LocalSqlServer connection. Add and Update build the same 41
 * positional parameters from the model, sending null strings and DateTime.MinValue dates as
 * DBNull. Delete, Exists and GetModel send only the DJBH key. Every read that returns models
 * passes its DataSet rows through the private GetModel(DataRow) mapper, and GetList(DataSet)
 * applies that mapper to each row of the first table. The extension methods send filter or status
 * values to other procedures and return either the raw DataSet or the procedure's integer result.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using Model;
using IDAL;
using DBUtility;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:主动上市申请单
	/// </summary>
	public class CXFAD7 : ICXFAD7
	{
		/// <summary>
		/// The class declares no fields, so a fresh instance and a reused one behave the same.
		/// </summary>
		public CXFAD7()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条新记录
		/// </summary>
		public string Add(Model.CXFAD7 model)
		{
            // ret receives the procedure's output count, and Add treats any value above zero as a
            // successful insert.
            int ret;
			// The order of this array matters because the assignments below address entries by
			// index, 0 to 40. Adding or removing a parameter means shifting every later index, and
			// the array must stay in step with the one in Update. The declared sizes, such as
			// VarChar 20 for DJBH, cap the length of the strings that are sent.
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
			// DJBH is passed as it is, with no null check, unlike the optional columns that
			// follow.
			parameters[0].Value = model.DJBH;
			// DateTime.MinValue is the model's marker for an unset date. It becomes DBNull, so the
			// column is stored as NULL rather than as year 1, which SqlDbType.DateTime cannot hold
			// because its range starts in 1753.
			if (model.RQ != DateTime.MinValue)
				parameters[1].Value = model.RQ;
			else
				parameters[1].Value = DBNull.Value;
			// Reference-typed fields follow a parallel rule: a null string is sent as DBNull,
			// while an empty string is sent as an empty value, so the two stay distinct.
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
			// BYZD1 to BYZD8 and BYZD10 are copied with no sentinel check, so a zero is written as
			// zero rather than as NULL.
			parameters[31].Value = model.BYZD1;
			parameters[32].Value = model.BYZD2;
			parameters[33].Value = model.BYZD3;
			parameters[34].Value = model.BYZD4;
			parameters[35].Value = model.BYZD5;
			parameters[36].Value = model.BYZD6;
			parameters[37].Value = model.BYZD7;
			parameters[38].Value = model.BYZD8;
			// BYZD9 is the only string among the BYZD fields, so it alone gets the null-to-DBNull
			// treatment.
			if (model.BYZD9 != null)
				parameters[39].Value = model.BYZD9;
			else
				parameters[39].Value = DBNull.Value;
			parameters[40].Value = model.BYZD10;

			// sp_CXFAD7_ADD receives the parameters by name, and ret carries back the count that
			// decides the return value.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CXFAD7_ADD", parameters, out ret);
            // On success the caller gets back the key it supplied, not a generated one. For
            // example, ret 1 returns model.DJBH, while ret 0 or a negative value returns null.
            if (ret > 0)
                return model.DJBH;
            else
                return null;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.CXFAD7 model)
		{
            // Update follows the convention used in Add: ret above zero means the update took
            // effect.
            int ret;
			// This array must stay identical to the one in Add, entry for entry and index for
			// index, because the assignments below reuse the same positions.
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
			// The mapping matches Add: DJBH is unchecked, and MinValue dates and null strings are
			// sent as DBNull.
			parameters[0].Value = model.DJBH;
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

            // The result is reduced to a bool, so the caller learns only whether ret was positive,
            // not its actual value.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CXFAD7_Update", parameters, out ret);
            return ret > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string DJBH)
		{
            int ret;
			
			// Only the key is sent, with the same VarChar 20 size it has in Add and Update.
			SqlParameter[] parameters = {
					new SqlParameter("@DJBH", SqlDbType.VarChar,20)			};
			parameters[0].Value = DJBH;

            // Returns true only when ret is above zero; any other value, zero included, yields
            // false.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CXFAD7_Delete", parameters, out ret);
            return ret > 0;
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string DJBH)
		{
            int ret;
			
			SqlParameter[] parameters = {
					new SqlParameter("@DJBH", SqlDbType.VarChar,20)			};
			parameters[0].Value = DJBH;

            // Unlike the other methods, Exists reads RunProcedure's return value instead of the
            // out count. Only an exact 1 means present, so 0, 2 or a negative result all give
            // false.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CXFAD7_Exists", parameters, out ret) == 1;
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.CXFAD7 GetModel(string DJBH)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@DJBH", SqlDbType.VarChar,20)			};
			// The key is the only input, so lookup is by DJBH alone.
			parameters[0].Value = DJBH;

			
			// "ds" is the name passed for the result, and only Tables[0] is read afterwards.
			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_CXFAD7_GetModel",parameters,"ds");
			// An empty first table means no match, and the method then returns null.
			if(ds.Tables[0].Rows.Count>0)
			{
				// If several rows come back, only the first is mapped and the rest are ignored.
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
		public IList<Model.CXFAD7> GetList()
		{
			// The list procedure takes no arguments, so an empty parameter array is passed.
			SqlParameter[] parameters = {};
			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_CXFAD7_GetList",parameters,"ds");
            // Rows are converted through GetList(DataSet), so an empty result gives an empty list,
            // never null.
            return GetList(ds);
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IList<Model.CXFAD7> GetList(int pageSize,int pageIndex,string fldSort,bool sort, string strCondition, out int pageCount, out int count)
		{
			// strFld receives an extra output of PageList that this method does not return.
			string strFld;
            // Passes the bracketed table name [CXFAD7] and DJBH as the key column. fldSort, sort
            // and strCondition are handed through unchanged, and pageCount and count come straight
            // from PageList.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[CXFAD7]", null, pageSize, pageIndex, fldSort, sort, strCondition, "DJBH", false, out pageCount, out count, out strFld);
            return GetList(ds);
		}

		#endregion  BasicMethod
		#region  ExtensionMethod
        /// <summary>
        /// This mapper is shared by GetModel(string) and both GetList overloads. It indexes columns
        /// by name, so a result set missing any of these 41 columns makes the DataRow indexer throw
        /// rather than leave the property unset. Converting each raw value to the property's type
        /// is left to the SqlHelper Get helpers.
        /// </summary>
        private Model.CXFAD7 GetModel(DataRow r)
        {
            Model.CXFAD7 model = new Model.CXFAD7();
            model.DJBH = SqlHelper.GetString(r["DJBH"]);
            model.RQ = SqlHelper.GetDateTime(r["RQ"]);
            model.YDJH = SqlHelper.GetString(r["YDJH"]);
            model.QDDM = SqlHelper.GetString(r["QDDM"]);
            model.HDMC = SqlHelper.GetString(r["HDMC"]);
            model.HDYX = SqlHelper.GetString(r["HDYX"]);
            model.RQ_S = SqlHelper.GetDateTime(r["RQ_S"]);
            model.RQ_E = SqlHelper.GetDateTime(r["RQ_E"]);
            model.SDSD = SqlHelper.GetString(r["SDSD"]);
            model.TM_S = SqlHelper.GetDateTime(r["TM_S"]);
            model.TM_E = SqlHelper.GetDateTime(r["TM_E"]);
            model.RQSD = SqlHelper.GetString(r["RQSD"]);
            model.CXXL = SqlHelper.GetString(r["CXXL"]);
            model.TJ = SqlHelper.GetString(r["TJ"]);
            model.TJRQ = SqlHelper.GetDateTime(r["TJRQ"]);
            model.XC = SqlHelper.GetString(r["XC"]);
            model.XCRQ = SqlHelper.GetDateTime(r["XCRQ"]);
            model.JZ = SqlHelper.GetString(r["JZ"]);
            model.JZRQ = SqlHelper.GetDateTime(r["JZRQ"]);
            model.JZR = SqlHelper.GetString(r["JZR"]);
            model.SP = SqlHelper.GetString(r["SP"]);
            model.SPRQ = SqlHelper.GetDateTime(r["SPRQ"]);
            model.SPR = SqlHelper.GetString(r["SPR"]);
            model.RUN = SqlHelper.GetString(r["RUN"]);
            model.CYCLE = SqlHelper.GetString(r["CYCLE"]);
            model.ZDR = SqlHelper.GetString(r["ZDR"]);
            model.RQ_1 = SqlHelper.GetDateTime(r["RQ_1"]);
            model.RQ_2 = SqlHelper.GetDateTime(r["RQ_2"]);
            model.RQ_3 = SqlHelper.GetDateTime(r["RQ_3"]);
            model.RQ_4 = SqlHelper.GetDateTime(r["RQ_4"]);
            model.BZ = SqlHelper.GetString(r["BZ"]);
            model.BYZD1 = SqlHelper.GetInt(r["BYZD1"]);
            model.BYZD2 = SqlHelper.GetInt(r["BYZD2"]);
            model.BYZD3 = SqlHelper.GetInt(r["BYZD3"]);
            model.BYZD4 = SqlHelper.GetInt(r["BYZD4"]);
            model.BYZD5 = SqlHelper.GetDecimal(r["BYZD5"]);
            model.BYZD6 = SqlHelper.GetDecimal(r["BYZD6"]);
            model.BYZD7 = SqlHelper.GetInt(r["BYZD7"]);
            model.BYZD8 = SqlHelper.GetInt(r["BYZD8"]);
            model.BYZD9 = SqlHelper.GetString(r["BYZD9"]);
            model.BYZD10 = SqlHelper.GetDecimal(r["BYZD10"]);
            return model;
        }
        /// <summary>
        /// Converts every row of the first table in order and ignores any other tables in the
        /// DataSet.
        /// </summary>
        private IList<Model.CXFAD7> GetList(DataSet ds)
        {
            List<Model.CXFAD7> res = new List<Model.CXFAD7>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                res.Add(GetModel(r));
            }
            return res;
        }

        /// <summary>
        /// 根据条件获取CXFAD7单据信息
        /// </summary>
        /// <param name="table">报表名（CTMS3或CTMS3Backup）</param>
        /// <param name="djbh">单据编号</param>
        /// <param name="sdate">单据起始日期</param>
        /// <param name="edate">单据截至日期</param>
        /// <param name="status">单据状态</param>
        /// <returns>包含单据信息的DataSet</returns>
        public DataSet GetListByCondition(string table, string djbh, 
            DateTime sdate, DateTime edate, int status)
        {
            // Each of these five filters is sent as DBNull when its argument holds the no-filter
            // marker chosen below.
            SqlParameter[] parameters = {
					new SqlParameter("@TABLE", SqlDbType.VarChar,20),
                    new SqlParameter("@DJBH", SqlDbType.VarChar,20),
                    new SqlParameter("@SDATE", SqlDbType.DateTime),
                    new SqlParameter("@EDATE", SqlDbType.DateTime),
                    new SqlParameter("@STATUS", SqlDbType.Int)
                                        }; ;
            // An empty table name becomes DBNull. A null one throws on .Length before any database
            // call, so callers must pass "" rather than null to mean no table.
            if (table.Length > 0)
                parameters[0].Value = table;
            else
                parameters[0].Value = DBNull.Value;

            // djbh follows the table-name rule: "" means no document-number filter, and null
            // throws.
            if (djbh.Length > 0)
                parameters[1].Value = djbh;
            else
                parameters[1].Value = DBNull.Value;

            // The start date uses DateTime.MinValue as its unset marker, as the record writers do.
            if (sdate != DateTime.MinValue)
                parameters[2].Value = sdate;
            else
                parameters[2].Value = DBNull.Value;

            // The end date uses DateTime.MaxValue instead of MinValue, so a caller wanting an
            // open-ended range must pass MaxValue. Passing MinValue here would send year 1, which
            // is outside the range of SqlDbType.DateTime.
            if (edate != DateTime.MaxValue)
                parameters[3].Value = edate;
            else
                parameters[3].Value = DBNull.Value;

            // Status 0 is the unset marker, so 0 cannot be searched for as a real status. For
            // example, status 2 is sent as a filter, while status 0 is sent as DBNull.
            if (status != 0)
                parameters[4].Value = status;
            else
                parameters[4].Value = DBNull.Value;

           // The result is requested under the name "CXFAD7" and returned as a DataSet without
           // mapping to models, unlike the list methods above.
           DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "P_GetCXFADListByCondition", parameters, "CXFAD7");

           return ds;
        }

        /// <summary>
        /// 更新单据状态
        /// </summary>
        /// <returns>操作结果</returns>
        public int UpdateCXFAD7Status(string djbh, string operate)
       {
           // Takes two inputs: the key and an operation name, whose accepted values are decided by
           // P_UpdateCXFAD7Status.
           SqlParameter[] parameters = {
					new SqlParameter("@DJBH", SqlDbType.VarChar,20),
					new SqlParameter("@OP", SqlDbType.VarChar,20)	};

           // Empty strings become DBNull, while null arguments throw on .Length before the
           // procedure is called.
           if (djbh.Length > 0)
               parameters[0].Value = djbh;
           else
               parameters[0].Value = DBNull.Value;

           if (operate.Length > 0)
               parameters[1].Value = operate;
           else
               parameters[1].Value = DBNull.Value;

           int result = -2;
           
           // The out value is returned as a plain int, so unlike Update the caller sees the raw
           // result, negatives included.
           SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "P_UpdateCXFAD7Status", parameters, out result);

           return result;
       }
		#endregion  ExtensionMethod
	}
}
