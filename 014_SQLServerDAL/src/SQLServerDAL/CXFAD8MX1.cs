/*
 * Maps rows of the CXFAD8MX1 table to and from Model.CXFAD8MX1 by calling stored procedures
 * through SqlHelper on the LocalSqlServer connection. Writes build a fixed 17-entry parameter
 * array whose positions match the procedure's parameter list, and they send DBNull for null string
 * fields. Reads fetch a DataSet and pass each row through the private GetModel(DataRow); the
 * private GetList(DataSet) wraps that mapper for lists. Exists and the single-key GetModel
 * identify a row by MXBH, while Delete and the second GetModel overload use the DJBH and SPDM
 * pair. GetList(string), GetPromotion and GetSpecifiedPresentAmount return raw DataTable or
 * DataSet results instead of models.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DBUtility; 
using IDAL;

namespace SQLServerDAL
{
	 	//CXFAD8MX1
		public class CXFAD8MX1:ICXFAD8MX1
	{
		public CXFAD8MX1()
		{}
#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.CXFAD8MX1 model)
		{
			int rows;
			// The assignments below fill entries by index, so inserting or reordering a parameter
			// here shifts every later index and sends values to the wrong procedure parameters.
			SqlParameter[] parameters = {
					new SqlParameter("@DJBH", SqlDbType.VarChar,20),
					new SqlParameter("@MIBH", SqlDbType.Int),
					new SqlParameter("@MXBH", SqlDbType.Int),
					new SqlParameter("@CXBH", SqlDbType.Int),
					new SqlParameter("@SPDM", SqlDbType.VarChar,20),
					new SqlParameter("@GG1DM", SqlDbType.VarChar,20),
					new SqlParameter("@GG2DM", SqlDbType.VarChar,20),
					new SqlParameter("@JE", SqlDbType.Decimal),
					new SqlParameter("@JE1", SqlDbType.Decimal),
					new SqlParameter("@JE2", SqlDbType.Decimal),
					new SqlParameter("@ZK", SqlDbType.Decimal),
					new SqlParameter("@SL", SqlDbType.Int),
					new SqlParameter("@BZ", SqlDbType.VarChar,150),
					new SqlParameter("@BYZD1", SqlDbType.VarChar,1),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.Float)};
			parameters[0].Value = model.DJBH;
			parameters[1].Value = model.MIBH;
			// MXBH is not taken from the model here: it is an output parameter the procedure fills
			// in, so any value already in model.MXBH is ignored on insert.
			parameters[2].Direction=ParameterDirection.Output;
			parameters[3].Value = model.CXBH;
			// Null reference-type fields go to the database as DBNull. Value-type fields such as
			// JE, ZK or SL are sent as they are, so a model left at its default stores 0, not
			// NULL.
			if (model.SPDM != null)
				parameters[4].Value = model.SPDM;
			else
				parameters[4].Value = DBNull.Value;
			if (model.GG1DM != null)
				parameters[5].Value = model.GG1DM;
			else
				parameters[5].Value = DBNull.Value;
			if (model.GG2DM != null)
				parameters[6].Value = model.GG2DM;
			else
				parameters[6].Value = DBNull.Value;
			parameters[7].Value = model.JE;
			parameters[8].Value = model.JE1;
			parameters[9].Value = model.JE2;
			parameters[10].Value = model.ZK;
			parameters[11].Value = model.SL;
			if (model.BZ != null)
				parameters[12].Value = model.BZ;
			else
				parameters[12].Value = DBNull.Value;
			if (model.BYZD1 != null)
				parameters[13].Value = model.BYZD1;
			else
				parameters[13].Value = DBNull.Value;
			if (model.BYZD2 != null)
				parameters[14].Value = model.BYZD2;
			else
				parameters[14].Value = DBNull.Value;
			parameters[15].Value = model.BYZD3;
			parameters[16].Value = model.BYZD4;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CXFAD8MX1_ADD", parameters, out rows);
			// On success, the new MXBH is read back from the output parameter. When the procedure
			// reports no affected rows, the method returns 0 instead, so callers can treat 0 as
			// "nothing inserted".
			if (rows > 0)
			{
				return (Int32)parameters[2].Value;
			}
			else
			{
				return 0;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.CXFAD8MX1 model)
		{
			int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@DJBH", SqlDbType.VarChar,20),
					new SqlParameter("@MIBH", SqlDbType.Int),
					new SqlParameter("@MXBH", SqlDbType.Int),
					new SqlParameter("@CXBH", SqlDbType.Int),
					new SqlParameter("@SPDM", SqlDbType.VarChar,20),
					new SqlParameter("@GG1DM", SqlDbType.VarChar,20),
					new SqlParameter("@GG2DM", SqlDbType.VarChar,20),
					new SqlParameter("@JE", SqlDbType.Decimal),
					new SqlParameter("@JE1", SqlDbType.Decimal),
					new SqlParameter("@JE2", SqlDbType.Decimal),
					new SqlParameter("@ZK", SqlDbType.Decimal),
					new SqlParameter("@SL", SqlDbType.Int),
					new SqlParameter("@BZ", SqlDbType.VarChar,150),
					new SqlParameter("@BYZD1", SqlDbType.VarChar,1),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.Float)};
			parameters[0].Value = model.DJBH;
			parameters[1].Value = model.MIBH;
			// Unlike Add, MXBH is passed in from the model here as an ordinary input rather than
			// received as output.
			parameters[2].Value = model.MXBH;
			parameters[3].Value = model.CXBH;
			if (model.SPDM != null)
				parameters[4].Value = model.SPDM;
			else
				parameters[4].Value = DBNull.Value;
			if (model.GG1DM != null)
				parameters[5].Value = model.GG1DM;
			else
				parameters[5].Value = DBNull.Value;
			if (model.GG2DM != null)
				parameters[6].Value = model.GG2DM;
			else
				parameters[6].Value = DBNull.Value;
			parameters[7].Value = model.JE;
			parameters[8].Value = model.JE1;
			parameters[9].Value = model.JE2;
			parameters[10].Value = model.ZK;
			parameters[11].Value = model.SL;
			if (model.BZ != null)
				parameters[12].Value = model.BZ;
			else
				parameters[12].Value = DBNull.Value;
			if (model.BYZD1 != null)
				parameters[13].Value = model.BYZD1;
			else
				parameters[13].Value = DBNull.Value;
			if (model.BYZD2 != null)
				parameters[14].Value = model.BYZD2;
			else
				parameters[14].Value = DBNull.Value;
			parameters[15].Value = model.BYZD3;
			parameters[16].Value = model.BYZD4;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CXFAD8MX1_Update", parameters, out rows);
			// This is true only when the procedure reports at least one affected row; zero rows
			// gives false.
			return (rows > 0);
		}
		
		/// <summary>
		/// 删除
		/// </summary>
		public bool Delete(string DJBH,string SPDM)
		{
			
			int rows;
			// Deletion is addressed by the DJBH and SPDM pair rather than by MXBH, matching the
			// second GetModel overload.
			SqlParameter[] parameters = {
					new SqlParameter("@DJBH", SqlDbType.VarChar,20),
					new SqlParameter("@SPDM", SqlDbType.VarChar,20)			};
			parameters[0].Value = DJBH;
			parameters[1].Value = SPDM;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CXFAD8MX1_Delete", parameters, out rows);
			return (rows > 0);
		}

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			
            int rows;
            SqlParameter[] parameters = new SqlParameter[]{
                                                         };

            // The method returns whatever SqlHelper.RunProcedure returns for this parameterless
            // procedure; the rows count is not used.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CXFAD8MX1_GetMaxId", parameters, out rows);
			
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int MXBH)
		{
			int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@MXBH", SqlDbType.Int)			};
			parameters[0].Value = MXBH;
			// Existence depends on the procedure's return value being exactly 1. Any other value,
			// such as 0 or 2, gives false.
			return (SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CXFAD8MX1_Exists", parameters, out rows) == 1);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.CXFAD8MX1 GetModel(int MXBH)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@MXBH", SqlDbType.Int)			};
			parameters[0].Value = MXBH;

			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CXFAD8MX1_GetModel", parameters, "ds");
			// Only the first row is mapped, even if more rows come back. An empty result gives
			// null rather than an exception.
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
		/// 得到一个对象实体
		/// </summary>
		public Model.CXFAD8MX1 GetModel(string DJBH,string SPDM)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@DJBH", SqlDbType.VarChar,20),
					new SqlParameter("@SPDM", SqlDbType.VarChar,20)			};
			parameters[0].Value = DJBH;
			parameters[1].Value = SPDM;

			// This follows the same lookup path as the MXBH overload, but uses a procedure keyed
			// by DJBH and SPDM.
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CXFAD8MX1_GetModelBYDJBH_SPDM", parameters, "ds");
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
        /// 获得数据列表
        /// </summary>
        public IList<Model.CXFAD8MX1> GetList()
        {
            SqlParameter[] parameters = new SqlParameter[]{
                                                         };

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CXFAD8MX1_GetList", parameters, "ds");
            return GetList(ds);
        }


        /// <summary>
        /// 分页获得数据列表
        /// </summary>
        public IList<Model.CXFAD8MX1> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            // PageList receives the key column and the bracketed table name. Distinct is off, and
            // the count SQL returned through strCountSql is not used further. pageCount and count
            // are passed straight through to the caller.
            string fldName = "MXBH";
            string tblName = "[CXFAD8MX1]";

            string strCountSql = "";
            bool bDistinct = false;
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, tblName, null, pageSize, pageIndex, fldSort, sort, strCondition, fldName, bDistinct, out pageCount, out count, out strCountSql);
            return GetList(ds);
        }

		/// <summary>
		/// 装载实体
		/// </summary>
		private Model.CXFAD8MX1 GetModel(DataRow r)
		{
			// Every column named here must be in the result set. DataRow's string indexer throws
			// ArgumentException for an unknown column, so each procedure that feeds this mapper
			// has to return all 17 columns.
			Model.CXFAD8MX1  model = new Model.CXFAD8MX1();
					model.DJBH= SqlHelper.GetString(r["DJBH"]);
					model.MIBH= SqlHelper.GetInt(r["MIBH"]);
					model.MXBH= SqlHelper.GetInt(r["MXBH"]);
					model.CXBH= SqlHelper.GetInt(r["CXBH"]);
					model.SPDM= SqlHelper.GetString(r["SPDM"]);
					model.GG1DM= SqlHelper.GetString(r["GG1DM"]);
					model.GG2DM= SqlHelper.GetString(r["GG2DM"]);
					model.JE= SqlHelper.GetDecimal(r["JE"]);
					model.JE1= SqlHelper.GetDecimal(r["JE1"]);
					model.JE2= SqlHelper.GetDecimal(r["JE2"]);
					model.ZK= SqlHelper.GetDecimal(r["ZK"]);
					model.SL= SqlHelper.GetInt(r["SL"]);
					model.BZ= SqlHelper.GetString(r["BZ"]);
					model.BYZD1= SqlHelper.GetString(r["BYZD1"]);
					model.BYZD2= SqlHelper.GetString(r["BYZD2"]);
					model.BYZD3= SqlHelper.GetInt(r["BYZD3"]);
					model.BYZD4= SqlHelper.GetDecimal(r["BYZD4"]);
			return model;
		}


        /// <summary>
        /// 装载实体
        /// </summary>
        private IList<Model.CXFAD8MX1> GetList(DataSet ds)
        {
            List<Model.CXFAD8MX1> l = new List<Model.CXFAD8MX1>();
            // Only the first table is read. An empty table yields an empty list, never null.
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                l.Add(GetModel(r));
            }
            return l;
        }
		
		public DataTable GetList(string DJBH)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@DJBH", SqlDbType.VarChar,20)			};
			parameters[0].Value = DJBH;

			// This returns the raw table, named CXFAD8MX1 inside the DataSet, instead of mapped
			// models, so callers read columns by name.
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CXFAD8MX1_GetListByDJBH", parameters, "CXFAD8MX1");
			return ds.Tables[0];
		}
		
		public DataSet GetPromotion(string spdm)
		{
			SqlParameter[] parameters = {
					SqlHelper.MakeInParam("@spdm", SqlDbType.VarChar, 20, spdm)
					};
			// MakeInParam builds the input parameter and sets its value in one call. The result
			// comes back unmapped in a table named tblPromotion.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_CXFAD8_GetPromotion", parameters, "tblPromotion");
		}
		#endregion  BasicMethod
		
		/// <summary>
		/// Both spdm and djbh are passed as inputs, and the procedure's result is returned unmapped
		/// in a table named tbl.
		/// </summary>
		public DataSet GetSpecifiedPresentAmount(string spdm,string djbh)
		{
			SqlParameter[] parameters = {
					SqlHelper.MakeInParam("@spdm", SqlDbType.VarChar, 20, spdm),
					SqlHelper.MakeInParam("@djbh", SqlDbType.VarChar, 20, djbh)
					};
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_CXFAD8_GetSpecifiedPresentAmount", parameters, "tbl");
		}
	}
}
