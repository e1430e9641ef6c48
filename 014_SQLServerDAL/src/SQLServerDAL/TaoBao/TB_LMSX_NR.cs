/*
 * Stores and loads TB_LMSX_NR records, keyed by MID, through stored procedures run by SqlHelper on
 * LocalSqlServer. Add and Update build the same eight parameters; the four text fields are
 * null-checked into DBNull.Value, while PID, TN_ID and TB_ID are assigned directly. Reads map the
 * first table of the returned DataSet through the private GetModel(DataRow), shared by the
 * single-record and list methods. Write success comes from RunProcedure's out count, and nothing
 * is kept between calls.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using DBUtility;
namespace SQLServerDAL.TaoBao
{
	/// <summary>
	/// 数据访问类:TB_LMSX_NR
	/// </summary>
	public class TB_LMSX_NR:IDAL.TaoBao.ITB_LMSX_NR
	{
		#region  ExtensionMethod
		public TB_LMSX_NR()
        {}
        public int Add(Model.TaoBao.TB_LMSX_NR model)
        {
            int result;
 	        SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int,4),
					new SqlParameter("@PID", SqlDbType.Int,4),
					new SqlParameter("@TN_ID", SqlDbType.Int,4),
					new SqlParameter("@SXMC", SqlDbType.VarChar,50),
					new SqlParameter("@TB_ID", SqlDbType.Int,4),
					new SqlParameter("@BZ", SqlDbType.VarChar,255),
					new SqlParameter("@field1",SqlDbType.VarChar,255),
					new SqlParameter("@field2",SqlDbType.VarChar,255)};
			// @MID must stay at index 0 and Output, since the new key is read from parameters[0]
			// after the call.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.PID;
			parameters[2].Value = model.TN_ID;
			// Null text becomes DBNull.Value so SQL NULL is sent; a null Value would leave the
			// parameter unsent. @SXMC has Size 50, so a 60-character name is cut to its first 50
			// before sending.
			if (model.SXMC != null)
				parameters[3].Value = model.SXMC;
			else
				parameters[3].Value = DBNull.Value;
			parameters[4].Value = model.TB_ID;
			if (model.BZ != null)
				parameters[5].Value = model.BZ;
			else
				parameters[5].Value = DBNull.Value;
			if (model.field1 != null)
				parameters[6].Value = model.field1;
			else
				parameters[6].Value = DBNull.Value;
			if (model.field2 != null)
				parameters[7].Value = model.field2;
			else
				parameters[7].Value = DBNull.Value;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_LMSX_NR_ADD", parameters, out result);
			if (result > 0)
				return (int)parameters[0].Value;
			else
				return 0;
        }
        /// <summary>
        /// Same parameters as Add, with MID as an input naming the row; true only for a positive
        /// out count.
        /// </summary>
        public bool Update(Model.TaoBao.TB_LMSX_NR model)
        {
            int result;
 	        SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int,4),
					new SqlParameter("@PID", SqlDbType.Int,4),
					new SqlParameter("@TN_ID", SqlDbType.Int,4),
					new SqlParameter("@SXMC", SqlDbType.VarChar,50),
					new SqlParameter("@TB_ID", SqlDbType.Int,4),
					new SqlParameter("@BZ", SqlDbType.VarChar,255),
					new SqlParameter("@field1", SqlDbType.VarChar,255),
					new SqlParameter("@field2", SqlDbType.VarChar,255)};
			parameters[0].Value = model.MID;
			parameters[1].Value = model.PID;
			parameters[2].Value = model.TN_ID;
			if (model.SXMC != null)
				parameters[3].Value = model.SXMC;
			else
				parameters[3].Value = DBNull.Value;
			parameters[4].Value = model.TB_ID;
			if (model.BZ != null)
				parameters[5].Value = model.BZ;
			else
				parameters[5].Value = DBNull.Value;
			if (model.field1 != null)
				parameters[6].Value = model.field1;
			else
				parameters[6].Value = DBNull.Value;
			if (model.field2 != null)
				parameters[7].Value = model.field2;
			else
				parameters[7].Value = DBNull.Value;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_LMSX_NR_Update", parameters, out result);
			return result > 0;
        }
		/// <summary>
		/// Deletes by MID; an out count of 0 or less gives false.
		/// </summary>
		public bool Delete(int MID)
		{
            int result;
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int,4)			};
			parameters[0].Value = MID;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_LMSX_NR_Delete",parameters, out result);
			return result > 0;
		}
        /// <summary>
        /// Passes back RunProcedure's return value itself rather than its out count.
        /// </summary>
        public int GetMaxId()
        {
            int result;

            SqlParameter[] parameters = {
            };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_LMSX_NR_GetMaxId", parameters, out result);
        }
		/// <summary>
		/// True only when RunProcedure's return value is exactly 1; any other value gives false.
		/// </summary>
		public bool Exists(int MID)
		{
            int result;
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int,4)			};
			parameters[0].Value = MID;

            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_LMSX_NR_Exists", parameters, out result) == 1;
		}

        public Model.TaoBao.TB_LMSX_NR GetModel(int MID)
        {
            SqlParameter[] parameters ={
					new SqlParameter("@MID", SqlDbType.Int,4)			};
            parameters[0].Value = MID;
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_LMSX_NR_GetModel", parameters, "ds");
            // Only the first row is mapped; an empty first table gives null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                return GetModel(row);
            }
            else
                return null;
        }
        public IList<Model.TaoBao.TB_LMSX_NR> GetList()
        {
            SqlParameter[] parameters = {
            };
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_LMSX_NR_GetList",parameters, "ds");
            return GetList(ds);
        }
        /// <summary>
        /// The table name and MID key column are fixed; size, index, sort and condition pass
        /// through, and the totals return through the out arguments.
        /// </summary>
        public IList<Model.TaoBao.TB_LMSX_NR> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string fldName;
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[TB_LMSX_NR]", null, pageSize, pageIndex, fldSort, sort, strCondition, "MID", false, out pageCount, out count, out fldName);
            return GetList(ds);
        }


        /// <summary>
        /// Column names must match those the procedures return, because DataRow's string indexer
        /// throws for an unknown column.
        /// </summary>
        private Model.TaoBao.TB_LMSX_NR GetModel(DataRow r)
        {
            Model.TaoBao.TB_LMSX_NR model = new Model.TaoBao.TB_LMSX_NR();
            model.MID = SqlHelper.GetInt(r["MID"]);
            model.PID = SqlHelper.GetInt(r["PID"]);
            model.TN_ID = SqlHelper.GetInt(r["TN_ID"]);
            model.SXMC = SqlHelper.GetString(r["SXMC"]);
            model.TB_ID = SqlHelper.GetInt(r["TB_ID"]);
            model.BZ = SqlHelper.GetString(r["BZ"]);
            model.field1 = SqlHelper.GetString(r["field1"]);
            model.field2 = SqlHelper.GetString(r["field2"]);
            return model;
        }
        /// <summary>
        /// An empty first table yields an empty list, never null.
        /// </summary>
        private IList<Model.TaoBao.TB_LMSX_NR> GetList(DataSet ds)
        {
            List<Model.TaoBao.TB_LMSX_NR> modelList = new List<Model.TaoBao.TB_LMSX_NR>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                modelList.Add(GetModel(r));
            }
            return modelList;
        }
        #endregion  ExtensionMethod
    }
}
