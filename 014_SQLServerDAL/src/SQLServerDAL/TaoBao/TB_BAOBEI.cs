/*
 * Maps Model.TaoBao.TB_BAOBEI objects to and from the database. Add, Update, Delete, Exists,
 * GetMaxId and the single-record GetModel each call a matching stored procedure through SqlHelper
 * on SqlHelper.LocalSqlServer, while the paged GetList goes through SqlHelper.PageList over the
 * [TB_BAOBEI] table. On writes, the model's properties are copied into a SqlParameter array whose
 * fixed indexes the assignments depend on. On reads, the first table of the returned DataSet is
 * turned into models row by row by the private GetModel(DataRow) and GetList(DataSet), so every
 * read path shares one column-to-property mapping. The class holds no state between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using DBUtility;//Please add references
namespace SQLServerDAL.TaoBao
{
	/// <summary>
	/// 数据访问类:TB_BAOBEI
	/// </summary>
	public class TB_BAOBEI:IDAL.TaoBao.ITB_BAOBEI
	{
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.TaoBao.TB_BAOBEI model)
		{
			// Receives the count that RunProcedure reports through its out argument; only its sign
			// is used below, to decide whether the insert took effect.
			int result;
			// The array order is what the index-based assignments below depend on: inserting or
			// moving an entry here shifts every later parameters[n] and silently sends values to
			// the wrong names. Update declares the same list in the same order, so keep the two in
			// step.
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int),
					new SqlParameter("@TN_ID", SqlDbType.Int),
					new SqlParameter("@PID", SqlDbType.Int),
					new SqlParameter("@LM_ID", SqlDbType.Int),
					new SqlParameter("@DM_ID", SqlDbType.Int),
					new SqlParameter("@XJCD", SqlDbType.VarChar,50),
					new SqlParameter("@DQ_ID", SqlDbType.Int),
					new SqlParameter("@CSFS", SqlDbType.VarChar,50),
					new SqlParameter("@YKJ", SqlDbType.Decimal),
					new SqlParameter("@TGJ", SqlDbType.Decimal),
					new SqlParameter("@TGSL", SqlDbType.Int),
					new SqlParameter("@BBSL", SqlDbType.Int),
					new SqlParameter("@JJ", SqlDbType.Int),
					new SqlParameter("@JJE", SqlDbType.Decimal),
					new SqlParameter("@YXQ", SqlDbType.VarChar,50),
					new SqlParameter("@YFCD", SqlDbType.VarChar,50),
					new SqlParameter("@FKFS", SqlDbType.VarChar,50),
					new SqlParameter("@YFMB", SqlDbType.Int),
					new SqlParameter("@PY", SqlDbType.Decimal),
					new SqlParameter("@KD", SqlDbType.Decimal),
					new SqlParameter("@EMS", SqlDbType.Decimal),
					new SqlParameter("@CFB", SqlDbType.Int),
					new SqlParameter("@FP", SqlDbType.Int),
					new SqlParameter("@BX", SqlDbType.Int),
					new SqlParameter("@CF", SqlDbType.Int),
					new SqlParameter("@FC", SqlDbType.Int),
					new SqlParameter("@CC", SqlDbType.Int),
					new SqlParameter("@HYDZ", SqlDbType.Int),
					new SqlParameter("@DSFB", SqlDbType.Int),
					new SqlParameter("@FBSJ", SqlDbType.DateTime),
					new SqlParameter("@XQGS", SqlDbType.VarChar,20),
					new SqlParameter("@BBMS", SqlDbType.VarChar,20),
					new SqlParameter("@ZD", SqlDbType.Int),
					new SqlParameter("@TY", SqlDbType.Int),
					new SqlParameter("@TJ", SqlDbType.Int),
					new SqlParameter("@TJRQ", SqlDbType.DateTime),
					new SqlParameter("@IsChanged", SqlDbType.Int),
					new SqlParameter("@BBMC", SqlDbType.VarChar,100),
					new SqlParameter("@MB_ID", SqlDbType.Int),
					new SqlParameter("@SP_ID", SqlDbType.Int),
					new SqlParameter("@GG1_ID", SqlDbType.Int),
					new SqlParameter("@DQDM", SqlDbType.VarChar,20),
					new SqlParameter("@DQMC", SqlDbType.VarChar,100),
					new SqlParameter("@LMDM", SqlDbType.VarChar,50),
					new SqlParameter("@LMMC", SqlDbType.VarChar,200),
					new SqlParameter("@field1", SqlDbType.VarChar,255),
                    new SqlParameter("@field2", SqlDbType.VarChar, 255)};
			// MID is never filled from the model here: it is an output parameter, and the
			// procedure writes the key of the new record into it.
			parameters[0].Direction = ParameterDirection.Output;
			// Value-type properties (int, decimal) are sent as they are, so an unset number goes
			// to the database as 0, not NULL.
			parameters[1].Value = model.TN_ID;
			parameters[2].Value = model.PID;
			parameters[3].Value = model.LM_ID;
			parameters[4].Value = model.DM_ID;
			// Every string property follows the same rule: a null reference becomes DBNull.Value
			// so the column receives SQL NULL, while an empty string is sent as an empty string.
			if (model.XJCD != null)
			{
				parameters[5].Value = model.XJCD;
			}
			else
			{
				parameters[5].Value = DBNull.Value;
			}
			parameters[6].Value = model.DQ_ID;
			if (model.CSFS != null)
			{
				parameters[7].Value = model.CSFS;
			}
			else
			{
				parameters[7].Value = DBNull.Value;
			}
			parameters[8].Value = model.YKJ;
			parameters[9].Value = model.TGJ;
			parameters[10].Value = model.TGSL;
			parameters[11].Value = model.BBSL;
			parameters[12].Value = model.JJ;
			parameters[13].Value = model.JJE;
			if (model.YXQ != null)
			{
				parameters[14].Value = model.YXQ;
			}
			else
			{
				parameters[14].Value = DBNull.Value;
			}
			if (model.YFCD != null)
			{
				parameters[15].Value = model.YFCD;
			}
			else
			{
				parameters[15].Value = DBNull.Value;
			}
			if (model.FKFS != null)
			{
				parameters[16].Value = model.FKFS;
			}
			else
			{
				parameters[16].Value = DBNull.Value;
			}
			parameters[17].Value = model.YFMB;
			parameters[18].Value = model.PY;
			parameters[19].Value = model.KD;
			parameters[20].Value = model.EMS;
			parameters[21].Value = model.CFB;
			parameters[22].Value = model.FP;
			parameters[23].Value = model.BX;
			parameters[24].Value = model.CF;
			parameters[25].Value = model.FC;
			parameters[26].Value = model.CC;
			parameters[27].Value = model.HYDZ;
			parameters[28].Value = model.DSFB;
			// DateTime.MinValue is treated as "no date" and sent as NULL; any other value,
			// including one that is only a few ticks later, is sent unchanged.
			if (model.FBSJ != DateTime.MinValue)
			{
				parameters[29].Value = model.FBSJ;
			}
			else
			{
				parameters[29].Value = DBNull.Value;
			}
			if (model.XQGS != null)
			{
				parameters[30].Value = model.XQGS;
			}
			else
			{
				parameters[30].Value = DBNull.Value;
			}
			if (model.BBMS != null)
			{
				parameters[31].Value = model.BBMS;
			}
			else
			{
				parameters[31].Value = DBNull.Value;
			}
			parameters[32].Value = model.ZD;
			parameters[33].Value = model.TY;
			parameters[34].Value = model.TJ;
			// Same MinValue-to-NULL rule as FBSJ above; reading back through GetModel(DataRow)
			// hands whatever SqlHelper.GetDateTime yields for that column to the model.
			if (model.TJRQ != DateTime.MinValue)
			{
				parameters[35].Value = model.TJRQ;
			}
			else
			{
				parameters[35].Value = DBNull.Value;
			}
			parameters[36].Value = model.IsChanged;
			if (model.BBMC != null)
			{
				parameters[37].Value = model.BBMC;
			}
			else
			{
				parameters[37].Value = DBNull.Value;
			}
			parameters[38].Value = model.MB_ID;
			parameters[39].Value = model.SP_ID;
			parameters[40].Value = model.GG1_ID;
			if (model.DQDM != null)
			{
				parameters[41].Value = model.DQDM;
			}
			else
			{
				parameters[41].Value = DBNull.Value;
			}
			if (model.DQMC != null)
			{
				parameters[42].Value = model.DQMC;
			}
			else
			{
				parameters[42].Value = DBNull.Value;
			}
			if (model.LMDM != null)
			{
				parameters[43].Value = model.LMDM;
			}
			else
			{
				parameters[43].Value = DBNull.Value;
			}
			if (model.LMMC != null)
			{
				parameters[44].Value = model.LMMC;
			}
			else
			{
				parameters[44].Value = DBNull.Value;
			}
			// field1 and field2 are declared as VarChar(255), so this is the length the parameter
			// carries for them.
			if (model.field1 != null)
			{
				parameters[45].Value = model.field1;
			}
			else
			{
				parameters[45].Value = DBNull.Value;
			}
            if (model.field2 != null)
            {
                parameters[46].Value = model.field2;
            }
            else
            {
                parameters[46].Value = DBNull.Value;
            }

			// The output value in parameters[0] is only read after this call has returned.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_BAOBEI_ADD", parameters,out result);
			// A positive count means the insert took effect; for example a count of 1 with the
			// output MID set to 42 makes Add return 42.
			if (result > 0)
			{
				return (int)parameters[0].Value;
			}
			else
			{
				// Zero is the failure signal for callers, so a record whose key is 0 cannot be
				// told apart from a failed insert.
				return 0;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.TaoBao.TB_BAOBEI model)
		{
			// As in Add, this count alone decides the boolean result.
			int result;
			// Same parameter list and order as Add, except that @MID keeps its default input
			// direction here.
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int),
					new SqlParameter("@TN_ID", SqlDbType.Int),
					new SqlParameter("@PID", SqlDbType.Int),
					new SqlParameter("@LM_ID", SqlDbType.Int),
					new SqlParameter("@DM_ID", SqlDbType.Int),
					new SqlParameter("@XJCD", SqlDbType.VarChar,50),
					new SqlParameter("@DQ_ID", SqlDbType.Int),
					new SqlParameter("@CSFS", SqlDbType.VarChar,50),
					new SqlParameter("@YKJ", SqlDbType.Decimal),
					new SqlParameter("@TGJ", SqlDbType.Decimal),
					new SqlParameter("@TGSL", SqlDbType.Int),
					new SqlParameter("@BBSL", SqlDbType.Int),
					new SqlParameter("@JJ", SqlDbType.Int),
					new SqlParameter("@JJE", SqlDbType.Decimal),
					new SqlParameter("@YXQ", SqlDbType.VarChar,50),
					new SqlParameter("@YFCD", SqlDbType.VarChar,50),
					new SqlParameter("@FKFS", SqlDbType.VarChar,50),
					new SqlParameter("@YFMB", SqlDbType.Int),
					new SqlParameter("@PY", SqlDbType.Decimal),
					new SqlParameter("@KD", SqlDbType.Decimal),
					new SqlParameter("@EMS", SqlDbType.Decimal),
					new SqlParameter("@CFB", SqlDbType.Int),
					new SqlParameter("@FP", SqlDbType.Int),
					new SqlParameter("@BX", SqlDbType.Int),
					new SqlParameter("@CF", SqlDbType.Int),
					new SqlParameter("@FC", SqlDbType.Int),
					new SqlParameter("@CC", SqlDbType.Int),
					new SqlParameter("@HYDZ", SqlDbType.Int),
					new SqlParameter("@DSFB", SqlDbType.Int),
					new SqlParameter("@FBSJ", SqlDbType.DateTime),
					new SqlParameter("@XQGS", SqlDbType.VarChar,20),
					new SqlParameter("@BBMS", SqlDbType.VarChar,20),
					new SqlParameter("@ZD", SqlDbType.Int),
					new SqlParameter("@TY", SqlDbType.Int),
					new SqlParameter("@TJ", SqlDbType.Int),
					new SqlParameter("@TJRQ", SqlDbType.DateTime),
					new SqlParameter("@IsChanged", SqlDbType.Int),
					new SqlParameter("@BBMC", SqlDbType.VarChar,100),
					new SqlParameter("@MB_ID", SqlDbType.Int),
					new SqlParameter("@SP_ID", SqlDbType.Int),
					new SqlParameter("@GG1_ID", SqlDbType.Int),
					new SqlParameter("@DQDM", SqlDbType.VarChar,20),
					new SqlParameter("@DQMC", SqlDbType.VarChar,100),
					new SqlParameter("@LMDM", SqlDbType.VarChar,50),
					new SqlParameter("@LMMC", SqlDbType.VarChar,200),
					new SqlParameter("@field1", SqlDbType.VarChar,255),
                    new SqlParameter("@field2", SqlDbType.VarChar, 255)};
			// Unlike Add, MID is sent as input and is what picks the record to change; the
			// remaining assignments use the same null and MinValue rules as Add.
			parameters[0].Value = model.MID;
			parameters[1].Value = model.TN_ID;
			parameters[2].Value = model.PID;
			parameters[3].Value = model.LM_ID;
			parameters[4].Value = model.DM_ID;
			if (model.XJCD != null)
			{
				parameters[5].Value = model.XJCD;
			}
			else
			{
				parameters[5].Value = DBNull.Value;
			}
			parameters[6].Value = model.DQ_ID;
			if (model.CSFS != null)
			{
				parameters[7].Value = model.CSFS;
			}
			else
			{
				parameters[7].Value = DBNull.Value;
			}
			parameters[8].Value = model.YKJ;
			parameters[9].Value = model.TGJ;
			parameters[10].Value = model.TGSL;
			parameters[11].Value = model.BBSL;
			parameters[12].Value = model.JJ;
			parameters[13].Value = model.JJE;
			if (model.YXQ != null)
			{
				parameters[14].Value = model.YXQ;
			}
			else
			{
				parameters[14].Value = DBNull.Value;
			}
			if (model.YFCD != null)
			{
				parameters[15].Value = model.YFCD;
			}
			else
			{
				parameters[15].Value = DBNull.Value;
			}
			if (model.FKFS != null)
			{
				parameters[16].Value = model.FKFS;
			}
			else
			{
				parameters[16].Value = DBNull.Value;
			}
			parameters[17].Value = model.YFMB;
			parameters[18].Value = model.PY;
			parameters[19].Value = model.KD;
			parameters[20].Value = model.EMS;
			parameters[21].Value = model.CFB;
			parameters[22].Value = model.FP;
			parameters[23].Value = model.BX;
			parameters[24].Value = model.CF;
			parameters[25].Value = model.FC;
			parameters[26].Value = model.CC;
			parameters[27].Value = model.HYDZ;
			parameters[28].Value = model.DSFB;
			if (model.FBSJ != DateTime.MinValue)
			{
				parameters[29].Value = model.FBSJ;
			}
			else
			{
				parameters[29].Value = DBNull.Value;
			}
			if (model.XQGS != null)
			{
				parameters[30].Value = model.XQGS;
			}
			else
			{
				parameters[30].Value = DBNull.Value;
			}
			if (model.BBMS != null)
			{
				parameters[31].Value = model.BBMS;
			}
			else
			{
				parameters[31].Value = DBNull.Value;
			}
			parameters[32].Value = model.ZD;
			parameters[33].Value = model.TY;
			parameters[34].Value = model.TJ;
			if (model.TJRQ != DateTime.MinValue)
			{
				parameters[35].Value = model.TJRQ;
			}
			else
			{
				parameters[35].Value = DBNull.Value;
			}
			parameters[36].Value = model.IsChanged;
			if (model.BBMC != null)
			{
				parameters[37].Value = model.BBMC;
			}
			else
			{
				parameters[37].Value = DBNull.Value;
			}
			parameters[38].Value = model.MB_ID;
			parameters[39].Value = model.SP_ID;
			parameters[40].Value = model.GG1_ID;
			if (model.DQDM != null)
			{
				parameters[41].Value = model.DQDM;
			}
			else
			{
				parameters[41].Value = DBNull.Value;
			}
			if (model.DQMC != null)
			{
				parameters[42].Value = model.DQMC;
			}
			else
			{
				parameters[42].Value = DBNull.Value;
			}
			if (model.LMDM != null)
			{
				parameters[43].Value = model.LMDM;
			}
			else
			{
				parameters[43].Value = DBNull.Value;
			}
			if (model.LMMC != null)
			{
				parameters[44].Value = model.LMMC;
			}
			else
			{
				parameters[44].Value = DBNull.Value;
			}
			if (model.field1 != null)
			{
				parameters[45].Value = model.field1;
			}
			else
			{
				parameters[45].Value = DBNull.Value;
			}
            if (model.field2 != null)
            {
                parameters[46].Value = model.field2;
            }
            else
            {
                parameters[46].Value = DBNull.Value;
            }
			// Every column in the list is sent, so properties left unset on the model overwrite
			// the stored values with 0, an empty value or NULL as described in Add.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_BAOBEI_Update", parameters,out result);
			// True only when the procedure reports at least one affected row; an unknown MID gives
			// false rather than an exception.
			return result > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int MID)
		{
			// Only the sign of this count matters, as in Update.
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_BAOBEI_Delete", parameters,out result);
			// Deleting a MID that does not exist yields false.
			return result > 0;
		}

		/// <summary>
		/// 获取最大值
		/// </summary>
		public int GetMaxId()
		{
			// Assigned by RunProcedure but not used; the result here is RunProcedure's return
			// value itself.
			int result;
			SqlParameter[] parameters = {};
			// Whatever integer RunProcedure returns for sp_TB_BAOBEI_GetMaxId is passed straight
			// to the caller, with no adjustment.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_BAOBEI_GetMaxId", parameters, out result);
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int MID)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;

			// Exactly 1 counts as "exists"; any other return value, such as 0 or 2, gives false.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_BAOBEI_Exists", parameters, out result) == 1;
		}

        /// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.TaoBao.TB_BAOBEI GetModel(int MID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;

			// This overload of RunProcedure returns a DataSet, and the table name "ds" is passed
			// along with the call.
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_BAOBEI_GetModel", parameters, "ds");
			// Tables[0] is read without a check, so this relies on the procedure returning at
			// least one result set; an empty set means no match.
			if (ds.Tables[0].Rows.Count > 0)
			{
				// Only the first row is used; any further rows the procedure returns are ignored.
				DataRow dr = ds.Tables[0].Rows[0];return GetModel(dr);
			}
			else
			{
				// Callers must handle null for a MID that is not found.
				return null;
			}
		}


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.TaoBao.TB_BAOBEI> GetList()
		{
			SqlParameter[] parameters = {};
			// The whole result of sp_TB_BAOBEI_GetList is loaded into memory before it is
			// converted.
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_BAOBEI_GetList", parameters, "ds");
			return GetList(ds);
		}
        
        /// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IList<Model.TaoBao.TB_BAOBEI> GetList(int pageSize,int pageIndex,string fldSort,bool sort,string strCondition,out int pageCount, out int count)
		{
            string strSql = "";
            // strCondition and fldSort are handed to PageList unchanged, MID is passed as the key
            // column, and pageCount and count are filled by PageList; the strSql it writes out is
            // not used here.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[TB_BAOBEI]", null, pageSize, pageIndex, fldSort, sort, strCondition, "MID", false, out pageCount, out count, out strSql);
            
			// The page rows go through the same conversion as the unpaged list, so both return the
			// same model shape.
			return GetList(ds);
		}

		#endregion  BasicMethod


		#region  ExtensionMethod
		/// <summary>
		/// Each column is looked up by name, so every column listed here must be present in the
		/// row; a missing column makes the DataRow indexer throw ArgumentException, which is why a
		/// procedure returning fewer columns breaks every read path.
		/// </summary>
		private Model.TaoBao.TB_BAOBEI GetModel(DataRow r)
		{
            // Properties are filled from the row through the SqlHelper conversion helpers, one
            // call per column, matching the types used for the parameters in Add.
            Model.TaoBao.TB_BAOBEI model = new Model.TaoBao.TB_BAOBEI();
            model.MID = SqlHelper.GetInt(r["MID"]);
            model.TN_ID = SqlHelper.GetInt(r["TN_ID"]);
            model.PID = SqlHelper.GetInt(r["PID"]);
            model.LM_ID = SqlHelper.GetInt(r["LM_ID"]);
            model.DM_ID = SqlHelper.GetInt(r["DM_ID"]);
            model.XJCD = SqlHelper.GetString(r["XJCD"]);
            model.DQ_ID = SqlHelper.GetInt(r["DQ_ID"]);
            model.CSFS = SqlHelper.GetString(r["CSFS"]);
            model.YKJ = SqlHelper.GetDecimal(r["YKJ"]);
            model.TGJ = SqlHelper.GetDecimal(r["TGJ"]);
            model.TGSL = SqlHelper.GetInt(r["TGSL"]);
            model.BBSL = SqlHelper.GetInt(r["BBSL"]);
            model.JJ = SqlHelper.GetInt(r["JJ"]);
            model.JJE = SqlHelper.GetDecimal(r["JJE"]);
            model.YXQ = SqlHelper.GetString(r["YXQ"]);
            model.YFCD = SqlHelper.GetString(r["YFCD"]);
            model.FKFS = SqlHelper.GetString(r["FKFS"]);
            model.YFMB = SqlHelper.GetInt(r["YFMB"]);
            model.PY = SqlHelper.GetDecimal(r["PY"]);
            model.KD = SqlHelper.GetDecimal(r["KD"]);
            model.EMS = SqlHelper.GetDecimal(r["EMS"]);
            model.CFB = SqlHelper.GetInt(r["CFB"]);
            model.FP = SqlHelper.GetInt(r["FP"]);
            model.BX = SqlHelper.GetInt(r["BX"]);
            model.CF = SqlHelper.GetInt(r["CF"]);
            model.FC = SqlHelper.GetInt(r["FC"]);
            model.CC = SqlHelper.GetInt(r["CC"]);
            model.HYDZ = SqlHelper.GetInt(r["HYDZ"]);
            model.DSFB = SqlHelper.GetInt(r["DSFB"]);
            // FBSJ and TJRQ are the only columns read with GetDateTime.
            model.FBSJ = SqlHelper.GetDateTime(r["FBSJ"]);
            model.XQGS = SqlHelper.GetString(r["XQGS"]);
            model.BBMS = SqlHelper.GetString(r["BBMS"]);
            model.ZD = SqlHelper.GetInt(r["ZD"]);
            model.TY = SqlHelper.GetInt(r["TY"]);
            model.TJ = SqlHelper.GetInt(r["TJ"]);
            model.TJRQ = SqlHelper.GetDateTime(r["TJRQ"]);
            model.IsChanged = SqlHelper.GetInt(r["IsChanged"]);
            model.BBMC = SqlHelper.GetString(r["BBMC"]);
            model.MB_ID = SqlHelper.GetInt(r["MB_ID"]);
            model.SP_ID = SqlHelper.GetInt(r["SP_ID"]);
            model.GG1_ID = SqlHelper.GetInt(r["GG1_ID"]);
            model.DQDM = SqlHelper.GetString(r["DQDM"]);
            model.DQMC = SqlHelper.GetString(r["DQMC"]);
            model.LMDM = SqlHelper.GetString(r["LMDM"]);
            model.LMMC = SqlHelper.GetString(r["LMMC"]);
            model.field1 = SqlHelper.GetString(r["field1"]);
            model.field2 = SqlHelper.GetString(r["field2"]);
            return model;
		}

        /// <summary>
        /// Converts the rows of the first table only, keeping their order; a table with no rows
        /// gives an empty list rather than null.
        /// </summary>
        private IList<Model.TaoBao.TB_BAOBEI> GetList(DataSet ds)
		{
            List<Model.TaoBao.TB_BAOBEI> list = new List<Model.TaoBao.TB_BAOBEI>();
            // Any table after Tables[0] in the DataSet is ignored.
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                list.Add(GetModel(r));
            }
			return list;
		}
		#endregion  ExtensionMethod

    }
}
