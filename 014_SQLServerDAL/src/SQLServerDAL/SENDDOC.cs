/*
 * Maps Model.SENDDOC objects to and from SQL Server stored procedures through SqlHelper, on the
 * SqlHelper.LocalSqlServer connection. Add, Update and Delete each build a positional SqlParameter
 * array and run one procedure. Add and Update turn null optional strings and DateTime.MinValue
 * dates into DBNull first. Each of the three succeeds when the procedure's out value is above
 * zero. Reads (GetModel by key and both public GetList overloads) get a DataSet, from a procedure
 * or from SqlHelper.PageList, and convert each row with the private GetModel(DataRow). GetInvoice
 * returns its DataSet unconverted, and the class keeps no state between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using IDAL;
using DBUtility;
namespace SQLServerDAL
{
    /// <summary>
    /// SENDDOC 表数据访问类。
    /// </summary>
    public class SENDDOC:ISENDDOC
    {

        public SENDDOC()
        {
        }

        #region  成员方法
        #region ISENDDOC 成员

       /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.SENDDOC model)
        {
            // Filled by SqlHelper.RunProcedure through its out parameter; Add treats any value
            // above zero as success and anything else as failure.
            int result ;
			// Add sends 31 parameters, a subset of the 46 that Update sends. The amounts,
			// quantity, discount, the SmallInt flags and SD_CLEAREDAMT are not passed, so Add
			// never sets them. Each entry's position is the index used in the assignments below,
			// so inserting or reordering a parameter means renumbering every later assignment.
			SqlParameter[] parameters = {
					new SqlParameter("@SD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@SD_CUSTOMERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@SD_ORDERID", SqlDbType.VarChar,20),
					new SqlParameter("@SD_OFCODE", SqlDbType.VarChar,20),
					new SqlParameter("@SD_DTCODE", SqlDbType.VarChar,20),
					new SqlParameter("@SD_TRANERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@SD_COSTTYPE", SqlDbType.VarChar,20),
					new SqlParameter("@SD_TRANID", SqlDbType.VarChar,100),
					new SqlParameter("@SD_GETER", SqlDbType.VarChar,100),
					new SqlParameter("@SD_GETPHONE1", SqlDbType.VarChar,20),
					new SqlParameter("@SD_GETPHONE2", SqlDbType.VarChar,20),
					new SqlParameter("@SD_GETADDRESS", SqlDbType.VarChar,200),
					new SqlParameter("@SD_GETPOSTCODE", SqlDbType.VarChar,20),
					new SqlParameter("@SD_CREATER", SqlDbType.VarChar,20),
					new SqlParameter("@SD_CREATEDATE", SqlDbType.DateTime),
					new SqlParameter("@SD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@SD_PRINTER", SqlDbType.VarChar,20),
					new SqlParameter("@SD_PRINTDATE", SqlDbType.DateTime),
					new SqlParameter("@SD_PRINTCOUNT", SqlDbType.Int),
					new SqlParameter("@SD_SENDER", SqlDbType.VarChar,20),
					new SqlParameter("@SD_SENDDATE", SqlDbType.DateTime),
					new SqlParameter("@SD_FILLER", SqlDbType.VarChar,20),
					new SqlParameter("@SD_FILLDATE", SqlDbType.DateTime),
					new SqlParameter("@SD_DELETER", SqlDbType.VarChar,20),
					new SqlParameter("@SD_DELETEDATE", SqlDbType.DateTime),
					new SqlParameter("@SD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@SD_FIELD2", SqlDbType.VarChar,20),
					new SqlParameter("@SD_ITG", SqlDbType.Decimal),
					new SqlParameter("@SD_INVTITLE", SqlDbType.VarChar,100),
					new SqlParameter("@SD_OFFERTYPE", SqlDbType.VarChar,20),
					new SqlParameter("@SD_OFFERID", SqlDbType.VarChar,20)};
			// These five keys and codes are assigned as they are, with no DBNull mapping, unlike
			// the optional columns that follow.
			parameters[0].Value = model.SD_ID;
			parameters[1].Value = model.SD_CUSTOMERCODE;
			parameters[2].Value = model.SD_ORDERID;
			parameters[3].Value = model.SD_OFCODE;
			parameters[4].Value = model.SD_DTCODE;
			// Optional strings all follow this pattern: null becomes DBNull.Value so the column is
			// stored as SQL NULL. An empty string is not null and is sent as an empty string.
			if (model.SD_TRANERCODE != null)
				parameters[5].Value = model.SD_TRANERCODE;
			else
				parameters[5].Value = DBNull.Value;
	
			if (model.SD_COSTTYPE != null)
				parameters[6].Value = model.SD_COSTTYPE;
			else
				parameters[6].Value = DBNull.Value;
			if (model.SD_TRANID != null)
				parameters[7].Value = model.SD_TRANID;
			else
				parameters[7].Value = DBNull.Value;
			// SD_GETER is sent without a null check, and so is SD_GETADDRESS at index 11.
			parameters[8].Value = model.SD_GETER;
			if (model.SD_GETPHONE1 != null)
				parameters[9].Value = model.SD_GETPHONE1;
			else
				parameters[9].Value = DBNull.Value;
			if (model.SD_GETPHONE2 != null)
				parameters[10].Value = model.SD_GETPHONE2;
			else
				parameters[10].Value = DBNull.Value;
			parameters[11].Value = model.SD_GETADDRESS;
			if (model.SD_GETPOSTCODE != null)
				parameters[12].Value = model.SD_GETPOSTCODE;
			else
				parameters[12].Value = DBNull.Value;
			parameters[13].Value = model.SD_CREATER;
			// SD_CREATEDATE is sent unchanged even when it equals DateTime.MinValue, unlike the
			// print, send, fill and delete dates below.
			parameters[14].Value = model.SD_CREATEDATE;
			if (model.SD_NOTE != null)
				parameters[15].Value = model.SD_NOTE;
			else
				parameters[15].Value = DBNull.Value;
			if (model.SD_PRINTER != null)
				parameters[16].Value = model.SD_PRINTER;
			else
				parameters[16].Value = DBNull.Value;
			// DateTime.MinValue, the default DateTime, marks an unset date. A model whose
			// SD_PRINTDATE still holds MinValue is sent as NULL, and any other date is sent
			// unchanged.
			if (model.SD_PRINTDATE != DateTime.MinValue)
				parameters[17].Value = model.SD_PRINTDATE;
			else
				parameters[17].Value = DBNull.Value;
			// The print count has no unset check, so zero is sent as zero rather than NULL.
			parameters[18].Value = model.SD_PRINTCOUNT;
			if (model.SD_SENDER != null)
				parameters[19].Value = model.SD_SENDER;
			else
				parameters[19].Value = DBNull.Value;
			if (model.SD_SENDDATE != DateTime.MinValue)
				parameters[20].Value = model.SD_SENDDATE;
			else
				parameters[20].Value = DBNull.Value;
			if (model.SD_FILLER != null)
				parameters[21].Value = model.SD_FILLER;
			else
				parameters[21].Value = DBNull.Value;
			if (model.SD_FILLDATE != DateTime.MinValue)
				parameters[22].Value = model.SD_FILLDATE;
			else
				parameters[22].Value = DBNull.Value;
			if (model.SD_DELETER != null)
				parameters[23].Value = model.SD_DELETER;
			else
				parameters[23].Value = DBNull.Value;
			if (model.SD_DELETEDATE != DateTime.MinValue)
				parameters[24].Value = model.SD_DELETEDATE;
			else
				parameters[24].Value = DBNull.Value;
			if (model.SD_FIELD1 != null)
				parameters[25].Value = model.SD_FIELD1;
			else
				parameters[25].Value = DBNull.Value;
			if (model.SD_FIELD2 != null)
				parameters[26].Value = model.SD_FIELD2;
			else
				parameters[26].Value = DBNull.Value;
			// SD_ITG is sent as is, with no check for an unset value.
			parameters[27].Value = model.SD_ITG;
			if (model.SD_INVTITLE != null)
				parameters[28].Value = model.SD_INVTITLE;
			else
				parameters[28].Value = DBNull.Value;
			if (model.SD_OFFERTYPE != null)
				parameters[29].Value = model.SD_OFFERTYPE;
			else
				parameters[29].Value = DBNull.Value;
			if (model.SD_OFFERID != null)
				parameters[30].Value = model.SD_OFFERID;
			else
				parameters[30].Value = DBNull.Value;

			// The outcome depends only on the out value. The value returned by RunProcedure itself
			// is ignored here, unlike in Exists.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_SENDDOC_ADD", parameters, out result);
            // On success this returns the SD_ID the caller already put on the model, so the key
            // must be set before calling. For example, an out value of 1 returns model.SD_ID and 0
            // returns null.
            if (result > 0)
				return model.SD_ID;
			else
				return null;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.SENDDOC model)
        {
            int result;
			// This is the full 46-column set, matching the columns GetModel(DataRow) reads. The
			// indexes differ from Add: @SD_TRANCOST sits at index 6, so SD_COSTTYPE is index 7
			// here but 6 in Add. Assignments copied between the two methods must be renumbered.
			SqlParameter[] parameters = {
					new SqlParameter("@SD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@SD_CUSTOMERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@SD_ORDERID", SqlDbType.VarChar,20),
					new SqlParameter("@SD_OFCODE", SqlDbType.VarChar,20),
					new SqlParameter("@SD_DTCODE", SqlDbType.VarChar,20),
					new SqlParameter("@SD_TRANERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@SD_TRANCOST", SqlDbType.Decimal),
					new SqlParameter("@SD_COSTTYPE", SqlDbType.VarChar,20),
					new SqlParameter("@SD_TRANID", SqlDbType.VarChar,100),
					new SqlParameter("@SD_GETER", SqlDbType.VarChar,100),
					new SqlParameter("@SD_GETPHONE1", SqlDbType.VarChar,20),
					new SqlParameter("@SD_GETPHONE2", SqlDbType.VarChar,20),
					new SqlParameter("@SD_GETADDRESS", SqlDbType.VarChar,200),
					new SqlParameter("@SD_GETPOSTCODE", SqlDbType.VarChar,20),
					new SqlParameter("@SD_QTY", SqlDbType.Decimal),
					new SqlParameter("@SD_DISC", SqlDbType.Decimal),
					new SqlParameter("@SD_AMT", SqlDbType.Decimal),
					new SqlParameter("@SD_OFFERAMT", SqlDbType.Decimal),
					new SqlParameter("@SD_AAMT", SqlDbType.Decimal),
					new SqlParameter("@SD_TAMT", SqlDbType.Decimal),
					new SqlParameter("@SD_CREATER", SqlDbType.VarChar,20),
					new SqlParameter("@SD_CREATEDATE", SqlDbType.DateTime),
					new SqlParameter("@SD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@SD_PRINT", SqlDbType.SmallInt),
					new SqlParameter("@SD_PRINTER", SqlDbType.VarChar,20),
					new SqlParameter("@SD_PRINTDATE", SqlDbType.DateTime),
					new SqlParameter("@SD_PRINTCOUNT", SqlDbType.Int),
					new SqlParameter("@SD_SEND", SqlDbType.SmallInt),
					new SqlParameter("@SD_SENDER", SqlDbType.VarChar,20),
					new SqlParameter("@SD_SENDDATE", SqlDbType.DateTime),
					new SqlParameter("@SD_FILL", SqlDbType.SmallInt),
					new SqlParameter("@SD_FILLER", SqlDbType.VarChar,20),
					new SqlParameter("@SD_FILLDATE", SqlDbType.DateTime),
					new SqlParameter("@SD_DELETE", SqlDbType.SmallInt),
					new SqlParameter("@SD_DELETER", SqlDbType.VarChar,20),
					new SqlParameter("@SD_DELETEDATE", SqlDbType.DateTime),
					new SqlParameter("@SD_CLEAR", SqlDbType.SmallInt),
					new SqlParameter("@SD_CLEAREDAMT", SqlDbType.Decimal),
					new SqlParameter("@SD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@SD_FIELD2", SqlDbType.VarChar,20),
					new SqlParameter("@SD_ITGBUY", SqlDbType.SmallInt),
					new SqlParameter("@SD_ITG", SqlDbType.Decimal),
					new SqlParameter("@SD_NINV", SqlDbType.SmallInt),
					new SqlParameter("@SD_INVTITLE", SqlDbType.VarChar,100),
					new SqlParameter("@SD_OFFERTYPE", SqlDbType.VarChar,20),
					new SqlParameter("@SD_OFFERID", SqlDbType.VarChar,20)};
			parameters[0].Value = model.SD_ID;
			parameters[1].Value = model.SD_CUSTOMERCODE;
			parameters[2].Value = model.SD_ORDERID;
			parameters[3].Value = model.SD_OFCODE;
			parameters[4].Value = model.SD_DTCODE;
			if (model.SD_TRANERCODE != null)
				parameters[5].Value = model.SD_TRANERCODE;
			else
				parameters[5].Value = DBNull.Value;
	
			// The decimal and flag fields (TRANCOST, QTY through TAMT, PRINT, SEND, FILL, DELETE,
			// CLEAR, CLEAREDAMT, ITGBUY, ITG and NINV) are never mapped to DBNull, so whatever the
			// model holds, zero included, is sent as a value.
			parameters[6].Value = model.SD_TRANCOST;
	
			if (model.SD_COSTTYPE != null)
				parameters[7].Value = model.SD_COSTTYPE;
			else
				parameters[7].Value = DBNull.Value;
			if (model.SD_TRANID != null)
				parameters[8].Value = model.SD_TRANID;
			else
				parameters[8].Value = DBNull.Value;
			parameters[9].Value = model.SD_GETER;
			if (model.SD_GETPHONE1 != null)
				parameters[10].Value = model.SD_GETPHONE1;
			else
				parameters[10].Value = DBNull.Value;
			if (model.SD_GETPHONE2 != null)
				parameters[11].Value = model.SD_GETPHONE2;
			else
				parameters[11].Value = DBNull.Value;
			parameters[12].Value = model.SD_GETADDRESS;
			if (model.SD_GETPOSTCODE != null)
				parameters[13].Value = model.SD_GETPOSTCODE;
			else
				parameters[13].Value = DBNull.Value;
			// Quantity, discount and the amount columns are Decimal parameters with no precision
			// or scale set here.
			parameters[14].Value = model.SD_QTY;
	
			parameters[15].Value = model.SD_DISC;
	
			parameters[16].Value = model.SD_AMT;
	
			parameters[17].Value = model.SD_OFFERAMT;
	
			parameters[18].Value = model.SD_AAMT;
	
			parameters[19].Value = model.SD_TAMT;
	
			parameters[20].Value = model.SD_CREATER;
			parameters[21].Value = model.SD_CREATEDATE;
			if (model.SD_NOTE != null)
				parameters[22].Value = model.SD_NOTE;
			else
				parameters[22].Value = DBNull.Value;
			// SD_PRINT, SD_SEND, SD_FILL, SD_DELETE, SD_CLEAR, SD_ITGBUY and SD_NINV are declared
			// SmallInt, so the model values must fit in -32768 to 32767.
			parameters[23].Value = model.SD_PRINT;
			if (model.SD_PRINTER != null)
				parameters[24].Value = model.SD_PRINTER;
			else
				parameters[24].Value = DBNull.Value;
			// The print, send, fill and delete dates use the same rule as in Add: MinValue is sent
			// as NULL.
			if (model.SD_PRINTDATE != DateTime.MinValue)
				parameters[25].Value = model.SD_PRINTDATE;
			else
				parameters[25].Value = DBNull.Value;
			parameters[26].Value = model.SD_PRINTCOUNT;
			parameters[27].Value = model.SD_SEND;
			if (model.SD_SENDER != null)
				parameters[28].Value = model.SD_SENDER;
			else
				parameters[28].Value = DBNull.Value;
			if (model.SD_SENDDATE != DateTime.MinValue)
				parameters[29].Value = model.SD_SENDDATE;
			else
				parameters[29].Value = DBNull.Value;
			parameters[30].Value = model.SD_FILL;
			if (model.SD_FILLER != null)
				parameters[31].Value = model.SD_FILLER;
			else
				parameters[31].Value = DBNull.Value;
			if (model.SD_FILLDATE != DateTime.MinValue)
				parameters[32].Value = model.SD_FILLDATE;
			else
				parameters[32].Value = DBNull.Value;
			parameters[33].Value = model.SD_DELETE;
			if (model.SD_DELETER != null)
				parameters[34].Value = model.SD_DELETER;
			else
				parameters[34].Value = DBNull.Value;
			if (model.SD_DELETEDATE != DateTime.MinValue)
				parameters[35].Value = model.SD_DELETEDATE;
			else
				parameters[35].Value = DBNull.Value;
			// SD_CLEAR is a SmallInt flag, while SD_CLEAREDAMT at index 37 is a decimal amount.
			// Neither has an unset check.
			parameters[36].Value = model.SD_CLEAR;
			parameters[37].Value = model.SD_CLEAREDAMT;
			if (model.SD_FIELD1 != null)
				parameters[38].Value = model.SD_FIELD1;
			else
				parameters[38].Value = DBNull.Value;
			if (model.SD_FIELD2 != null)
				parameters[39].Value = model.SD_FIELD2;
			else
				parameters[39].Value = DBNull.Value;
			parameters[40].Value = model.SD_ITGBUY;
			parameters[41].Value = model.SD_ITG;
			parameters[42].Value = model.SD_NINV;
			if (model.SD_INVTITLE != null)
				parameters[43].Value = model.SD_INVTITLE;
			else
				parameters[43].Value = DBNull.Value;
			if (model.SD_OFFERTYPE != null)
				parameters[44].Value = model.SD_OFFERTYPE;
			else
				parameters[44].Value = DBNull.Value;
			if (model.SD_OFFERID != null)
				parameters[45].Value = model.SD_OFFERID;
			else
				parameters[45].Value = DBNull.Value;

			// Update returns true only when the out value is above zero; for example, an out value
			// of 0 gives false.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_SENDDOC_Update", parameters, out result);
            return result > 0;
        }
		/// <summary>
		/// 删除一条数据
		/// </summary>
        public bool Delete(string SD_ID)
		{
            int result;

			SqlParameter[] parameters = {
					new SqlParameter("@SD_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = SD_ID;

			// Deletes by key through sp_SENDDOC_Delete. As in Update, the result rests only on the
			// out value being above zero.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_SENDDOC_Delete", parameters, out result);
            return result > 0;
		}
        /// <summary>
        /// Unlike the write methods, Exists compares the return value of RunProcedure with 1 and
        /// ignores the out value. Exactly 1 gives true, and any other value, such as 0 or 2, gives
        /// false.
        /// </summary>
        public bool Exists(string SD_ID)
        {
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@SD_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = SD_ID;
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_SENDDOC_Exists", parameters, out result) == 1;
        }
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public Model.SENDDOC GetModel(string SD_ID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@SD_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = SD_ID;

			// Fills a DataSet whose table is named "ds". Only the first row of its first table is
			// used, so any further rows returned for the same SD_ID are ignored.
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_SENDDOC_GetModel", parameters,"ds");
			// An empty result table gives null, so callers must handle a missing record.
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
		/// 查询
		/// </summary>
        public IList<Model.SENDDOC> GetList()
        {
            // An empty array is passed because this call sends no arguments to sp_SENDDOC_GetList.
            // Every row of the first result table becomes a model.
            SqlParameter[] parameters = new SqlParameter[0];
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_SENDDOC_GetList", parameters, "ds");
            return GetList(ds);
        }

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
        public IList<Model.SENDDOC> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			string primaryKey;
			
			// Paging is handed to SqlHelper.PageList on the [SENDDOC] table with SD_ID as the key
			// column. strCondition is passed straight through, and pageCount and count come back
			// through the out parameters. The primaryKey out value is not used.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[SENDDOC]", null, pageSize, pageIndex, fldSort, sort, strCondition, "SD_ID", false,out pageCount,out count,out primaryKey);
            return GetList(ds);
		}
        /// <summary>
        /// Returns the DataSet from SP_SENDDOC_GetInvoice, with its table named tblInvoice, without
        /// mapping rows to models. The where text goes in a single VarChar parameter declared with
        /// size 100.
        /// </summary>
        public DataSet GetInvoice(string where)
        {
            SqlParameter[] parameters = {
					SqlHelper.MakeInParam("@where",SqlDbType.VarChar,100, where)	};
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_SENDDOC_GetInvoice", parameters, "tblInvoice");
        }
      #endregion
        #endregion
        
        #region
        /// <summary>
        /// Builds one model from one row, reading all 46 columns by name. A column missing from the
        /// row makes the DataRow indexer throw, so every procedure whose rows reach this method
        /// must return the full column set. How DBNull becomes a value is left to the SqlHelper
        /// Get* converters.
        /// </summary>
        private Model.SENDDOC GetModel(DataRow r)
        {
            Model.SENDDOC model = new Model.SENDDOC();
            model.SD_ID = SqlHelper.GetString(r["SD_ID"]);
			model.SD_CUSTOMERCODE = SqlHelper.GetString(r["SD_CUSTOMERCODE"]);
			model.SD_ORDERID = SqlHelper.GetString(r["SD_ORDERID"]);
			model.SD_OFCODE = SqlHelper.GetString(r["SD_OFCODE"]);
			model.SD_DTCODE = SqlHelper.GetString(r["SD_DTCODE"]);
			model.SD_TRANERCODE = SqlHelper.GetString(r["SD_TRANERCODE"]);
			// Amount columns are read with GetDecimal, matching the Decimal parameters that Update
			// sends for the same fields.
			model.SD_TRANCOST = SqlHelper.GetDecimal(r["SD_TRANCOST"]);
			model.SD_COSTTYPE = SqlHelper.GetString(r["SD_COSTTYPE"]);
			model.SD_TRANID = SqlHelper.GetString(r["SD_TRANID"]);
			model.SD_GETER = SqlHelper.GetString(r["SD_GETER"]);
			model.SD_GETPHONE1 = SqlHelper.GetString(r["SD_GETPHONE1"]);
			model.SD_GETPHONE2 = SqlHelper.GetString(r["SD_GETPHONE2"]);
			model.SD_GETADDRESS = SqlHelper.GetString(r["SD_GETADDRESS"]);
			model.SD_GETPOSTCODE = SqlHelper.GetString(r["SD_GETPOSTCODE"]);
			model.SD_QTY = SqlHelper.GetDecimal(r["SD_QTY"]);
			model.SD_DISC = SqlHelper.GetDecimal(r["SD_DISC"]);
			model.SD_AMT = SqlHelper.GetDecimal(r["SD_AMT"]);
			model.SD_OFFERAMT = SqlHelper.GetDecimal(r["SD_OFFERAMT"]);
			model.SD_AAMT = SqlHelper.GetDecimal(r["SD_AAMT"]);
			model.SD_TAMT = SqlHelper.GetDecimal(r["SD_TAMT"]);
			model.SD_CREATER = SqlHelper.GetString(r["SD_CREATER"]);
			// Dates are read through GetDateTime. Add and Update write DateTime.MinValue back as
			// NULL for every date except SD_CREATEDATE, so a read-then-update keeps a date as NULL
			// only if the converter returns MinValue for it.
			model.SD_CREATEDATE = SqlHelper.GetDateTime(r["SD_CREATEDATE"]);
			model.SD_NOTE = SqlHelper.GetString(r["SD_NOTE"]);
			// Flag columns are read with GetInt, although Update sends them as SmallInt
			// parameters.
			model.SD_PRINT = SqlHelper.GetInt(r["SD_PRINT"]);
			model.SD_PRINTER = SqlHelper.GetString(r["SD_PRINTER"]);
			model.SD_PRINTDATE = SqlHelper.GetDateTime(r["SD_PRINTDATE"]);
			model.SD_PRINTCOUNT = SqlHelper.GetInt(r["SD_PRINTCOUNT"]);
			model.SD_SEND = SqlHelper.GetInt(r["SD_SEND"]);
			model.SD_SENDER = SqlHelper.GetString(r["SD_SENDER"]);
			model.SD_SENDDATE = SqlHelper.GetDateTime(r["SD_SENDDATE"]);
			model.SD_FILL = SqlHelper.GetInt(r["SD_FILL"]);
			model.SD_FILLER = SqlHelper.GetString(r["SD_FILLER"]);
			model.SD_FILLDATE = SqlHelper.GetDateTime(r["SD_FILLDATE"]);
			model.SD_DELETE = SqlHelper.GetInt(r["SD_DELETE"]);
			model.SD_DELETER = SqlHelper.GetString(r["SD_DELETER"]);
			model.SD_DELETEDATE = SqlHelper.GetDateTime(r["SD_DELETEDATE"]);
			model.SD_CLEAR = SqlHelper.GetInt(r["SD_CLEAR"]);
			model.SD_CLEAREDAMT = SqlHelper.GetDecimal(r["SD_CLEAREDAMT"]);
			model.SD_FIELD1 = SqlHelper.GetString(r["SD_FIELD1"]);
			model.SD_FIELD2 = SqlHelper.GetString(r["SD_FIELD2"]);
			model.SD_ITGBUY = SqlHelper.GetInt(r["SD_ITGBUY"]);
			model.SD_ITG = SqlHelper.GetDecimal(r["SD_ITG"]);
			model.SD_NINV = SqlHelper.GetInt(r["SD_NINV"]);
			model.SD_INVTITLE = SqlHelper.GetString(r["SD_INVTITLE"]);
			model.SD_OFFERTYPE = SqlHelper.GetString(r["SD_OFFERTYPE"]);
			model.SD_OFFERID = SqlHelper.GetString(r["SD_OFFERID"]);
            return model;
        }
        /// <summary>
        /// Converts every row of the DataSet's first table, in order. An empty table gives an empty
        /// list, not null. Both public GetList overloads return through this method.
        /// </summary>
        private IList<Model.SENDDOC> GetList(DataSet ds)
        {
             List<Model.SENDDOC> modelList = new List<Model.SENDDOC>();
          foreach (DataRow r in ds.Tables[0].Rows)
          {
                modelList.Add(GetModel(r));
		  }
        return modelList;
        }
        #endregion  

    }
}
