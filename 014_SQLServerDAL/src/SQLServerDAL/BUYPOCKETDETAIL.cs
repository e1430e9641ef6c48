/*
 * Reads and writes BUYPOCKETDETAIL rows, mostly by calling stored procedures through SqlHelper on
 * the LocalSqlServer connection. The returned DataSets are converted into Model.BUYPOCKETDETAIL
 * objects by the private GetList(DataSet) and GetModel(DataRow) pair. Update and Delete map no
 * rows; they pass a value to a procedure and return the text it writes into an @Result output
 * parameter. DeleteByUserCode runs through DBHelper inside a transaction the caller supplies. The
 * quantity helpers read a single QTY value with a data reader: one from caller-built SQL, and one
 * from a query assembled here with quotes escaped by EscapeLiteral.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Text;
using System.Data.SqlClient;
using IDAL;
using DBUtility;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:BUYPOCKETDETAIL
	/// </summary>
	public class BUYPOCKETDETAIL:IBUYPOCKETDETAIL
	{
    	public BUYPOCKETDETAIL()
		{}
		#region  ExtensionMethod
		
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.BUYPOCKETDETAIL model)
		{
			// Returns the model's BPD_USERCODE when at least one row was affected, and null
			// otherwise. The result identifies the user, not the new detail row.
			int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@BPD_USERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@BPD_COMMCODE", SqlDbType.VarChar,20),
					new SqlParameter("@BPD_COMMCOLOR", SqlDbType.VarChar,6),
					new SqlParameter("@BPD_COMMSIZE", SqlDbType.VarChar,6),
					new SqlParameter("@BPD_QTY", SqlDbType.Decimal),
					new SqlParameter("@BPD_SPRICE", SqlDbType.Decimal),
					new SqlParameter("@BPD_DISC", SqlDbType.Decimal),
					new SqlParameter("@BPD_APRICE", SqlDbType.Decimal),
					new SqlParameter("@BPD_SAMT", SqlDbType.Decimal),
					new SqlParameter("@BPD_AAMT", SqlDbType.Decimal),
					new SqlParameter("@BPD_BUYDATE", SqlDbType.DateTime),
					new SqlParameter("@BPD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@BPD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@BPD_FIELD2", SqlDbType.VarChar,20),
					new SqlParameter("@BPD_SPPRICE", SqlDbType.SmallInt),
					new SqlParameter("@BPD_ITGBUY", SqlDbType.SmallInt),
					new SqlParameter("@BPD_ITGPRICE", SqlDbType.Decimal),
					new SqlParameter("@BPD_ITG", SqlDbType.Decimal),
					new SqlParameter("@BPD_WEIGHT", SqlDbType.Decimal)};
			parameters[0].Value = model.BPD_USERCODE;
			parameters[1].Value = model.BPD_COMMCODE;
			parameters[2].Value = model.BPD_COMMCOLOR;
			parameters[3].Value = model.BPD_COMMSIZE;
			parameters[4].Value = model.BPD_QTY;
			parameters[5].Value = model.BPD_SPRICE;
			parameters[6].Value = model.BPD_DISC;
			parameters[7].Value = model.BPD_APRICE;
			parameters[8].Value = model.BPD_SAMT;
			parameters[9].Value = model.BPD_AAMT;
			parameters[10].Value = model.BPD_BUYDATE;
			// Only the note and the two spare text fields are converted from null to DBNull.Value;
			// every other property, including the numeric and date values, is passed straight
			// through.
			if (model.BPD_NOTE != null)
				parameters[11].Value = model.BPD_NOTE;
			else
				parameters[11].Value = DBNull.Value;
			if (model.BPD_FIELD1 != null)
				parameters[12].Value = model.BPD_FIELD1;
			else
				parameters[12].Value = DBNull.Value;
			if (model.BPD_FIELD2 != null)
				parameters[13].Value = model.BPD_FIELD2;
			else
				parameters[13].Value = DBNull.Value;
			parameters[14].Value = model.BPD_SPPRICE;
			parameters[15].Value = model.BPD_ITGBUY;
			parameters[16].Value = model.BPD_ITGPRICE;
			parameters[17].Value = model.BPD_ITG;
			parameters[18].Value = model.BPD_WEIGHT;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_BUYPOCKETDETAIL_ADD",parameters,out rows);
			if (rows > 0)
			{
				return model.BPD_USERCODE;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public string Update(string uplist)
		{
			// Sends the whole update list as one VarChar(8000) string and returns whatever text
			// the procedure writes to @Result; the affected-row count is not used.
			int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@UpList", SqlDbType.VarChar, 8000),
                    new SqlParameter("@Result", SqlDbType.VarChar, 8000) };
			parameters[0].Value = uplist;
		    parameters[1].Direction = ParameterDirection.Output;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_BUYPOCKETDETAIL_Update",parameters,out rows);
            // An output left as SQL NULL comes back as DBNull.Value, whose ToString gives an empty
            // string.
            string result = parameters[1].Value.ToString();
            return result;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
        public string Delete(int id)
        {
            int rows;
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4) ,
                    new SqlParameter("@Result", SqlDbType.VarChar, 8000) };
            // Same @Result pattern as Update: the outcome of the delete is reported only through
            // the returned text.
            parameters[0].Value = id;
            parameters[1].Direction = ParameterDirection.Output;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_BUYPOCKETDETAIL_Delete", parameters, out rows);
            string result = parameters[1].Value.ToString();
            return result;
        }
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string BPD_USERCODE)
		{
			int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@BPD_USERCODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = BPD_USERCODE;

			// Only a return value of exactly 1 counts as existing; the out row count is ignored.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_BUYPOCKETDETAIL_Exists",parameters,out rows)==1;
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.BUYPOCKETDETAIL GetModel(string BPD_USERCODE)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@BPD_USERCODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = BPD_USERCODE;

			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_BUYPOCKETDETAIL_GetModel",parameters,"ds");
			if(ds.Tables[0].Rows.Count >0)
			{
				DataRow row=ds.Tables[0].Rows[0];
				return GetModel(row);
			}
			else
			{
				return null;
			}
		}
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.BUYPOCKETDETAIL GetModel(int BPD_ID)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@BPD_ID", SqlDbType.Int,4)			};
            parameters[0].Value = BPD_ID;

            // Looks up by numeric id. Only the first row of the first table is mapped, and an
            // empty result gives null.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_BUYPOCKETDETAIL_GetModel", parameters, "ds");
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                return GetModel(row);
            }
            else
            {
                return null;
            }
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.BUYPOCKETDETAIL> GetList(string BPD_USERCODE)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@BPD_USERCODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = BPD_USERCODE;

			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_BUYPOCKETDETAIL_GetList",parameters,"ds");
			return GetList(ds);
		}
        public IList<Model.BUYPOCKETDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
			string strGetFields;
            // Pages over the bracketed table with a null field list and BPD_USERCODE as the key
            // column; the generated field string is discarded.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer,"[BUYPOCKETDETAIL]", null, pageSize, pageIndex, fldSort, sort, strCondition, "BPD_USERCODE", false, out pageCount, out count,out strGetFields);

            return GetList(ds);
        }

		private Model.BUYPOCKETDETAIL GetModel(DataRow r)
		{
			Model.BUYPOCKETDETAIL model = new Model.BUYPOCKETDETAIL();
			model.BPD_ID = SqlHelper.GetInt(r["BPD_ID"]);
			model.BPD_USERCODE = SqlHelper.GetString(r["BPD_USERCODE"]);
			model.BPD_COMMCODE = SqlHelper.GetString(r["BPD_COMMCODE"]);
			// COMMNAME feeds BPD_CANAME, and the COLORMC and SIZEMC columns are not written by
			// Add. Every result set mapped here must carry all three, or the DataRow indexer
			// throws.
			model.BPD_CANAME = SqlHelper.GetString(r["COMMNAME"]);
			model.BPD_COMMCOLOR = SqlHelper.GetString(r["BPD_COMMCOLOR"]);
			
			model.BPD_COMMCOLORMC = SqlHelper.GetString(r["BPD_COMMCOLORMC"]);
            model.BPD_COMMSIZE = SqlHelper.GetString(r["BPD_COMMSIZE"]);
            model.BPD_COMMSIZEMC = SqlHelper.GetString(r["BPD_COMMSIZEMC"]);
			model.BPD_QTY = SqlHelper.GetDecimal(r["BPD_QTY"]);
			model.BPD_SPRICE = SqlHelper.GetDecimal(r["BPD_SPRICE"]);
			model.BPD_DISC = SqlHelper.GetDecimal(r["BPD_DISC"]);
			model.BPD_APRICE = SqlHelper.GetDecimal(r["BPD_APRICE"]);
			model.BPD_SAMT = SqlHelper.GetDecimal(r["BPD_SAMT"]);
			model.BPD_AAMT = SqlHelper.GetDecimal(r["BPD_AAMT"]);
			model.BPD_BUYDATE = SqlHelper.GetDateTime(r["BPD_BUYDATE"]);
			model.BPD_NOTE = SqlHelper.GetString(r["BPD_NOTE"]);
			model.BPD_FIELD1 = SqlHelper.GetString(r["BPD_FIELD1"]);
			model.BPD_FIELD2 = SqlHelper.GetString(r["BPD_FIELD2"]);
			model.BPD_SPPRICE = SqlHelper.GetInt(r["BPD_SPPRICE"]);
			model.BPD_ITGBUY = SqlHelper.GetInt(r["BPD_ITGBUY"]);
			model.BPD_ITGPRICE = SqlHelper.GetDecimal(r["BPD_ITGPRICE"]);
			model.BPD_ITG = SqlHelper.GetDecimal(r["BPD_ITG"]);
            model.BPD_WEIGHT = SqlHelper.GetDecimal(r["BPD_WEIGHT"]);
            // YHFS is the only optional column: if it is absent, the exception is swallowed and
            // YHFS keeps its default.
            try
            {
                model.YHFS = SqlHelper.GetString(r["YHFS"]);
            }
            catch
            { }
            return model;
		}
		private IList<Model.BUYPOCKETDETAIL> GetList(DataSet ds)
		{
			List<Model.BUYPOCKETDETAIL> modelList = new List<Model.BUYPOCKETDETAIL>();

            // Only the first table is read, and no rows gives an empty list.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                modelList.Add(GetModel(row));
            }

			return modelList;
		}
		#endregion  ExtensionMethod

        /// <summary>
        /// Runs inside the caller's transaction, so commit or rollback stays with the caller;
        /// returns true only when more than zero rows are reported affected.
        /// </summary>
        public bool DeleteByUserCode(string usercode, System.Data.SqlClient.SqlTransaction tran)
        {
            int iResult;
            SqlParameter[] parameters = 
            {
                    new SqlParameter("@UserCode", SqlDbType.VarChar, 20)
            };
            parameters[0].Value = usercode;

            iResult = DBHelper.ExecuteNonQuery(tran, "sp_BUYPOCKETDETAIL_ByUserCode", parameters, CommandType.StoredProcedure);

            if (iResult > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        public int GetHasGiftSL(string bpdid)
        {
            SqlParameter[] parameters = 
            {
                    new SqlParameter("@BPD_ID", SqlDbType.VarChar, 20)
            };
            parameters[0].Value = bpdid;
            // The id is sent as VarChar(20), and the first cell of the first row is parsed as an
            // integer count; 0 is returned only when the DataSet itself is null.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_HasGiftSL", parameters, "ds");
            if (ds != null)
            {
                return int.Parse(ds.Tables[0].Rows[0][0].ToString());
            }
            return 0;
        }

        public string GetSLByUser(string sql)
        {           
            // Executes the given SQL text as is and expects a QTY column in its first row; with no
            // rows the result is an empty string.
            SqlDataReader reader = SqlHelper.ExecuteReader(SqlHelper.LocalSqlServer, sql);
            string retStr = string.Empty;
            if (reader.HasRows)
            {
                reader.Read();
                retStr = reader["QTY"].ToString();
            }

            reader.Close();
            reader.Dispose();
            return retStr;
        }
        public string GetSLByUser(string spdm, string color, string size, string user)
        {
            string conn=SqlHelper.LocalSqlServer;
            // SUM without GROUP BY always returns one row, so HasRows is true even when no detail
            // matches; QTY is then NULL and the method returns an empty string. isnull makes rows
            // with a null quantity count as 0, so two matching rows holding 2 and NULL sum to 2.
            SqlDataReader reader=SqlHelper.ExecuteReader(conn,
                                string.Format("select sum(isnull(BPD_QTY,0)) as QTY from BUYPOCKETDETAIL where BPD_COMMCODE='{0}' and BPD_COMMCOLOR='{1}' and BPD_COMMSIZE='{2}' and BPD_USERCODE='{3}'",
                                EscapeLiteral(spdm),EscapeLiteral(color),EscapeLiteral(size),EscapeLiteral(user)));
            string retStr = string.Empty;
            if (reader.HasRows)
            {
                reader.Read();
                retStr=reader["QTY"].ToString();
            }

            reader.Close();
            reader.Dispose();
            return retStr;
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a single-quoted SQL literal, for
        /// example a'b becomes a''b. Null stays null, which string.Format renders as an empty
        /// string.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("'", "''");
        }

        public DataSet GetDataByUser(string user)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@USERCODE", SqlDbType.VarChar)			};
            parameters[0].Value = user;

            // Returns the procedure's DataSet unmapped, so callers work with its columns directly.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"GetPocketData",parameters,"Data");
        }

        public void CheckPromotionValid(string usercode)
        {
            SqlParameter[] parameters = 
            {
					new SqlParameter("@UserCode", SqlDbType.VarChar)			};
            parameters[0].Value = usercode;
            // Runs the procedure only for its effect in the database; nothing is returned to the
            // caller.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_checkPromotionValid", parameters);
        }


        public DataSet GetPocketSL(string UserCode)
        {
            SqlParameter[] parameters = 
            {
					new SqlParameter("@Usercode", SqlDbType.VarChar)			};
            parameters[0].Value = UserCode;

            // Also returns the raw DataSet without mapping it to models.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_GetProckSL", parameters, "ds");
            
        }
	}
}
