/*
 * Maps Model.MarginAdjust records to and from SQL Server through stored procedures that SqlHelper
 * runs on the LocalSqlServer connection. Writes build an SqlParameter array from a model, set its
 * values by index, turn null strings and DateTime.MinValue dates into DBNull, and read the
 * procedure's out result to decide success. Reads turn the first table of a returned DataSet into
 * models through the private GetModel(DataRow), either one row at a time or through the private
 * GetList(DataSet). Paging goes through SqlHelper.PageList on the MarginAdjust table, GetMain and
 * GetMainById return raw DataSets, and GetNewID asks the GETDM procedure for a new key.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using IDAL;
using DBUtility;
using System.Collections.Generic;
using System.Collections;

namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:MarginAdjust
	/// </summary>
	public class MarginAdjust:IMarginAdjust
	{
		public MarginAdjust()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.MarginAdjust model)
		{
			// Receives the procedure's out value; Add returns the model's key only when this is
			// above zero, otherwise null.
			int result;
			// Values are assigned by array index below, so this order must match those
			// assignments; Add sends no @MA_Check, so from the fourth entry on its indices differ
			// from Update's.
			SqlParameter[] parameters = {
					new SqlParameter("@MA_ID", SqlDbType.VarChar,20),
					new SqlParameter("@MA_Creator", SqlDbType.VarChar,20),
					new SqlParameter("@MA_CreateDate", SqlDbType.DateTime),
					new SqlParameter("@MA_Checker", SqlDbType.VarChar,20),
					new SqlParameter("@MA_CheckDate", SqlDbType.DateTime),
					new SqlParameter("@MA_Note", SqlDbType.VarChar,1000),
					new SqlParameter("@BYZD1", SqlDbType.Int),
					new SqlParameter("@BYZD2", SqlDbType.Int),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD5", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD6", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD7", SqlDbType.Decimal),
					new SqlParameter("@BYZD8", SqlDbType.Decimal),
					new SqlParameter("@BYZD9", SqlDbType.DateTime),
					new SqlParameter("@BYZD10", SqlDbType.DateTime)};
			parameters[0].Value = model.MA_ID;
			parameters[1].Value = model.MA_Creator;
			parameters[2].Value = model.MA_CreateDate;
			if (model.MA_Checker != null)
				parameters[3].Value = model.MA_Checker;
			else
				parameters[3].Value = DBNull.Value;
			// DateTime.MinValue is read as "no date": a model whose MA_CheckDate was never set
			// sends NULL rather than 0001-01-01, which lies outside the SQL Server datetime range.
			if (model.MA_CheckDate != DateTime.MinValue)
				parameters[4].Value = model.MA_CheckDate;
			else
				parameters[4].Value = DBNull.Value;
			if (model.MA_Note != null)
				parameters[5].Value = model.MA_Note;
			else
				parameters[5].Value = DBNull.Value;
			// Int and decimal fields have no unset marker here, so a value of 0 is stored as 0 and
			// never as NULL.
			parameters[6].Value = model.BYZD1;
			parameters[7].Value = model.BYZD2;
			if (model.BYZD3 != null)
				parameters[8].Value = model.BYZD3;
			else
				parameters[8].Value = DBNull.Value;
			if (model.BYZD4 != null)
				parameters[9].Value = model.BYZD4;
			else
				parameters[9].Value = DBNull.Value;
			if (model.BYZD5 != null)
				parameters[10].Value = model.BYZD5;
			else
				parameters[10].Value = DBNull.Value;
			if (model.BYZD6 != null)
				parameters[11].Value = model.BYZD6;
			else
				parameters[11].Value = DBNull.Value;
			parameters[12].Value = model.BYZD7;
			parameters[13].Value = model.BYZD8;
			if (model.BYZD9 != DateTime.MinValue)
				parameters[14].Value = model.BYZD9;
			else
				parameters[14].Value = DBNull.Value;
			if (model.BYZD10 != DateTime.MinValue)
				parameters[15].Value = model.BYZD10;
			else
				parameters[15].Value = DBNull.Value;
			
			// The connection string, procedure name and parameter array are all that the procedure
			// receives; result is filled from its out value.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_MarginAdjust_ADD", parameters,out result);
			if (result > 0) 
				return model.MA_ID;
			else 
                return null;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.MarginAdjust model)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@MA_ID", SqlDbType.VarChar,20),
					new SqlParameter("@MA_Creator", SqlDbType.VarChar,20),
					new SqlParameter("@MA_CreateDate", SqlDbType.DateTime),
					new SqlParameter("@MA_Check", SqlDbType.Int),
					new SqlParameter("@MA_Checker", SqlDbType.VarChar,20),
					new SqlParameter("@MA_CheckDate", SqlDbType.DateTime),
					new SqlParameter("@MA_Note", SqlDbType.VarChar,1000),
					new SqlParameter("@BYZD1", SqlDbType.Int),
					new SqlParameter("@BYZD2", SqlDbType.Int),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD5", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD6", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD7", SqlDbType.Decimal),
					new SqlParameter("@BYZD8", SqlDbType.Decimal),
					new SqlParameter("@BYZD9", SqlDbType.DateTime),
					new SqlParameter("@BYZD10", SqlDbType.DateTime)};
			parameters[0].Value = model.MA_ID;
			parameters[1].Value = model.MA_Creator;
			parameters[2].Value = model.MA_CreateDate;
			// MA_Check takes index 3, so every later value sits one index higher than in Add, for
			// example MA_Note at 6 instead of 5.
			parameters[3].Value = model.MA_Check;
			if (model.MA_Checker != null)
				parameters[4].Value = model.MA_Checker;
			else
				parameters[4].Value = DBNull.Value;
			if (model.MA_CheckDate != DateTime.MinValue)
				parameters[5].Value = model.MA_CheckDate;
			else
				parameters[5].Value = DBNull.Value;
			if (model.MA_Note != null)
				parameters[6].Value = model.MA_Note;
			else
				parameters[6].Value = DBNull.Value;
			parameters[7].Value = model.BYZD1;
			parameters[8].Value = model.BYZD2;
			if (model.BYZD3 != null)
				parameters[9].Value = model.BYZD3;
			else
				parameters[9].Value = DBNull.Value;
			if (model.BYZD4 != null)
				parameters[10].Value = model.BYZD4;
			else
				parameters[10].Value = DBNull.Value;
			if (model.BYZD5 != null)
				parameters[11].Value = model.BYZD5;
			else
				parameters[11].Value = DBNull.Value;
			if (model.BYZD6 != null)
				parameters[12].Value = model.BYZD6;
			else
				parameters[12].Value = DBNull.Value;
			parameters[13].Value = model.BYZD7;
			parameters[14].Value = model.BYZD8;
			if (model.BYZD9 != DateTime.MinValue)
				parameters[15].Value = model.BYZD9;
			else
				parameters[15].Value = DBNull.Value;
			if (model.BYZD10 != DateTime.MinValue)
				parameters[16].Value = model.BYZD10;
			else
				parameters[16].Value = DBNull.Value;

			// Same null and MinValue rules as Add; success again depends only on the out result
			// being positive.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_MarginAdjust_Update", parameters,out result);

            return result > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string MA_ID)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@MA_ID", SqlDbType.VarChar,20)			};
			// The key is the only input; the 20-character size matches MA_ID in Add and Update.
			parameters[0].Value = MA_ID;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_MarginAdjust_Delete", parameters,out result);

            return result > 0;
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string MA_ID)
		{
			int result;
            SqlParameter[] parameters = {
					new SqlParameter("@MA_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = MA_ID;

			// Existence is decided by RunProcedure's return value being exactly 1; the out result
			// is not consulted.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_MarginAdjust_Exists", parameters,out result) == 1;
			
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.MarginAdjust GetModel(string MA_ID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@MA_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = MA_ID;

			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_MarginAdjust_GetModel", parameters, "ds");
			// Only the first row of the first table is used; when there are no rows the method
			// returns null instead of throwing.
			if(ds.Tables[0].Rows.Count > 0) {
				DataRow dr = ds.Tables[0].Rows[0];
				return GetModel(dr);
			}
			else {
				return null;
			}
		}

        public IList<Model.MarginAdjust> GetList() {
            // The procedure takes no parameters, so an empty array is passed rather than null.
            SqlParameter[] parameters = new SqlParameter[0];
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_MarginAdjust_GetList", parameters, "ds");
            return GetList(ds);
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.MarginAdjust> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{          
			string StrSql;
            // PageList queries [MarginAdjust] keyed on MA_ID, applies strCondition unchanged as
            // the filter, and fills pageCount and count; the SQL it builds comes back in StrSql
            // and is not used further.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[MarginAdjust]", null, pageSize, pageIndex, fldSort, sort, strCondition, "MA_ID", false, out pageCount, out count, out StrSql);
            return GetList(ds);
         }
		

        /// <summary>
        /// Columns are read by name, so every DataSet passed here must carry all seventeen columns,
        /// MA_Check included; a missing column makes the DataRow indexer throw ArgumentException.
        /// </summary>
        private Model.MarginAdjust GetModel(DataRow r) {
            Model.MarginAdjust model = new Model.MarginAdjust();
				model.MA_ID=SqlHelper.GetString(r["MA_ID"]);
				model.MA_Creator=SqlHelper.GetString(r["MA_Creator"]);
				model.MA_CreateDate=SqlHelper.GetDateTime(r["MA_CreateDate"]);
			// MA_Check is read back here even though Add never writes it, so its value after Add
			// comes from the procedure or table.
			model.MA_Check = SqlHelper.GetInt(r["MA_Check"]);
				model.MA_Checker=SqlHelper.GetString(r["MA_Checker"]);
				model.MA_CheckDate=SqlHelper.GetDateTime(r["MA_CheckDate"]);
				model.MA_Note=SqlHelper.GetString(r["MA_Note"]);
			model.BYZD1 = SqlHelper.GetInt(r["BYZD1"]);
			model.BYZD2 = SqlHelper.GetInt(r["BYZD2"]);
				model.BYZD3=SqlHelper.GetString(r["BYZD3"]);
				model.BYZD4=SqlHelper.GetString(r["BYZD4"]);
				model.BYZD5=SqlHelper.GetString(r["BYZD5"]);
				model.BYZD6=SqlHelper.GetString(r["BYZD6"]);
			model.BYZD7 = SqlHelper.GetDecimal(r["BYZD7"]);
			model.BYZD8 = SqlHelper.GetDecimal(r["BYZD8"]);
				model.BYZD9=SqlHelper.GetDateTime(r["BYZD9"]);
				model.BYZD10=SqlHelper.GetDateTime(r["BYZD10"]);
            return model;
        }


        /// <summary>
        /// Returns an empty list, never null, when the first table has no rows; list order follows
        /// row order.
        /// </summary>
        private IList<Model.MarginAdjust> GetList(DataSet ds) {
            List<Model.MarginAdjust> li = new List<Model.MarginAdjust>();
            foreach (DataRow r in ds.Tables[0].Rows) {
                li.Add(GetModel(r));
            }
            return li;
        }
		#endregion  BasicMethod
		#region  ExtensionMethod
        /// <summary>
		/// 获取全新的编号
		/// </summary>
        public string GetNewID()
        {
            int res = 0;
           

            // The first parameter passes a fixed code string to GETDM; @RES starts at 0 and
            // becomes an output parameter below, so after the call it holds the new ID.
            SqlParameter[] parameters = { 
                 SqlHelper.MakeInParam("@m",SqlDbType.VarChar,20,"300400109"),
                SqlHelper.MakeInParam("@RES",SqlDbType.VarChar,20, res)
										};
            // Direction has to be set before the call, otherwise the procedure's value is not
            // copied back into parameters[1].
            parameters[1].Direction = ParameterDirection.Output;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "GETDM",parameters);
            // The output value is returned as text exactly as the procedure set it; no parsing or
            // padding is done here.
            return parameters[1].Value.ToString();
            

        }
		/// <summary>
		/// 主表数据
		/// </summary>
		public DataSet GetMain(int startIndex, int pageSize, string where, out int recordCount)
		{
			// startIndex and pageSize pass straight through; @where is declared as VarChar(200)
			// and holds the filter text; @recordCount has no input value and is marked as output
			// below.
			SqlParameter[] parameters = {
					SqlHelper.MakeInParam("@startIndex", SqlDbType.Int, 4, startIndex),
					SqlHelper.MakeInParam("@pageSize", SqlDbType.Int, 4, pageSize),
					SqlHelper.MakeInParam("@where", SqlDbType.VarChar, 200, where),
					SqlHelper.MakeInParam("@recordCount", SqlDbType.Int, 4)
			};
			// Marking this output lets the procedure report the total number of matching records
			// beside the page it returns.
			parameters[3].Direction = ParameterDirection.Output;
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_MarginAdjust_GetMain", parameters, "tblMain");
			// recordCount is read only after RunProcedure returns, because output values are
			// filled in once the command has completed.
			recordCount = Convert.ToInt32(parameters[3].Value);
			return ds;
		}


        /// <summary>
        /// 获得数据列表 id
        /// </summary>
        public DataSet GetMainById(string id)
        {
            // The id is sent as VarChar(20), the same width as MA_ID elsewhere in this class.
            SqlParameter[] parameters = new[]{
                    SqlHelper.MakeInParam("@id", SqlDbType.VarChar, 20, id),
					
					};
            // The result table is named tblMain, the same name GetMain uses, so callers can read
            // either DataSet the same way.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_MarginAdjust_GetMainById", parameters, "tblMain");
        }

		#endregion  ExtensionMethod
	}
}
