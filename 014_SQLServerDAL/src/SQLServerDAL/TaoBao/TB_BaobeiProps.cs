/*
 * Maps TB_BaobeiProps rows, keyed by MID, to and from the database through a fixed set of stored
 * procedures called via SqlHelper on LocalSqlServer. Add and Update build the same nine parameters
 * in the same order, and each of the six text fields goes through the same null check so an absent
 * value reaches SQL Server as NULL. Reads return a DataSet whose first table is converted row by
 * row by the private GetModel(DataRow), which the single-record and list methods share. Writes are
 * judged from RunProcedure's out count, and no state is kept between calls.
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
	/// 数据访问类:TB_BaobeiProps
	/// </summary>
	public class TB_BaobeiProps:IDAL.TaoBao.ITB_BaobeiProps
	{
		#region  ExtensionMethod
		public TB_BaobeiProps()
        {}
        /// <summary>
        /// MID is the generated key: it goes out as an Output parameter with no value and is read
        /// back, cast to int, only when the out count is positive; otherwise 0 is returned.
        /// </summary>
        public int Add(Model.TaoBao.TB_BaobeiProps model)
        {
            int result;
 	        SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int,4),
					new SqlParameter("@TN_ID", SqlDbType.Int,4),
					new SqlParameter("@PID", SqlDbType.Int,4),
					new SqlParameter("@SXMC", SqlDbType.VarChar,100),
					new SqlParameter("@SX_ID", SqlDbType.VarChar,100),
					new SqlParameter("@NRMC", SqlDbType.VarChar,100),
					new SqlParameter("@NR_ID", SqlDbType.VarChar,100),
					new SqlParameter("@field1", SqlDbType.VarChar,255),
					new SqlParameter("@field2", SqlDbType.VarChar,255)};
			// Index 0 must stay @MID, because the key is read back from parameters[0] after the
			// call.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.TN_ID;
			parameters[2].Value = model.PID;
			// A null string is replaced by DBNull.Value because ADO.NET does not send a parameter
			// whose Value is null, while DBNull.Value sends SQL NULL; the same substitution
			// follows for the other five text fields.
			if (model.SXMC != null)
				parameters[3].Value = model.SXMC;
			else
				parameters[3].Value = DBNull.Value;
			if (model.SX_ID != null)
				parameters[4].Value = model.SX_ID;
			else
				parameters[4].Value = DBNull.Value;
			if (model.NRMC != null)
				parameters[5].Value = model.NRMC;
			else
				parameters[5].Value = DBNull.Value;
			if (model.NR_ID != null)
				parameters[6].Value = model.NR_ID;
			else
				parameters[6].Value = DBNull.Value;
			if (model.field1 != null)
				parameters[7].Value = model.field1;
			else
				parameters[7].Value = DBNull.Value;
			if (model.field2 != null)
				parameters[8].Value = model.field2;
			else
				parameters[8].Value = DBNull.Value;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_BaobeiProps_ADD", parameters, out result);
			if (result > 0)
				return (int)parameters[0].Value;
			else
				return 0;
        }
        /// <summary>
        /// Sends the same parameter list as Add, but MID is an input naming the row to change; true
        /// only when the out count is above zero.
        /// </summary>
        public bool Update(Model.TaoBao.TB_BaobeiProps model)
        {
            int result;
 	        SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int,4),
					new SqlParameter("@TN_ID", SqlDbType.Int,4),
					new SqlParameter("@PID", SqlDbType.Int,4),
					new SqlParameter("@SXMC", SqlDbType.VarChar,100),
					new SqlParameter("@SX_ID", SqlDbType.VarChar,100),
					new SqlParameter("@NRMC", SqlDbType.VarChar,100),
					new SqlParameter("@NR_ID", SqlDbType.VarChar,100),
					new SqlParameter("@field1", SqlDbType.VarChar,255),
					new SqlParameter("@field2", SqlDbType.VarChar,255)};
			// Unlike Add, @MID keeps its default Input direction and carries the model's key.
			parameters[0].Value = model.MID;
			parameters[1].Value = model.TN_ID;
			parameters[2].Value = model.PID;
			if (model.SXMC != null)
				parameters[3].Value = model.SXMC;
			else
				parameters[3].Value = DBNull.Value;
			if (model.SX_ID != null)
				parameters[4].Value = model.SX_ID;
			else
				parameters[4].Value = DBNull.Value;
			if (model.NRMC != null)
				parameters[5].Value = model.NRMC;
			else
				parameters[5].Value = DBNull.Value;
			if (model.NR_ID != null)
				parameters[6].Value = model.NR_ID;
			else
				parameters[6].Value = DBNull.Value;
			if (model.field1 != null)
				parameters[7].Value = model.field1;
			else
				parameters[7].Value = DBNull.Value;
			if (model.field2 != null)
				parameters[8].Value = model.field2;
			else
				parameters[8].Value = DBNull.Value;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_BaobeiProps_Update", parameters, out result);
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

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_BaobeiProps_Delete",parameters, out result);
			return result > 0;
		}
        /// <summary>
        /// Returns RunProcedure's own return value, not its out count.
        /// </summary>
        public int GetMaxId()
        {
            int result;

            SqlParameter[] parameters = {
            };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_BaobeiProps_GetMaxId", parameters, out result);
        }
		/// <summary>
		/// True only when RunProcedure's return value equals exactly 1; any other value, such as 0
		/// or 2, gives false.
		/// </summary>
		public bool Exists(int MID)
		{
            int result;
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int,4)			};
			parameters[0].Value = MID;

            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_BaobeiProps_Exists", parameters, out result) == 1;
		}

        public Model.TaoBao.TB_BaobeiProps GetModel(int MID)
        {
            SqlParameter[] parameters ={
					new SqlParameter("@MID", SqlDbType.Int,4)			};
            parameters[0].Value = MID;
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_BaobeiProps_GetModel", parameters, "ds");
            // Only the first row is mapped; an empty first table gives null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                return GetModel(row);
            }
            else
                return null;
        }
        public IList<Model.TaoBao.TB_BaobeiProps> GetList()
        {
            SqlParameter[] parameters = {
            };
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_BaobeiProps_GetList",parameters, "ds");
            return GetList(ds);
        }
        /// <summary>
        /// The table name and MID key column are fixed here; paging, sort and condition values pass
        /// through unchanged, and the page and row totals come back through the out arguments.
        /// </summary>
        public IList<Model.TaoBao.TB_BaobeiProps> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string fldName;
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[TB_BaobeiProps]", null, pageSize, pageIndex, fldSort, sort, strCondition, "MID", false, out pageCount, out count, out fldName);
            return GetList(ds);
        }


        /// <summary>
        /// Column names must match those the procedures return, since DataRow's string indexer
        /// throws for an unknown column; values pass through SqlHelper's GetInt and GetString.
        /// </summary>
        private Model.TaoBao.TB_BaobeiProps GetModel(DataRow r)
        {
            Model.TaoBao.TB_BaobeiProps model = new Model.TaoBao.TB_BaobeiProps();
            model.MID = SqlHelper.GetInt(r["MID"]);
            model.TN_ID = SqlHelper.GetInt(r["TN_ID"]);
            model.PID = SqlHelper.GetInt(r["PID"]);
            model.SXMC = SqlHelper.GetString(r["SXMC"]);
            model.SX_ID = SqlHelper.GetString(r["SX_ID"]);
            model.NRMC = SqlHelper.GetString(r["NRMC"]);
            model.NR_ID = SqlHelper.GetString(r["NR_ID"]);
            model.field1 = SqlHelper.GetString(r["field1"]);
            model.field2 = SqlHelper.GetString(r["field2"]);
            return model;
        }
        /// <summary>
        /// An empty first table yields an empty list, never null.
        /// </summary>
        private IList<Model.TaoBao.TB_BaobeiProps> GetList(DataSet ds)
        {
            List<Model.TaoBao.TB_BaobeiProps> modelList = new List<Model.TaoBao.TB_BaobeiProps>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                modelList.Add(GetModel(r));
            }
            return modelList;
        }
        #endregion  ExtensionMethod
    }
}
