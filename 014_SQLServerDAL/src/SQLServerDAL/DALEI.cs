/*
 * Maps the DALEI table, keyed by the DLDM string, to Model.DALEI objects through named stored
 * procedures on DBUtility.SqlHelper.LocalSqlServer. Paged reads go through SqlHelper.PageList. Add
 * and Update build the same seven parameters and turn null strings into DBNull, and Delete sends
 * the key alone. Those three report the out value ret, while Exists tests RunProcedure's own
 * return value instead. Single-row and list reads both go through the private GetModel(DataRow),
 * so a column change needs that mapper and the two parameter arrays kept in step.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace SQLServerDAL
{
	/// <summary>
	/// ãé/²úÆ·Î¬Ð÷µ¥Î»
	/// </summary>
	public class DALEI : IDAL.IDALEI
	{
		public DALEI()
		{
		}
		#region IDALEI ³ÉÔ±
        /// <summary>
        /// Ôö¼ÓÒ»ÌõÊý¾Ý
        /// </summary>
        public string Add(Model.DALEI model)
        {
            // Add returns the key it was given when ret is above 0 and null otherwise, so null is
            // the caller's only sign of failure. DLDM itself is sent without a null check.
            int ret;
            SqlParameter[] parameters = {
				new SqlParameter("@DLDM", SqlDbType.VarChar,20),
				new SqlParameter("@DLMC", SqlDbType.VarChar,50),
				new SqlParameter("@XTMR", SqlDbType.VarChar,1),
				new SqlParameter("@BYZD1", SqlDbType.VarChar,20),
				new SqlParameter("@BYZD2", SqlDbType.VarChar,20),
				new SqlParameter("@BYZD3", SqlDbType.Int),
				new SqlParameter("@BYZD4", SqlDbType.Decimal)};
            parameters[0].Value = model.DLDM;
            // A null string is sent as DBNull.Value because SqlClient treats a parameter whose
            // Value is null as not supplied at all.
            if (model.DLMC != null)
                parameters[1].Value = model.DLMC;
            else
                parameters[1].Value = DBNull.Value;
            if (model.XTMR != null)
                parameters[2].Value = model.XTMR;
            else
                parameters[2].Value = DBNull.Value;
            if (model.BYZD1 != null)
                parameters[3].Value = model.BYZD1;
            else
                parameters[3].Value = DBNull.Value;
            if (model.BYZD2 != null)
                parameters[4].Value = model.BYZD2;
            else
                parameters[4].Value = DBNull.Value;
            // BYZD3 and BYZD4 are copied as they are, with no null handling.
            parameters[5].Value = model.BYZD3;
            parameters[6].Value = model.BYZD4;

            DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_DALEI_ADD", parameters, out ret);
            if (ret > 0)
                return model.DLDM;
            return null;
        }
        /// <summary>
        /// ¸üÐÂÒ»ÌõÊý¾Ý
        /// </summary>
        public bool Update(Model.DALEI model)
        {
            // This builds the same parameter list and null mapping as Add, but the result is a
            // bool: true only when ret is above 0.
            int ret;
			SqlParameter[] parameters = {
				new SqlParameter("@DLDM", SqlDbType.VarChar,20),
				new SqlParameter("@DLMC", SqlDbType.VarChar,50),
				new SqlParameter("@XTMR", SqlDbType.VarChar,1),
				new SqlParameter("@BYZD1", SqlDbType.VarChar,20),
				new SqlParameter("@BYZD2", SqlDbType.VarChar,20),
				new SqlParameter("@BYZD3", SqlDbType.Int),
				new SqlParameter("@BYZD4", SqlDbType.Decimal)};
			parameters[0].Value = model.DLDM;
			if (model.DLMC != null)
				parameters[1].Value = model.DLMC;
			else
				parameters[1].Value = DBNull.Value;
			if (model.XTMR != null)
				parameters[2].Value = model.XTMR;
			else
				parameters[2].Value = DBNull.Value;
			if (model.BYZD1 != null)
				parameters[3].Value = model.BYZD1;
			else
				parameters[3].Value = DBNull.Value;
			if (model.BYZD2 != null)
				parameters[4].Value = model.BYZD2;
			else
				parameters[4].Value = DBNull.Value;
			parameters[5].Value = model.BYZD3;
			parameters[6].Value = model.BYZD4;

            DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_DALEI_Update", parameters, out ret);
            return ret > 0;
        }
        /// <summary>
		/// É¾³ýÒ»ÌõÊý¾Ý
		/// </summary>
		public bool Delete(string DLDM)
		{
			// Only the key is sent. As with Update, success means ret is above 0.
			int ret;
			
			SqlParameter[] parameters = {
				new SqlParameter("@DLDM", SqlDbType.VarChar,20)			};
			parameters[0].Value = DLDM;

			DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_DALEI_Delete", parameters, out ret);
            return ret > 0;
        }

		/// <summary>
		/// ÊÇ·ñ´æÔÚÒ»ÌõÊý¾Ý
		/// </summary>
		public bool Exists(string DLDM)
		{
            // Unlike the other methods, this ignores ret and compares RunProcedure's return value
            // with 1. So 0, 2 or any other value gives false.
            int ret;	
			SqlParameter[] parameters = {
				new SqlParameter("@DLDM", SqlDbType.VarChar,20)			};
			parameters[0].Value = DLDM;

			return DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_DALEI_Exists", parameters, out ret) == 1;
		}
        /// <summary>
        /// »ñµÃÒ»¸öÊµÌåÀà
        /// </summary>
        public Model.DALEI GetModel(string DLDM)
        {
            SqlParameter[] parameters = {
				new SqlParameter("@DLDM", SqlDbType.VarChar,20)			};
            parameters[0].Value = DLDM;
            DataSet ds;
            ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_DALEI_GetModel",
                                                      parameters, "ds");
            // Only the first row of the first table is mapped. An empty result gives null rather
            // than a blank model.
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
        public IList<Model.DALEI> GetList()
		{
			// An empty array, not null, is passed because the procedure is called with no
			// arguments.
			SqlParameter[] parameters = new SqlParameter[]{
                };

			DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_DALEI_GetList", parameters, "ds");

            return GetList(ds);
		}
		/// <summary>
		/// 分页获得数据列表
		/// </summary>
        public IList<Model.DALEI> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
            string msg;
			// PageList gets the bracketed table name, DLDM as its key column and the caller's sort
			// field, direction and condition. pageCount and count come straight from it, and msg
			// is discarded.
			DataSet ds = DBUtility.SqlHelper.PageList(DBUtility.SqlHelper.LocalSqlServer, "[DALEI]", null, pageSize, pageIndex, fldSort, sort, strCondition, "DLDM", false, out pageCount, out count, out msg);

            return GetList(ds);
		}
		/// <summary>
		/// »ñµÃÒ»¸ö¶ÔÏóÊµÌå£¬´ÓDataRow
		/// </summary>
        private Model.DALEI GetModel(DataRow r)
		{
            // Columns are read by name through SqlHelper's typed getters. A renamed or missing
            // column makes the DataRow indexer throw here.
            Model.DALEI model = new Model.DALEI();
			model.DLDM = DBUtility.SqlHelper.GetString(r["DLDM"]);
			model.DLMC = DBUtility.SqlHelper.GetString(r["DLMC"]);
			model.XTMR = DBUtility.SqlHelper.GetString(r["XTMR"]);
			model.BYZD1 = DBUtility.SqlHelper.GetString(r["BYZD1"]);
			model.BYZD2 = DBUtility.SqlHelper.GetString(r["BYZD2"]);
			model.BYZD3 = DBUtility.SqlHelper.GetInt(r["BYZD3"]);
			model.BYZD4 = DBUtility.SqlHelper.GetDecimal(r["BYZD4"]);

            return model;
		}
		/// <summary>
		/// »ñµÃ¶ÔÏóÊµÌå£¬´ÓDataSet
		/// </summary>
        private IList<Model.DALEI> GetList(DataSet ds)
		{
            // A new list is built on each call, so an empty first table yields an empty list,
            // never null.
            List<Model.DALEI> list = new List<Model.DALEI>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                list.Add(GetModel(r));
            }
            return list;
		}

		#endregion		 
	}
}
