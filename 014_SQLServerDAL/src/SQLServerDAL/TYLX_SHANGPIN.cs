/*
 * Reads and writes the TYLX_SHANGPIN table, keyed on an integer ID, through stored procedures and
 * a paging helper, and implements IDAL.ITYLX_SHANGPIN. The write methods fill fixed-order
 * SqlParameter arrays and call SqlHelper.RunProcedure against SqlHelper.LocalSqlServer. Add reads
 * the new ID back through an output parameter, and Update and Delete report whether any row was
 * affected. Reads find a row by ID or by SPDM, or fetch lists and pages. The private
 * GetModel(DataRow) maps every result row. The class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using DBUtility;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:TYLX_SHANGPIN
	/// </summary>
	public class TYLX_SHANGPIN:IDAL.ITYLX_SHANGPIN
	{
		public TYLX_SHANGPIN()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.TYLX_SHANGPIN model)
		{
            // Returns the ID the procedure writes to @ID, or 0 when no row was affected; for
            // example, rows = 1 and @ID = 57 gives 57.
            int rows;
            SqlParameter[] parameters ={
				new SqlParameter("@ID", SqlDbType.Int),
                new SqlParameter("@LXID", SqlDbType.Int),
					new SqlParameter("@SPDM", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD1", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,20)};
            // @ID is output-only on insert, so model.ID is ignored here and the value is only read
            // after the call.
            parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Value = model.LXID;
            parameters[2].Value = model.SPDM;
            // The two optional text fields become DBNull when null, because a null Value would
            // count as an unsupplied parameter.
            if (model.BYZD1 != null)
                parameters[3].Value = model.BYZD1;
            else
                parameters[3].Value = DBNull.Value;
            if (model.BYZD2 != null)
                parameters[4].Value = model.BYZD2;
            else
                parameters[4].Value = DBNull.Value;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TYLX_SHANGPIN_ADD", parameters, out rows);
            if (rows > 0)
                return (int) parameters[0].Value;
            else
                return 0;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.TYLX_SHANGPIN model)
		{
			int rows;
            SqlParameter[] parameters ={
                new SqlParameter("@ID", SqlDbType.Int),
                new SqlParameter("@LXID", SqlDbType.Int),
					new SqlParameter("@SPDM", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD1", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,20)};
            // Unlike Add, Update sends model.ID as input, and that ID selects the row to change.
            parameters[0].Value = model.ID;
            parameters[1].Value = model.LXID;
            parameters[2].Value = model.SPDM;
            if (model.BYZD1 != null)
                parameters[3].Value = model.BYZD1;
            else
                parameters[3].Value = DBNull.Value;
            if (model.BYZD2 != null)
                parameters[4].Value = model.BYZD2;
            else
                parameters[4].Value =DBNull.Value;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TYLX_SHANGPIN_Update", parameters,out rows);
            return rows > 0;
       }        
       

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ID)
		{
            int rows;
            SqlParameter[] parameters ={
					new SqlParameter("@ID", SqlDbType.Int)};
            // False means no row had this ID.
            parameters[0].Value = ID;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TYLX_SHANGPIN_Delete", parameters, out rows);
            return rows > 0;
       }


       /// <summary>
       /// 得到最大ID
       /// </summary>
       public int GetMaxId()
       {
           int rows;
           SqlParameter[] parameters =
           {

           };
           // Returns whatever integer RunProcedure yields for this procedure; the rows out value
           // is not used.
           return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TYLX_SHANGPIN_GetMaxId", parameters, out rows);

       }

        /// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
            int rows;
            SqlParameter[] parameters ={
					new SqlParameter("@ID", SqlDbType.Int)			};
            parameters[0].Value = ID;

            // Only a return value of exactly 1 counts as existing.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TYLX_SHANGPIN_Exists", parameters, out rows) == 1;
		}
        /// <summary>
        /// 根据ID得到一个对象实体
        /// </summary>
        public Model.TYLX_SHANGPIN GetModel(int ID)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int)			};
            parameters[0].Value = ID;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TYLX_SHANGPIN_GetModel", parameters, "ds");
            // Only the first row of the first table is used; an empty result gives null.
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
        /// Looks up by SPDM through its own procedure rather than by ID; only the first returned
        /// row is mapped, so any further rows with the same SPDM are dropped, and no match gives
        /// null.
        /// </summary>
        public Model.TYLX_SHANGPIN GetModel(string ProductID)
        {

            SqlParameter[] parameters =
            {
					new SqlParameter("@SPDM", SqlDbType.VarChar)			};
            parameters[0].Value = ProductID;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "Sp_TYLX_SHANGPIN_GetModelbyProductID", parameters, "ds");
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
        #region 获取数据列表
        public IList<Model.TYLX_SHANGPIN> GetList()
        {
            SqlParameter[] parameters = { };
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TYLX_SHANGPIN_GetList", parameters, "ds");
            return GetList(ds);
        }
        public IList<Model.TYLX_SHANGPIN> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string errorMsg;
            // PageList pages on the ID column; pageCount and count are returned to the caller
            // unchanged.
            string keyValue = "ID";

            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[TYLX_SHANGPIN]", null, pageSize, pageIndex, fldSort, sort, strCondition, keyValue, false, out pageCount, out count, out errorMsg);
            return GetList(ds);
        }
        /// <summary>
        /// Maps columns by name, so each read procedure here, including the SPDM lookup, must
        /// return ID, LXID, SPDM, BYZD1 and BYZD2.
        /// </summary>
        private Model.TYLX_SHANGPIN GetModel(DataRow r)
        {
            Model.TYLX_SHANGPIN model = new Model.TYLX_SHANGPIN();
            model.ID = SqlHelper.GetInt(r["ID"]);
            model.LXID = SqlHelper.GetInt(r["LXID"]);

            model.SPDM = SqlHelper.GetString(r["SPDM"]);
            model.BYZD1 = SqlHelper.GetString(r["BYZD1"]);
            model.BYZD2 = SqlHelper.GetString(r["BYZD2"]);
            return model;
        }
        private IList<Model.TYLX_SHANGPIN> GetList(DataSet ds)
        {
            List<Model.TYLX_SHANGPIN> list = new List<Model.TYLX_SHANGPIN>();
            // An empty first table gives an empty list, not null.
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                list.Add(GetModel(r));
            }
            return list;
        }

        #endregion
		#endregion  BasicMethod
	}
}
