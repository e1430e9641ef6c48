/*
 * Reads and writes TB_MUBAN records by running stored procedures through SqlHelper on the
 * LocalSqlServer connection, converting between database rows and Model.TaoBao.TB_MUBAN objects.
 * Add, Update and Delete each build a SqlParameter array, fill it by position from the model, and
 * judge success from the count that RunProcedure returns through its out argument. The read
 * methods fill a DataSet, and each row of its first table goes through the private
 * GetModel(DataRow), which GetList(DataSet) calls once per row. Values are assigned by array
 * index, so each array's order must stay in step with its assignments and with the procedure's
 * parameter list.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using DBUtility;//Please add references
namespace SQLServerDAL.TaoBao
{
	/// <summary>
	/// 数据访问类:TB_MUBAN
	/// </summary>
	public class TB_MUBAN:IDAL.TaoBao.ITB_MUBAN
	{
		public TB_MUBAN()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.TaoBao.TB_MUBAN model)
		{
			int count;
			// Add declares 32 parameters and leaves out CFB, FP, BX, CF, FC, CC, HYDZ and DSFB,
			// which Update sends. From index 22 onward the indices here therefore differ from
			// Update's, so code copied between the two methods needs re-indexing.
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int),
					new SqlParameter("@TN_ID", SqlDbType.Int,4),
					new SqlParameter("@PID", SqlDbType.Int,4),
					new SqlParameter("@DM_ID", SqlDbType.Int,4),
					new SqlParameter("@TGSL", SqlDbType.Int,4),
					new SqlParameter("@YFMB", SqlDbType.Int,4),
					new SqlParameter("@FBSJ", SqlDbType.DateTime),
					new SqlParameter("@XQGS", SqlDbType.VarChar,20),
					new SqlParameter("@BBMS", SqlDbType.VarChar,20),
					new SqlParameter("@JJ", SqlDbType.Int,4),
					new SqlParameter("@JJE", SqlDbType.Decimal,9),
					new SqlParameter("@YXQ", SqlDbType.VarChar,50),
					new SqlParameter("@YFCD", SqlDbType.VarChar,50),
					new SqlParameter("@FKFS", SqlDbType.VarChar,50),
					new SqlParameter("@BBDM", SqlDbType.VarChar,100),
					new SqlParameter("@DQDM", SqlDbType.VarChar,50),
					new SqlParameter("@DQMC", SqlDbType.VarChar,100),
					new SqlParameter("@LMDM", SqlDbType.VarChar,50),
					new SqlParameter("@LMMC", SqlDbType.VarChar,100),
					new SqlParameter("@PY", SqlDbType.Decimal,9),
					new SqlParameter("@KD", SqlDbType.Decimal,9),
					new SqlParameter("@EMS", SqlDbType.Decimal,9),
					new SqlParameter("@BBSL", SqlDbType.Int,4),
					new SqlParameter("@BBMC", SqlDbType.VarChar,100),
					new SqlParameter("@LM_ID", SqlDbType.Int,4),
					new SqlParameter("@XJCD", SqlDbType.VarChar,10),
					new SqlParameter("@DQ_ID", SqlDbType.Int,4),
					new SqlParameter("@CSFS", SqlDbType.VarChar,10),
					new SqlParameter("@YKJ", SqlDbType.Decimal,9),
					new SqlParameter("@TGJ", SqlDbType.Decimal,9),
					new SqlParameter("@field1", SqlDbType.VarChar,255),
					new SqlParameter("@field2", SqlDbType.VarChar,255)};
			// @MID is an output parameter, so the procedure writes the new record's key into it.
			// It is read back only after the call and only when the count is positive. It is
			// declared without a size, unlike the other Int parameters.
			parameters[0].Direction = ParameterDirection.Output;
			
			parameters[1].Value = model.TN_ID;
			parameters[2].Value = model.PID;
			parameters[3].Value = model.DM_ID;
			parameters[4].Value = model.TGSL;
			parameters[5].Value = model.YFMB;
			// DateTime.MinValue, the default of an unset DateTime, is treated as "no date" and
			// sent as NULL. Any other value, including a very early real date, is stored as given.
			if (model.FBSJ != DateTime.MinValue)
				parameters[6].Value = model.FBSJ;
			else
				parameters[6].Value = DBNull.Value;
			// A null string is stored as NULL, but an empty string is not null and is stored as
			// "". The same rule applies to every string field below.
			if (model.XQGS != null)
				parameters[7].Value = model.XQGS;
			else
				parameters[7].Value = DBNull.Value;
			if (model.BBMS != null)
				parameters[8].Value = model.BBMS;
			else
				parameters[8].Value = DBNull.Value;
			// Numeric fields have no null check, so an unset value goes in as 0 or 0.0 rather than
			// NULL.
			parameters[9].Value = model.JJ;
			parameters[10].Value = model.JJE;
			if (model.YXQ != null)
				parameters[11].Value = model.YXQ;
			else
				parameters[11].Value = DBNull.Value;
			if (model.YFCD != null)
				parameters[12].Value = model.YFCD;
			else
				parameters[12].Value = DBNull.Value;
			if (model.FKFS != null)
				parameters[13].Value = model.FKFS;
			else
				parameters[13].Value = DBNull.Value;
			if (model.BBDM != null)
				parameters[14].Value = model.BBDM;
			else
				parameters[14].Value = DBNull.Value;
			if (model.DQDM != null)
				parameters[15].Value = model.DQDM;
			else
				parameters[15].Value = DBNull.Value;
			if (model.DQMC != null)
				parameters[16].Value = model.DQMC;
			else
				parameters[16].Value = DBNull.Value;
			if (model.LMDM != null)
				parameters[17].Value = model.LMDM;
			else
				parameters[17].Value = DBNull.Value;
			if (model.LMMC != null)
				parameters[18].Value = model.LMMC;
			else
				parameters[18].Value = DBNull.Value;
			parameters[19].Value = model.PY;
			parameters[20].Value = model.KD;
			parameters[21].Value = model.EMS;
			parameters[22].Value = model.BBSL;
			if (model.BBMC != null)
				parameters[23].Value = model.BBMC;
			else
				parameters[23].Value = DBNull.Value;
			parameters[24].Value = model.LM_ID;
			if (model.XJCD != null)
				parameters[25].Value = model.XJCD;
			else
				parameters[25].Value = DBNull.Value;
			parameters[26].Value = model.DQ_ID;
			if (model.CSFS != null)
				parameters[27].Value = model.CSFS;
			else
				parameters[27].Value = DBNull.Value;
			parameters[28].Value = model.YKJ;
			parameters[29].Value = model.TGJ;
			if (model.field1 != null)
				parameters[30].Value = model.field1;
			else
				parameters[30].Value = DBNull.Value;
			if (model.field2 != null)
				parameters[31].Value = model.field2;
			else
				parameters[31].Value = DBNull.Value;
			// The count output receives the figure that decides the result below. The procedure's
			// own return value is ignored here.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_MUBAN_ADD", parameters, out count);
			// A positive count returns the generated key from @MID. Otherwise the method returns
			// 0, so callers should read 0 as "nothing added" and not as a key.
			if (count > 0) {
				return (int)parameters[0].Value;
			}  else {
				return 0;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.TaoBao.TB_MUBAN model)
		{
			int count;
			// Update sends 40 parameters: every field that Add sends, plus MID as input and the
			// eight fields CFB through DSFB at indices 22 to 29.
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int,4),
					new SqlParameter("@TN_ID", SqlDbType.Int,4),
					new SqlParameter("@PID", SqlDbType.Int,4),
					new SqlParameter("@DM_ID", SqlDbType.Int,4),
					new SqlParameter("@TGSL", SqlDbType.Int,4),
					new SqlParameter("@YFMB", SqlDbType.Int,4),
					new SqlParameter("@FBSJ", SqlDbType.DateTime),
					new SqlParameter("@XQGS", SqlDbType.VarChar,20),
					new SqlParameter("@BBMS", SqlDbType.VarChar,20),
					new SqlParameter("@JJ", SqlDbType.Int,4),
					new SqlParameter("@JJE", SqlDbType.Decimal,9),
					new SqlParameter("@YXQ", SqlDbType.VarChar,50),
					new SqlParameter("@YFCD", SqlDbType.VarChar,50),
					new SqlParameter("@FKFS", SqlDbType.VarChar,50),
					new SqlParameter("@BBDM", SqlDbType.VarChar,100),
					new SqlParameter("@DQDM", SqlDbType.VarChar,50),
					new SqlParameter("@DQMC", SqlDbType.VarChar,100),
					new SqlParameter("@LMDM", SqlDbType.VarChar,50),
					new SqlParameter("@LMMC", SqlDbType.VarChar,100),
					new SqlParameter("@PY", SqlDbType.Decimal,9),
					new SqlParameter("@KD", SqlDbType.Decimal,9),
					new SqlParameter("@EMS", SqlDbType.Decimal,9),
					new SqlParameter("@CFB", SqlDbType.Int,4),
					new SqlParameter("@FP", SqlDbType.Int,4),
					new SqlParameter("@BX", SqlDbType.Int,4),
					new SqlParameter("@CF", SqlDbType.Int,4),
					new SqlParameter("@FC", SqlDbType.Int,4),
					new SqlParameter("@CC", SqlDbType.Int,4),
					new SqlParameter("@HYDZ", SqlDbType.Int,4),
					new SqlParameter("@DSFB", SqlDbType.Int,4),
					new SqlParameter("@BBSL", SqlDbType.Int,4),
					new SqlParameter("@BBMC", SqlDbType.VarChar,100),
					new SqlParameter("@LM_ID", SqlDbType.Int,4),
					new SqlParameter("@XJCD", SqlDbType.VarChar,10),
					new SqlParameter("@DQ_ID", SqlDbType.Int,4),
					new SqlParameter("@CSFS", SqlDbType.VarChar,10),
					new SqlParameter("@YKJ", SqlDbType.Decimal,9),
					new SqlParameter("@TGJ", SqlDbType.Decimal,9),
					new SqlParameter("@field1", SqlDbType.VarChar,255),
					new SqlParameter("@field2", SqlDbType.VarChar,255)};
			// MID is an input here and names the record to change. Every other column is
			// overwritten from the model, so a partly filled model writes zeros or NULLs over the
			// stored values.
			parameters[0].Value = model.MID;
			parameters[1].Value = model.TN_ID;
			parameters[2].Value = model.PID;
			parameters[3].Value = model.DM_ID;
			parameters[4].Value = model.TGSL;
			parameters[5].Value = model.YFMB;
			// Uses the same MinValue-to-NULL rule as Add, so a model loaded by GetModel and saved
			// again keeps NULL only if GetDateTime maps NULL to MinValue.
			if (model.FBSJ != DateTime.MinValue)
				parameters[6].Value = model.FBSJ;
			else
				parameters[6].Value = DBNull.Value;
			if (model.XQGS != null)
				parameters[7].Value = model.XQGS;
			else
				parameters[7].Value = DBNull.Value;
			if (model.BBMS != null)
				parameters[8].Value = model.BBMS;
			else
				parameters[8].Value = DBNull.Value;
			parameters[9].Value = model.JJ;
			parameters[10].Value = model.JJE;
			if (model.YXQ != null)
				parameters[11].Value = model.YXQ;
			else
				parameters[11].Value = DBNull.Value;
			if (model.YFCD != null)
				parameters[12].Value = model.YFCD;
			else
				parameters[12].Value = DBNull.Value;
			if (model.FKFS != null)
				parameters[13].Value = model.FKFS;
			else
				parameters[13].Value = DBNull.Value;
			if (model.BBDM != null)
				parameters[14].Value = model.BBDM;
			else
				parameters[14].Value = DBNull.Value;
			if (model.DQDM != null)
				parameters[15].Value = model.DQDM;
			else
				parameters[15].Value = DBNull.Value;
			if (model.DQMC != null)
				parameters[16].Value = model.DQMC;
			else
				parameters[16].Value = DBNull.Value;
			if (model.LMDM != null)
				parameters[17].Value = model.LMDM;
			else
				parameters[17].Value = DBNull.Value;
			if (model.LMMC != null)
				parameters[18].Value = model.LMMC;
			else
				parameters[18].Value = DBNull.Value;
			parameters[19].Value = model.PY;
			parameters[20].Value = model.KD;
			parameters[21].Value = model.EMS;
			// These eight integer fields are written only by Update, never by Add, so a new
			// record's values for them depend entirely on the procedure.
			parameters[22].Value = model.CFB;
			parameters[23].Value = model.FP;
			parameters[24].Value = model.BX;
			parameters[25].Value = model.CF;
			parameters[26].Value = model.FC;
			parameters[27].Value = model.CC;
			parameters[28].Value = model.HYDZ;
			parameters[29].Value = model.DSFB;
			parameters[30].Value = model.BBSL;
			if (model.BBMC != null)
				parameters[31].Value = model.BBMC;
			else
				parameters[31].Value = DBNull.Value;
			parameters[32].Value = model.LM_ID;
			if (model.XJCD != null)
				parameters[33].Value = model.XJCD;
			else
				parameters[33].Value = DBNull.Value;
			parameters[34].Value = model.DQ_ID;
			if (model.CSFS != null)
				parameters[35].Value = model.CSFS;
			else
				parameters[35].Value = DBNull.Value;
			parameters[36].Value = model.YKJ;
			parameters[37].Value = model.TGJ;
			if (model.field1 != null)
				parameters[38].Value = model.field1;
			else
				parameters[38].Value = DBNull.Value;
			if (model.field2 != null)
				parameters[39].Value = model.field2;
			else
				parameters[39].Value = DBNull.Value;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_MUBAN_Update", parameters, out count);
			// The method returns true when RunProcedure reports a positive count. A zero or
			// negative count, for example when no row matches MID, returns false.
			if (count > 0) {
				return true;
			}  else {
				return false;
			}
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int MID)
		{
			
			int count;
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int,4)			};
			parameters[0].Value = MID;

			// Only the key is sent, and success depends on the reported count in the same way as
			// in Update.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_MUBAN_Delete", parameters, out count);
			if (count > 0) {
				return true;
			}  else {
				return false;
			}
		}
    /// <summary>
        /// 获取最大ID
        /// </summary>
        public int GetMaxId()
        {
            int count;
            // The empty array passes no inputs to the procedure.
            SqlParameter[] parameters = { 
			};
            // Unlike Add and Update, this method returns RunProcedure's own return value and
            // discards count, so the result is whatever integer sp_TB_MUBAN_GetMaxId returns.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_MUBAN_GetMaxId", parameters, out count);
        }

        /// <summary>
        /// 是否存在该ID相关记录
        /// </summary>
        public bool Exists(int MID)
        {
            int count;
            SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)
			};
            parameters[0].Value = MID;
            // The result depends on the procedure's return value, not on count.
            int rows = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_MUBAN_Exists", parameters, out count);
            // Only a value of exactly 1 means the record exists. A 0, a negative value or a value
            // of 2 or more all give false.
            if (rows == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.TaoBao.TB_MUBAN GetModel(int MID)
		{
			
						SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int,4)			};
			parameters[0].Value = MID;

			// This uses the RunProcedure overload that fills a DataSet, with the result table
			// named "ds".
			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_MUBAN_GetModel",parameters,"ds");
			// If the procedure returns no rows, the method returns null, so callers must check for
			// null. If it returns several rows, only the first is used.
			if(ds.Tables[0].Rows.Count>0)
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
		public IList<Model.TaoBao.TB_MUBAN> GetList()
		{
						SqlParameter[] parameters = {
			};
			// This loads every row the procedure returns, with no paging or filter.
			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_MUBAN_GetList",parameters,"ds");
			return GetList(ds);
		}

        /// <summary>
        /// pageIndex, pageSize, the sort field and its direction, and strCondition are passed
        /// unchanged to SqlHelper.PageList. strCondition is inserted there as text, not as a
        /// parameter.
        /// </summary>
        public IList<Model.TaoBao.TB_MUBAN> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition,out int pageCount,out int count)
        {
            string sqlStr;
            // "MID" is the key column that PageList works with. pageCount and count receive the
            // page total and the row total. The generated SQL text in sqlStr is discarded.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer,"[TB_MUBAN]", null, pageSize, pageIndex, fldSort, sort,
                strCondition, "MID", false, out pageCount, out count, out sqlStr);
            return GetList(ds);
        }
		#endregion  BasicMethod

		/// <summary>
		///  获得一个对象实体
		/// </summary>
		private Model.TaoBao.TB_MUBAN GetModel(DataRow r)
		{
			// Each column is read by name through SqlHelper's typed converters, so the result set
			// must contain all 40 columns. The DataRow indexer throws ArgumentException when a
			// named column is missing, which fails the whole GetModel or GetList call.
			Model.TaoBao.TB_MUBAN model = new Model.TaoBao.TB_MUBAN();					model.MID = DBUtility.SqlHelper.GetInt(r["MID"]);
					model.TN_ID = DBUtility.SqlHelper.GetInt(r["TN_ID"]);
					model.PID = DBUtility.SqlHelper.GetInt(r["PID"]);
					model.DM_ID = DBUtility.SqlHelper.GetInt(r["DM_ID"]);
					model.TGSL = DBUtility.SqlHelper.GetInt(r["TGSL"]);
					model.YFMB = DBUtility.SqlHelper.GetInt(r["YFMB"]);
					model.FBSJ = DBUtility.SqlHelper.GetDateTime(r["FBSJ"]);
					model.XQGS = DBUtility.SqlHelper.GetString(r["XQGS"]);
					model.BBMS = DBUtility.SqlHelper.GetString(r["BBMS"]);
					model.JJ = DBUtility.SqlHelper.GetInt(r["JJ"]);
					model.JJE = DBUtility.SqlHelper.GetDecimal(r["JJE"]);
					model.YXQ = DBUtility.SqlHelper.GetString(r["YXQ"]);
					model.YFCD = DBUtility.SqlHelper.GetString(r["YFCD"]);
					model.FKFS = DBUtility.SqlHelper.GetString(r["FKFS"]);
					model.BBDM = DBUtility.SqlHelper.GetString(r["BBDM"]);
					model.DQDM = DBUtility.SqlHelper.GetString(r["DQDM"]);
					model.DQMC = DBUtility.SqlHelper.GetString(r["DQMC"]);
					model.LMDM = DBUtility.SqlHelper.GetString(r["LMDM"]);
					model.LMMC = DBUtility.SqlHelper.GetString(r["LMMC"]);
					model.PY = DBUtility.SqlHelper.GetDecimal(r["PY"]);
					model.KD = DBUtility.SqlHelper.GetDecimal(r["KD"]);
					model.EMS = DBUtility.SqlHelper.GetDecimal(r["EMS"]);
					// CFB through DSFB are read here even though Add never sets them, so their
					// values on a new record come from the procedure.
					model.CFB = DBUtility.SqlHelper.GetInt(r["CFB"]);
					model.FP = DBUtility.SqlHelper.GetInt(r["FP"]);
					model.BX = DBUtility.SqlHelper.GetInt(r["BX"]);
					model.CF = DBUtility.SqlHelper.GetInt(r["CF"]);
					model.FC = DBUtility.SqlHelper.GetInt(r["FC"]);
					model.CC = DBUtility.SqlHelper.GetInt(r["CC"]);
					model.HYDZ = DBUtility.SqlHelper.GetInt(r["HYDZ"]);
					model.DSFB = DBUtility.SqlHelper.GetInt(r["DSFB"]);
					model.BBSL = DBUtility.SqlHelper.GetInt(r["BBSL"]);
					model.BBMC = DBUtility.SqlHelper.GetString(r["BBMC"]);
					model.LM_ID = DBUtility.SqlHelper.GetInt(r["LM_ID"]);
					model.XJCD = DBUtility.SqlHelper.GetString(r["XJCD"]);
					model.DQ_ID = DBUtility.SqlHelper.GetInt(r["DQ_ID"]);
					model.CSFS = DBUtility.SqlHelper.GetString(r["CSFS"]);
					model.YKJ = DBUtility.SqlHelper.GetDecimal(r["YKJ"]);
					model.TGJ = DBUtility.SqlHelper.GetDecimal(r["TGJ"]);
					model.field1 = DBUtility.SqlHelper.GetString(r["field1"]);
					model.field2 = DBUtility.SqlHelper.GetString(r["field2"]);
			return model;
			
		}
		/// <summary>
		///  获得一个对象列表
		/// </summary>
		private IList<Model.TaoBao.TB_MUBAN> GetList(DataSet ds)
		{
			IList<Model.TaoBao.TB_MUBAN> list = new List<Model.TaoBao.TB_MUBAN>();
			// Only the first table of the DataSet is used. When it has no rows, the result is an
			// empty list, never null.
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				list.Add(GetModel(r));
			}
			return list;
		}

	}
}
