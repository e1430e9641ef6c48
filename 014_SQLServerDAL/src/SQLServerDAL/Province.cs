/*
 * Stores and reads province records keyed by the six-character ProId, using SqlHelper
 * stored-procedure calls on SqlHelper.LocalSqlServer. Writes build a four-parameter array in fixed
 * order, run the procedure and judge success by its out count. Reads fill a DataSet whose first
 * table is mapped by GetModel(DataRow), directly for a single record and through GetList(DataSet)
 * for lists.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using IDAL;
using DBUtility;//Please add references
using System.Collections.Generic;
using Model;

namespace SQLServerDAL
{
    /// <summary>
    /// 数据访问类:Province
    /// </summary>
    public class Province:IProvince
    {
        public Province()
        { }
        #region  BasicMethod

        #region  ExtensionMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.Province model)
        {
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@ProId", SqlDbType.Char,6),
					new SqlParameter("@ProName", SqlDbType.VarChar,50),
					new SqlParameter("@CountryId", SqlDbType.Char,4),
					new SqlParameter("@IsDel", SqlDbType.Char,1)};
            // All four values are assigned as they are, with no DBNull substitution, so a null
            // property leaves that parameter unsent instead of passing SQL NULL.
            parameters[0].Value = model.ProId;
            parameters[1].Value = model.ProName;
            parameters[2].Value = model.CountryId;
            parameters[3].Value = model.IsDel;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_Province_ADD", parameters, out result);
            // On a positive count the caller's ProId is returned as the stored key, otherwise
            // null; for example a count of 1 returns model.ProId.
            return result>0?model.ProId:null;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Province model)
        {
            int result;
            // Same array and assignments as Add; both must stay in step with their procedures'
            // parameter lists.
            SqlParameter[] parameters = {
					new SqlParameter("@ProId", SqlDbType.Char,6),
					new SqlParameter("@ProName", SqlDbType.VarChar,50),
					new SqlParameter("@CountryId", SqlDbType.Char,4),
					new SqlParameter("@IsDel", SqlDbType.Char,1)};
            parameters[0].Value = model.ProId;
            parameters[1].Value = model.ProName;
            parameters[2].Value = model.CountryId;
            parameters[3].Value = model.IsDel;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_Province_Update", parameters, out result);
            return result>0;
        }
        /// <summary>
        /// 根据条件删除一条数据
        /// </summary>
        public bool Delete(string ProId)
        {
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@ProId", SqlDbType.Char,6)			};
            parameters[0].Value = ProId;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_Province_Delete", parameters, out result);
            return result>0;
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string ProId)
        {
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@ProId", SqlDbType.Char,6)
			};
            parameters[0].Value = ProId;

            // The return value, not the out count, decides the result, and only exactly 1 means
            // the province exists.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_Province_Exists", parameters, out result)==1;
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Province GetModel(string ProId)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@ProId", SqlDbType.Char,6)			};
            parameters[0].Value = ProId;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_Province_GetModel", parameters, "ds");
            // Only the first row is used, and no rows gives null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                return GetModel(dr);
            }
            return null;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.Province> GetList()
        {
            SqlParameter[] parameters = { };
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_Province_GetList", parameters, "ds");
            return GetList(ds);
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public IList<Model.Province> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string error;
            // [Province] is paged with ProId as the key column; PageList's error text is not
            // returned, so callers see only the list, which may be empty, plus pageCount and
            // count.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[Province]", null, pageSize, pageIndex, fldSort, sort, strCondition, "ProId", false, out pageCount, out count, out error);
            return GetList(ds);
        }

        #endregion  ExtensionMethod
        #endregion  BasicMethod

        #region Accert Method

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        private Model.Province GetModel(DataRow r)
        {
            // Each of the four columns is read by name through SqlHelper.GetString, and a missing
            // column makes the DataRow indexer throw.
            Model.Province model = new Model.Province();
            model.ProId = SqlHelper.GetString(r["ProId"]);
            model.ProName = SqlHelper.GetString(r["ProName"]);
            model.CountryId = SqlHelper.GetString(r["CountryId"]);
            model.IsDel = SqlHelper.GetString(r["IsDel"]);

            return model;
        }

        /// <summary>
        /// Converts every row of the first table, and an empty table gives an empty list.
        /// </summary>
        private IList<Model.Province> GetList(DataSet ds)
        {
            List<Model.Province> r = new List<Model.Province>();
            foreach (DataRow row in ds.Tables[0].Rows) r.Add(GetModel(row));
            return r;
        }

        #endregion Accert Method
    }
}
