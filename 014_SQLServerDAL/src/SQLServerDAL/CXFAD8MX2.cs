/*
 * Reads and writes rows of the CXFAD8MX2 table in the local SQL Server by running stored
 * procedures through SqlHelper. It converts between Model.CXFAD8MX2 objects and procedure
 * parameters or DataSet rows. The write methods build a fixed parameter array, send null strings
 * as DBNull, run the procedure and turn the affected-row count into a result. The read methods
 * either return the DataSet unchanged or pass it to GetList(DataSet), which builds one model per
 * row with the private GetModel(DataRow). Add reads MXBH back from an output parameter, and
 * Update, Exists and GetModel(int) take MXBH as input.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using DBUtility;
using IDAL;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:CXFAD8MX2
	/// </summary>
	public class CXFAD8MX2:ICXFAD8MX2
	{
		public CXFAD8MX2()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Model.CXFAD8MX2 model)
		{
		
			int rowsAffected;
            // The indexes used below (0 for DJBH through 12 for BYZD4) follow the order of this
            // array, so adding or moving a parameter means renumbering every assignment after it.
            SqlParameter[] parameters = {
					new SqlParameter("@DJBH", SqlDbType.VarChar,20),
					new SqlParameter("@MIBH", SqlDbType.Int),
					new SqlParameter("@MXBH", SqlDbType.Int),
					new SqlParameter("@CXBH", SqlDbType.Int),
					new SqlParameter("@SPDM", SqlDbType.VarChar,20),
					new SqlParameter("@GG1DM", SqlDbType.VarChar,20),
					new SqlParameter("@GG2DM", SqlDbType.VarChar,20),
					new SqlParameter("@SL", SqlDbType.Int),
					new SqlParameter("@BZ", SqlDbType.VarChar,150),
					new SqlParameter("@BYZD1", SqlDbType.VarChar,1),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.Float)};
			parameters[0].Value = model.DJBH;
			parameters[1].Value = model.MIBH;
			// MXBH is sent as an output parameter with no value, so any MXBH already on the model
			// is ignored and the procedure supplies the value returned below.
			parameters[2].Direction = ParameterDirection.Output;
			parameters[3].Value = model.CXBH;
			// Nullable string fields are sent as DBNull.Value when null, because an ADO.NET
			// parameter whose Value is a C# null counts as not supplied rather than as SQL NULL.
			// DJBH and the numeric fields are assigned directly, without this check.
			if (model.SPDM != null)
				parameters[4].Value = model.SPDM;
			else
				parameters[4].Value =DBNull.Value;
			if (model.GG1DM != null)
				parameters[5].Value = model.GG1DM;
			else
				parameters[5].Value =DBNull.Value;
			if (model.GG2DM != null)
				parameters[6].Value = model.GG2DM;
			else
				parameters[6].Value =DBNull.Value;
			parameters[7].Value = model.SL;
			if (model.BZ != null)
				parameters[8].Value = model.BZ;
			else
				parameters[8].Value =DBNull.Value;
			if (model.BYZD1 != null)
				parameters[9].Value = model.BYZD1;
			else
				parameters[9].Value =DBNull.Value;
			if (model.BYZD2 != null)
				parameters[10].Value = model.BYZD2;
			else
				parameters[10].Value =DBNull.Value;
			parameters[11].Value = model.BYZD3;
			parameters[12].Value = model.BYZD4;

            // Only the out row count decides the result here; the int that RunProcedure returns is
            // not used.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CXFAD8MX2_ADD", parameters, out rowsAffected);
			// When at least one row is affected, the output MXBH is returned. For example, a
			// procedure that inserts one row and sets @MXBH to 57 makes Add return 57. Otherwise
			// the method returns 0.
			if (rowsAffected > 0)
			{  return (int)parameters[2].Value; }
			else
			{
				return 0;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.CXFAD8MX2 model)
		{
			
			int rowsAffected;
			SqlParameter[] parameters = {
					new SqlParameter("@DJBH", SqlDbType.VarChar,20),
					new SqlParameter("@MIBH", SqlDbType.Int),
					new SqlParameter("@MXBH", SqlDbType.Int),
					new SqlParameter("@CXBH", SqlDbType.Int),
					new SqlParameter("@SPDM", SqlDbType.VarChar,20),
					new SqlParameter("@GG1DM", SqlDbType.VarChar,20),
					new SqlParameter("@GG2DM", SqlDbType.VarChar,20),
					new SqlParameter("@SL", SqlDbType.Int),
					new SqlParameter("@BZ", SqlDbType.VarChar,150),
					new SqlParameter("@BYZD1", SqlDbType.VarChar,1),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.Float)};
			parameters[0].Value = model.DJBH;
			parameters[1].Value = model.MIBH;
			// Unlike in Add, MXBH is an input here and tells the procedure which row to change.
			parameters[2].Value = model.MXBH;
			parameters[3].Value = model.CXBH;
			if (model.SPDM != null)
				parameters[4].Value = model.SPDM;
			else
				parameters[4].Value =DBNull.Value;
			if (model.GG1DM != null)
				parameters[5].Value = model.GG1DM;
			else
				parameters[5].Value =DBNull.Value;
			if (model.GG2DM != null)
				parameters[6].Value = model.GG2DM;
			else
				parameters[6].Value =DBNull.Value;
			parameters[7].Value = model.SL;
			if (model.BZ != null)
				parameters[8].Value = model.BZ;
			else
				parameters[8].Value =DBNull.Value;
			if (model.BYZD1 != null)
				parameters[9].Value = model.BYZD1;
			else
				parameters[9].Value =DBNull.Value;
			if (model.BYZD2 != null)
				parameters[10].Value = model.BYZD2;
			else
				parameters[10].Value =DBNull.Value;
			parameters[11].Value = model.BYZD3;
			parameters[12].Value = model.BYZD4;

            // Returns true for one or more affected rows and false when the procedure touched
            // none.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CXFAD8MX2_Update", parameters, out rowsAffected);
			if (rowsAffected > 0)
			{  return true; }
			else
			{
				return    false;
			}
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string DJBH, string SPDM)
		{
			
			// Rows are selected by the pair of DJBH and SPDM, not by MXBH.
			int rowsAffected;
            SqlParameter[] parameters = {
					new SqlParameter("@DJBH", SqlDbType.VarChar,20),
					new SqlParameter("@SPDM", SqlDbType.VarChar,20)			};
			parameters[0].Value = DJBH;
			parameters[1].Value = SPDM;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CXFAD8MX2_Delete", parameters, out rowsAffected);
			if (rowsAffected > 0)
			{  return true; }
			else
			{
				return    false;
			}
		}

        /// <summary>
        /// 获取最大保存的ID
        /// </summary>
        /// <returns></returns>
        public int GetMaxId()
        {
            
            int rowsAffected;
            SqlParameter[] parameters = new SqlParameter[0];
            // The result is the int that RunProcedure itself returns, not the affected-row count,
            // which is discarded.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CXFAD8MX2_GetMaxId", parameters,
                                          out rowsAffected);
        }
		/// <summary>
		/// 判断一个促销单的商品列表是否已经存在
		/// </summary>
		/// <param name="MXBH"></param>
		/// <returns></returns>
		public bool Exists(int MXBH)
		{
			
			int rowsAffected;
            SqlParameter[] parameters = {new SqlParameter("@MXBH", SqlDbType.Int)};
			parameters[0].Value = MXBH;

           // Only a return value of exactly 1 counts as existing; 0 or any other value gives
           // false.
           return  SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CXFAD8MX2_Exists", parameters, out rowsAffected) == 1;
		}

        /// <summary>
		/// 获得一个对象实体
		/// </summary>
        public Model.CXFAD8MX2 GetModel(int MXBH)
		{
		    SqlParameter[] parameters = {
					new SqlParameter("@MXBH", SqlDbType.Int)			};
			parameters[0].Value = MXBH;
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CXFAD8MX2_GetModel", parameters, "ds");
			
			// Only the first row of the first result table is mapped; any further rows are
			// ignored, and an empty table gives null.
			if (ds.Tables[0].Rows.Count > 0)
			{
				DataRow dr = ds.Tables[0].Rows[0];
				return GetModel(dr);
			}
			else
			{
				return null;
			}
		}

        #endregion  BasicMethod

        
        public IList<Model.CXFAD8MX2> GetList()
        {
            SqlParameter[] parameters = new SqlParameter[0];
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CXFAD8MX2_GetList", parameters, "ds");
            return GetList(ds);
        }

        /// <summary>
        /// Pages the [CXFAD8MX2] table through SqlHelper.PageList with MXBH passed as the key
        /// column. pageCount and count come back to the caller, and the SQL text in the last out
        /// argument is not used.
        /// </summary>
        public IList<Model.CXFAD8MX2> GetList(int pageSize, int pageIndex, string fldSort,bool sort, string strCondition, out int pageCount, out int count)
        {
            string ret_sql;
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer,
                                          "[CXFAD8MX2]",
                                          null,
                                          pageSize,
                                          pageIndex,
                                          fldSort,
                                          sort,
                                          strCondition,
                                          "MXBH",
                                          false,
                                          out pageCount,
                                          out count,
                                          out ret_sql);
            return GetList(ds);
        }

        /// <summary>
        /// Every column except SPMC must be present, since a missing column makes the DataRow
        /// indexer throw out of this method. SPMC is read inside a try with an empty catch, so
        /// result sets without it still map and leave SPMC unset.
        /// </summary>
        private Model.CXFAD8MX2 GetModel(DataRow r)
        {
            Model.CXFAD8MX2 model=new Model.CXFAD8MX2();
            model.DJBH=SqlHelper.GetString(r["DJBH"]);
            model.MIBH=SqlHelper.GetInt(r["MIBH"]);
            model.MXBH=SqlHelper.GetInt(r["MXBH"]);
            model.CXBH=SqlHelper.GetInt(r["CXBH"]);
            model.SPDM=SqlHelper.GetString(r["SPDM"]);
            model.GG1DM=SqlHelper.GetString(r["GG1DM"]);
            model.GG2DM=SqlHelper.GetString(r["GG2DM"]);
            model.SL=SqlHelper.GetInt(r["SL"]);
            model.BZ=SqlHelper.GetString(r["BZ"]);
            model.BYZD1=SqlHelper.GetString(r["BYZD1"]);
            model.BYZD2=SqlHelper.GetString(r["BYZD2"]);
            model.BYZD3=SqlHelper.GetInt(r["BYZD3"]);
            // BYZD4 is read as a decimal, although Add and Update send it as a Float parameter.
            model.BYZD4=SqlHelper.GetDecimal(r["BYZD4"]);
            try
            {
                model.SPMC = SqlHelper.GetString(r["SPMC"]);
            } catch { }
            return model;
        }

        /// <summary>
        /// Builds one model per row of the first table, in row order; an empty table gives an empty
        /// list, not null.
        /// </summary>
        private IList<Model.CXFAD8MX2> GetList(DataSet ds)
        {
            List<Model.CXFAD8MX2> list = new List<Model.CXFAD8MX2>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                list.Add(GetModel(dr));
            }
            return list;
        }

        /// <summary>
        /// 获赠品
        /// </summary>
        /// <param name="BPD_ID">购物车ID</param>
        /// <returns></returns>
        public IList<Model.CXFAD8MX2> GetGift(int BPD_ID)
        {
            // The cart id is sent as @CART_IDENTITYID, and the returned rows are mapped like any
            // other CXFAD8MX2 result, SPMC included when present.
            SqlParameter[] parameters ={
                                          new SqlParameter("@CART_IDENTITYID",SqlDbType.Int)
                                      };
            parameters[0].Value = BPD_ID;
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_GetGiftBYCartID", parameters, "ds");
            return GetList(ds);
        }


        /// <summary>
        /// 根据促销单号获取赠品
        /// </summary>
        /// <param name="DJBH">促销单号</param>
        /// <returns></returns>
        public IList<Model.CXFAD8MX2> GetGift(string DJBH)
        {
            // Looks up gifts by DJBH, sent under the parameter name @CXDH.
            SqlParameter[] parameters ={
                                          new SqlParameter("@CXDH",SqlDbType.VarChar,20)
                                      };
            parameters[0].Value = DJBH;
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_GetGiftBYCXDH", parameters, "ds");
            return GetList(ds);
        }

        /// <summary>
        /// 根据促销单号查找赠品
        /// </summary>
        /// <param name="DJBH"></param>
        /// <returns></returns>
         public DataSet GetPresentByDJBH(string DJBH) {
             SqlParameter[] parameters ={
                                          SqlHelper.MakeInParam("@DJBH",SqlDbType.VarChar,20,DJBH)
                                      };
             // Returns the raw DataSet with its table named tblPresents, so callers read the
             // columns themselves rather than getting models.
             return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"SP_CXFAD8MX2_GetPresentByDJBH", parameters, "tblPresents");

         }

        ///<summary>
        /// 根据促销单号查找【促销返利促销表】记录
        /// </summary>
        /// <param name="djbh">促销单号</param>
        /// <returns></returns>
        public DataSet GetList(string djbh)
        {
            SqlParameter[] parameters ={
                                          SqlHelper.MakeInParam("@DJBH",SqlDbType.VarChar,20,djbh)
                                      };
             // Takes the same input as GetPresentByDJBH but runs a different procedure, returning
             // the unmapped DataSet with its table named CXFADMX2.
             return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"P_GetCXFAD8MX2ByDJBH", parameters, "CXFADMX2");
        }
	}
}
