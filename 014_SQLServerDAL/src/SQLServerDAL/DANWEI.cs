/*
 * Maps the DANWEI table, keyed by the six-character DWDM string, to Model.DANWEI objects through
 * named stored procedures on the LocalSqlServer connection. Paged reads go through
 * SqlHelper.PageList. Add and Update share six parameters, with null strings sent as DBNull, and
 * Delete sends just the key. Those three report the out value ret, while Exists tests the helper's
 * return value. Every read funnels through the private GetModel(DataRow), which is the single
 * place where columns become model properties.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace SQLServerDAL
{
	/// <summary>
	/// Óæ/Éý·çµ¥Î»
	/// </summary>
	public class DANWEI : IDAL.IDANWEI
	{
		public DANWEI()
		{
		}
		#region IDANWEI ³ÉÔ±
        /// <summary>
        /// Ôö¼ÓÒ»ÌõÊý¾Ý
        /// </summary>
        public string Add(Model.DANWEI model)
        {
            // Add gives back DWDM when ret is above 0 and null otherwise. DWDM is sent as given,
            // without a null check.
            int ret;
			SqlParameter[] parameters = {
				new SqlParameter("@DWDM", SqlDbType.VarChar,6),
				new SqlParameter("@DWMC", SqlDbType.VarChar,50),
				new SqlParameter("@BYZD1", SqlDbType.VarChar,20),
				new SqlParameter("@BYZD2", SqlDbType.VarChar,20),
				new SqlParameter("@BYZD3", SqlDbType.Int),
				new SqlParameter("@BYZD4", SqlDbType.Decimal)};
			parameters[0].Value = model.DWDM;
			// A null DWMC, BYZD1 or BYZD2 goes as DBNull.Value, since SqlClient treats a null
			// Value as no value supplied.
			if (model.DWMC != null)
				parameters[1].Value = model.DWMC;
			else
				parameters[1].Value = DBNull.Value;
			if (model.BYZD1 != null)
				parameters[2].Value = model.BYZD1;
			else
				parameters[2].Value = DBNull.Value;
			if (model.BYZD2 != null)
				parameters[3].Value = model.BYZD2;
			else
				parameters[3].Value = DBNull.Value;
			// BYZD3 and BYZD4 have no null handling.
			parameters[4].Value = model.BYZD3;
			parameters[5].Value = model.BYZD4;

            DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_DANWEI_ADD", parameters, out ret);
            if (ret > 0)
                return model.DWDM;
            return null;
        }
        /// <summary>
        /// ¸üÐÂÒ»ÌõÊý¾Ý
        /// </summary>
        public bool Update(Model.DANWEI model)
        {
            // Update uses the same parameter order and types as Add, so both arrays must change
            // together. The result is true only when ret is above 0.
            int ret;
			SqlParameter[] parameters = {
				new SqlParameter("@DWDM", SqlDbType.VarChar,6),
				new SqlParameter("@DWMC", SqlDbType.VarChar,50),
				new SqlParameter("@BYZD1", SqlDbType.VarChar,20),
				new SqlParameter("@BYZD2", SqlDbType.VarChar,20),
				new SqlParameter("@BYZD3", SqlDbType.Int),
				new SqlParameter("@BYZD4", SqlDbType.Decimal)};
			parameters[0].Value = model.DWDM;
			if (model.DWMC != null)
				parameters[1].Value = model.DWMC;
			else
				parameters[1].Value = DBNull.Value;
			if (model.BYZD1 != null)
				parameters[2].Value = model.BYZD1;
			else
				parameters[2].Value = DBNull.Value;
			if (model.BYZD2 != null)
				parameters[3].Value = model.BYZD2;
			else
				parameters[3].Value = DBNull.Value;
			parameters[4].Value = model.BYZD3;
			parameters[5].Value = model.BYZD4;

            DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_DANWEI_Update", parameters, out ret);
            return ret > 0;
        }
        /// <summary>
		/// É¾³ýÒ»ÌõÊý¾Ý
		/// </summary>
		public bool Delete(string DWDM)
		{
			// Delete succeeds only when ret is above 0.
			int ret;
			
			SqlParameter[] parameters = {
				new SqlParameter("@DWDM", SqlDbType.VarChar,6)			};
			parameters[0].Value = DWDM;

			DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_DANWEI_Delete", parameters, out ret);
            return ret > 0;
        }

		/// <summary>
		/// ÊÇ·ñ´æÔÚÒ»ÌõÊý¾Ý
		/// </summary>
		public bool Exists(string DWDM)
		{
            // Exists ignores ret and returns true only when RunProcedure itself returns exactly 1.
            int ret;	
			SqlParameter[] parameters = {
				new SqlParameter("@DWDM", SqlDbType.VarChar,6)			};
			parameters[0].Value = DWDM;

			return DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_DANWEI_Exists", parameters, out ret) == 1;
		}
        /// <summary>
        /// »ñµÃÒ»¸öÊµÌåÀà
        /// </summary>
        public Model.DANWEI GetModel(string DWDM)
        {
            SqlParameter[] parameters = {
				new SqlParameter("@DWDM", SqlDbType.VarChar,6)			};
            parameters[0].Value = DWDM;
            DataSet ds;
            ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_DANWEI_GetModel",
                                                      parameters, "ds");
            // Only the first row of the first table is mapped, and no rows means null.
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
		/// <summary>
		/// »ñµÃÊý¾ÝÁÐ±í
		/// </summary>
        public IList<Model.DANWEI> GetList()
		{
			// The list procedure is called with an empty, non-null parameter array.
			SqlParameter[] parameters = new SqlParameter[]{
                };

			DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_DANWEI_GetList", parameters, "ds");

            return GetList(ds);
		}
		/// <summary>
		/// 分页获得数据列表
		/// </summary>
        public IList<Model.DANWEI> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
            string msg;
			// PageList gets the bracketed table name, DWDM as its key column and the caller's sort
			// and condition. The page and row counts are passed through, and msg is dropped.
			DataSet ds = DBUtility.SqlHelper.PageList(DBUtility.SqlHelper.LocalSqlServer, "[DANWEI]", null, pageSize, pageIndex, fldSort, sort, strCondition, "DWDM", false, out pageCount, out count, out msg);

            return GetList(ds);
		}
		/// <summary>
		/// »ñµÃÒ»¸ö¶ÔÏóÊµÌå£¬´ÓDataRow
		/// </summary>
        private Model.DANWEI GetModel(DataRow r)
		{
            // Each column is read by name with SqlHelper's typed getters, so a column missing from
            // the result makes the DataRow indexer throw.
            Model.DANWEI model = new Model.DANWEI();
			model.DWDM = DBUtility.SqlHelper.GetString(r["DWDM"]);
			model.DWMC = DBUtility.SqlHelper.GetString(r["DWMC"]);
			model.BYZD1 = DBUtility.SqlHelper.GetString(r["BYZD1"]);
			model.BYZD2 = DBUtility.SqlHelper.GetString(r["BYZD2"]);
			model.BYZD3 = DBUtility.SqlHelper.GetInt(r["BYZD3"]);
			model.BYZD4 = DBUtility.SqlHelper.GetDecimal(r["BYZD4"]);

            return model;
		}
		/// <summary>
		/// »ñµÃ¶ÔÏóÊµÌå£¬´ÓDataSet
		/// </summary>
        private IList<Model.DANWEI> GetList(DataSet ds)
		{
            // An empty first table gives an empty list rather than null.
            List<Model.DANWEI> list = new List<Model.DANWEI>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                list.Add(GetModel(r));
            }
            return list;
		}

		#endregion		 
	}
}
