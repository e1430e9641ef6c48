/*
 * Reads and writes rows of the FJSX6 table through stored procedures that SqlHelper runs on the
 * local SQL Server, keyed by the six-character SXDM code. Add and Update share one seven-parameter
 * layout and send null strings as DBNull, while Delete, Exists and GetModel send only SXDM. The
 * list and paging queries return DataSets, which GetList(DataSet) turns into models row by row
 * using the private GetModel(DataRow). That method treats the SX_MC column as optional.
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
	/// 数据访问类:FJSX6
	/// </summary>
	public class FJSX6:IFJSX6
	{
		public FJSX6()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.FJSX6 model)
		{
	
			
		   int rowsAffected;
            // The order of this array fixes the indexes used below. SXDM is declared as
            // VarChar(6), the same size used by Delete, Exists and GetModel.
            SqlParameter[] parameters = {
					new SqlParameter("@SXDM", SqlDbType.VarChar,6),
					new SqlParameter("@SXMC", SqlDbType.VarChar,50),
					new SqlParameter("@XTMR", SqlDbType.VarChar,1),
					new SqlParameter("@BYZD1", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.Decimal)};
			// SXDM is passed without a null check, unlike the optional string fields that follow
			// it, which become DBNull.Value when null.
			parameters[0].Value = model.SXDM;
			if (model.SXMC != null)
				parameters[1].Value = model.SXMC;
			else
				parameters[1].Value =DBNull.Value;
			if (model.XTMR != null)
				parameters[2].Value = model.XTMR;
			else
				parameters[2].Value =DBNull.Value;
			if (model.BYZD1 != null)
				parameters[3].Value = model.BYZD1;
			else
				parameters[3].Value =DBNull.Value;
			if (model.BYZD2 != null)
				parameters[4].Value = model.BYZD2;
			else
				parameters[4].Value =DBNull.Value;
			parameters[5].Value = model.BYZD3;
			parameters[6].Value = model.BYZD4;

            // The int that RunProcedure returns is ignored; only the out row count is checked.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_FJSX6_ADD", parameters, out rowsAffected);
			// Because the caller supplies SXDM, success returns that same code; for example,
			// adding a model with SXDM "A01" returns "A01". If no rows are affected, the method
			// returns null.
			if (rowsAffected > 0)
			{  return model.SXDM; }
			else
			{
				return     null;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.FJSX6 model)
		{
			
			int rowsAffected;
			 SqlParameter[] parameters = {
					new SqlParameter("@SXDM", SqlDbType.VarChar,6),
					new SqlParameter("@SXMC", SqlDbType.VarChar,50),
					new SqlParameter("@XTMR", SqlDbType.VarChar,1),
					new SqlParameter("@BYZD1", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.Decimal)};
			// SXDM identifies the row to change, and the remaining fields are sent from the model,
			// with null strings converted to DBNull.
			parameters[0].Value = model.SXDM;
			if (model.SXMC != null)
				parameters[1].Value = model.SXMC;
			else
				parameters[1].Value =DBNull.Value;
			if (model.XTMR != null)
				parameters[2].Value = model.XTMR;
			else
				parameters[2].Value =DBNull.Value;
			if (model.BYZD1 != null)
				parameters[3].Value = model.BYZD1;
			else
				parameters[3].Value =DBNull.Value;
			if (model.BYZD2 != null)
				parameters[4].Value = model.BYZD2;
			else
				parameters[4].Value =DBNull.Value;
			parameters[5].Value = model.BYZD3;
			parameters[6].Value = model.BYZD4;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_FJSX6_Update", parameters, out rowsAffected);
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
		public bool Delete(string SXDM)
		{
			
			int rowsAffected;
            SqlParameter[] parameters = {
					new SqlParameter("@SXDM", SqlDbType.VarChar,6)			};
			parameters[0].Value = SXDM;
            // Returns true when the procedure reports at least one affected row.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_FJSX6_Delete", parameters, out rowsAffected);
			if (rowsAffected > 0)
			{  return true; }
			else
			{
				return    false;
			}
		}
		/// <summary>
		/// 判断一个属性类别是否已经存在
		/// </summary>
		/// <param name="SXDM"></param>
		/// <returns></returns>
		public bool Exists(string SXDM)
		{
			
			int rowsAffected;
            SqlParameter[] parameters = {
					new SqlParameter("@SXDM", SqlDbType.VarChar,6)			};
			parameters[0].Value = SXDM;

           // Existence is reported only when RunProcedure returns exactly 1.
           return  SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_FJSX6_Exists", parameters, out rowsAffected) == 1;
		}

		/// <summary>
		/// 获得一个对象实体
		/// </summary>
		public Model.FJSX6 GetModel(string SXDM)
		{
		    SqlParameter[] parameters = {
					new SqlParameter("@SXDM", SqlDbType.VarChar,6)			};
			parameters[0].Value = SXDM;
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_FJSX6_GetModel", parameters, "ds");
			
			// Maps the first row only and returns null when the code matches nothing.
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

        public IList<Model.FJSX6> GetList()
        {
            SqlParameter[] parameters = new SqlParameter[0];
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_FJSX6_GetList", parameters, "ds");
            return GetList(ds);
        }

        /// <summary>
        /// Pages the [FJSX6] table, with SXDM passed to PageList as the key column; the returned
        /// SQL text is ignored.
        /// </summary>
        public IList<Model.FJSX6> GetList(int pageSize, int pageIndex, string fldSort,bool sort, string strCondition, out int pageCount, out int count)
        {
            string ret_sql;
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer,
                                          "[FJSX6]",
                                          null,
                                          pageSize,
                                          pageIndex,
                                          fldSort,
                                          sort,
                                          strCondition,
                                          "SXDM",
                                          false,
                                          out pageCount,
                                          out count,
                                          out ret_sql);
            return GetList(ds);
        }
        /// <summary>
        /// Uses the same paging, but the caller chooses the table and field list while SXDM is
        /// still the key column. The result must therefore carry every column that
        /// GetModel(DataRow) reads.
        /// </summary>
        public IList<Model.FJSX6> GetList(int pageSize, int pageIndex, string TableName, string FieldName,string fldSort, bool sort, string strCondition, out int pageCount, out int count) {
            string ret_sql;
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer,
                                          TableName,
                                          FieldName,
                                          pageSize,
                                          pageIndex,
                                          fldSort,
                                          sort,
                                          strCondition,
                                          "SXDM",
                                          false,
                                          out pageCount,
                                          out count,
                                          out ret_sql);
            return GetList(ds);
        }


        /// <summary>
        /// Every column except SX_MC must exist in the row, or the DataRow indexer throws. SX_MC is
        /// read in a try whose empty catch leaves it unset when the query does not return it.
        /// </summary>
        private Model.FJSX6 GetModel(DataRow r)
        {
            Model.FJSX6 model = new Model.FJSX6();
            model.SXDM=SqlHelper.GetString(r["SXDM"]);
            model.SXMC=SqlHelper.GetString(r["SXMC"]);
            model.XTMR=SqlHelper.GetString(r["XTMR"]);
            model.BYZD1=SqlHelper.GetString(r["BYZD1"]);
            model.BYZD2=SqlHelper.GetString(r["BYZD2"]);
            model.BYZD3=SqlHelper.GetInt(r["BYZD3"]);
            model.BYZD4=SqlHelper.GetDecimal(r["BYZD4"]);
            try
            {
                model.SX_MC = SqlHelper.GetString(r["SX_MC"]);
            }
            catch { }
            return model;
        }

        /// <summary>
        /// Builds one model per row of the first table, in row order; no rows gives an empty list.
        /// </summary>
        private IList<Model.FJSX6> GetList(DataSet ds)
        {

            List<Model.FJSX6> list = new List<Model.FJSX6>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                list.Add(GetModel(dr));
            }
            return list;
        }

	}
}
