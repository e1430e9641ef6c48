/*
 * Reads and writes the TMDZB table, keyed on SPTM, through stored procedures and a paging helper,
 * and implements IDAL.ITMDZB. Each write method fills an SqlParameter array in a fixed order and
 * calls SqlHelper.RunProcedure against SqlHelper.LocalSqlServer, turning the affected-row count
 * into its result. Each read gets back a DataSet whose first table is mapped row by row by the
 * private GetModel(DataRow), which GetList(DataSet) reuses. The class holds no state, so its calls
 * can be made in any order.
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
	/// 数据访问类:TMDZB
	/// </summary>
	public class TMDZB:IDAL.ITMDZB
	{
		public TMDZB()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.TMDZB model)
		{
            int rows;
            // Values are assigned by array index below, so adding or reordering a parameter means
            // changing both places; the sizes cap the text sent at 40, 20, 6, 6 and 1 characters.
            SqlParameter[] parameters ={
					new SqlParameter("@SPTM", SqlDbType.VarChar,40),
					new SqlParameter("@SPDM", SqlDbType.VarChar,20),
					new SqlParameter("@GG1DM", SqlDbType.VarChar,6),
					new SqlParameter("@GG2DM", SqlDbType.VarChar,6),
					new SqlParameter("@XH", SqlDbType.Int),
                    new SqlParameter("@LX",SqlDbType.Char,1)};
            parameters[0].Value = model.SPTM;
            parameters[1].Value = model.SPDM;
            parameters[2].Value = model.GG1DM;
            parameters[3].Value = model.GG2DM;
            parameters[4].Value = model.XH;
            // LX is the only field mapped to DBNull when null, because a parameter whose Value is
            // null counts as not supplied when the procedure is called.
            if (model.LX != null)
                parameters[5].Value = model.LX;
            else
                parameters[5].Value = DBNull.Value;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TMDZB_ADD", parameters, out rows);
            if (rows > 0)
                return model.SPTM;
            else
                return null;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.TMDZB model)
		{
			// Uses the same parameter layout as Add, with SPTM picking the row; an unknown SPTM
			// gives false rather than an exception.
			int rows;
            SqlParameter[] parameters ={
					new SqlParameter("@SPTM", SqlDbType.VarChar,40),
					new SqlParameter("@SPDM", SqlDbType.VarChar,20),
					new SqlParameter("@GG1DM", SqlDbType.VarChar,6),
					new SqlParameter("@GG2DM", SqlDbType.VarChar,6),
					new SqlParameter("@XH", SqlDbType.Int),
                    new SqlParameter("@LX",SqlDbType.Char,1)};
            parameters[0].Value = model.SPTM;
            parameters[1].Value = model.SPDM;
            parameters[2].Value = model.GG1DM;
            parameters[3].Value = model.GG2DM;
            parameters[4].Value = model.XH;
            if (model.LX != null)
                parameters[5].Value = model.LX;
            else
                parameters[5].Value = DBNull.Value;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TMDZB_Update", parameters, out rows);
            return rows > 0;
		}


		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string SPTM)
		{
			int rows;
            SqlParameter[] parameters ={
					new SqlParameter("@SPTM", SqlDbType.VarChar,40)          };
            // False means no row matched this SPTM.
            parameters[0].Value = SPTM;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TMDZB_Delete", parameters, out rows);
            return rows > 0;
 
		}
		
		

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string SPTM)
		{
			int rows;
            SqlParameter[] parameters ={
					new SqlParameter("@SPTM", SqlDbType.VarChar,40)			};
            parameters[0].Value = SPTM;

            // The answer comes from the integer that RunProcedure returns, not from the rows out
            // value: only exactly 1 counts as existing, so 0 or any other number gives false.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TMDZB_Exists", parameters, out rows)==1;
		}

        /// <summary>
        /// 根据SPTM得到一个对象实体
        /// </summary>
        public Model.TMDZB GetModel(string SPTM)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@SPTM", SqlDbType.VarChar,40)			};
            parameters[0].Value = SPTM;

            DataSet ds =SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TMDZB_GetModel", parameters, "ds");
            // Only the first row of the first table is used, and an empty result gives null
            // instead of throwing.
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
        public IList<Model.TMDZB> GetList()
        {
            SqlParameter[] parameters = { };
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TMDZB_GetList", parameters, "ds");
            return GetList(ds);
        }
        public IList<Model.TMDZB> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string errorMsg;
            // keyValue names the key column that PageList pages on; pageCount and count go
            // straight back to the caller, while errorMsg stays local.
            string keyValue = "SPTM";

            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[TMDZB]", null, pageSize, pageIndex, fldSort, sort, strCondition, keyValue, false, out pageCount, out count, out errorMsg);
            return GetList(ds);
        }
        /// <summary>
        /// Maps columns by name, so every read procedure must return the SPTM, SPDM, GG1DM, GG2DM,
        /// XH and LX columns.
        /// </summary>
        private Model.TMDZB GetModel(DataRow r)
        {
            Model.TMDZB model = new Model.TMDZB();
            model.SPTM = SqlHelper.GetString(r["SPTM"]);
            model.SPDM = SqlHelper.GetString(r["SPDM"]);
            model.GG1DM = SqlHelper.GetString(r["GG1DM"]);
            model.GG2DM = SqlHelper.GetString(r["GG2DM"]);
            model.XH = SqlHelper.GetInt(r["XH"]);
            model.LX = SqlHelper.GetString(r["LX"]);
            return model;
        }
        private IList<Model.TMDZB> GetList(DataSet ds)
        {
            // An empty table gives an empty list, never null.
            List<Model.TMDZB> list = new List<Model.TMDZB>();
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
