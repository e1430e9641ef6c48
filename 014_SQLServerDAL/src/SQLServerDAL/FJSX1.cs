/*
 * Stores and reads FJSX1 records keyed by the string SXDM. Model.FJSX1 objects become SqlParameter
 * arrays for the sp_FJSX1 stored procedures, and result rows become models again through the
 * private GetModel(DataRow), which GetList(DataSet) applies to each row. The two paged GetList
 * overloads differ only in whether the table and field list are fixed or chosen by the caller, and
 * both pass SXDM as the key column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using IDAL;

namespace SQLServerDAL
{
    /// <summary>
    /// 数据访问类:FJSX1
    /// </summary>
    public class FJSX1:IFJSX1
    {
        public FJSX1()
        { }
        #region  BasicMethod

        #region  ExtensionMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.FJSX1 model)
        {

            // SXDM is declared VarChar(6), and this order must match the index assignments below.
            SqlParameter[] parameters = {
					new SqlParameter("@SXDM", SqlDbType.VarChar,6),
					new SqlParameter("@SXMC", SqlDbType.VarChar,50),
					new SqlParameter("@XTMR", SqlDbType.VarChar,1),
					new SqlParameter("@BYZD1", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.Decimal)};

            // Among the strings only the key is sent unchecked. SXMC, XTMR, BYZD1 and BYZD2 become
            // DBNull when they are null.
            parameters[0].Value = model.SXDM;
            if (model.SXMC != null)
                parameters[1].Value = model.SXMC;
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
            // BYZD3 and BYZD4 are copied without a null check.
            parameters[5].Value = model.BYZD3;
            parameters[6].Value = model.BYZD4;

            int rowsAffected;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_FJSX1_ADD", parameters, out rowsAffected);

            // On success the caller gets back its own SXDM. Zero affected rows gives null.
            if (rowsAffected > 0)
                return model.SXDM;
            else
                return null;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.FJSX1 model)
        {

            // This has the same list and order as Add and differs only in the procedure called, so
            // the two must be changed together.
            SqlParameter[] parameters = {
					new SqlParameter("@SXDM", SqlDbType.VarChar,6),
					new SqlParameter("@SXMC", SqlDbType.VarChar,50),
					new SqlParameter("@XTMR", SqlDbType.VarChar,1),
					new SqlParameter("@BYZD1", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.Decimal)};

            parameters[0].Value = model.SXDM;
            if (model.SXMC != null)
                parameters[1].Value = model.SXMC;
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

            int rowsAffected;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_FJSX1_Update", parameters, out rowsAffected);

            // The result is true only when at least one row was affected.
            if (rowsAffected > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string SXDM)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@SXDM", SqlDbType.VarChar,6)};
            parameters[0].Value = SXDM;

            int rowsAffected;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_FJSX1_Delete", parameters, out rowsAffected);

            if (rowsAffected > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string SXDM)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@SXDM", SqlDbType.VarChar,6)};
            parameters[0].Value = SXDM;

            int rowsAffected;
            int result;
            // The method returns true only when the helper's return value equals 1.
            result = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_FJSX1_Exists", parameters, out rowsAffected);
            return (result == 1);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.FJSX1 GetModel(string SXDM)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@SXDM", SqlDbType.VarChar,6)			};
            parameters[0].Value = SXDM;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_FJSX1_GetModel", parameters, "ds");
            // The first row is mapped, and no row gives null.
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
        public IList<Model.FJSX1> GetList()
        {

            SqlParameter[] parameters = { };

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_FJSX1_GetList", parameters, "ds");
            return GetList(ds);
        }

        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public IList<Model.FJSX1> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {

            string sqlOut;
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[FJSX1]", null, pageSize, pageIndex, fldSort, sort, strCondition, "SXDM", false, out pageCount, out count, out sqlOut);
            return GetList(ds);
        }

        /// <summary>
        /// 获得分页数据列表（可以指定表名，字段名）
        /// </summary>
        public IList<Model.FJSX1> GetList(int pageSize, int pageIndex, string TableName, string FieldName, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {

            string sqlOut;
            // TableName and FieldName come from the caller, but GetModel still reads SXDM, SXMC,
            // XTMR and BYZD1 to BYZD4 by name. Whatever the query selects must include those
            // columns, or the mapping throws.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, TableName, FieldName, pageSize, pageIndex, fldSort, sort, strCondition, "SXDM", false, out pageCount, out count, out sqlOut);
            return GetList(ds);
        }

        private Model.FJSX1 GetModel(DataRow r)
        {
            Model.FJSX1 model = new Model.FJSX1();


            model.SXDM = SqlHelper.GetString(r["SXDM"]);
            model.SXMC = SqlHelper.GetString(r["SXMC"]);
            model.XTMR = SqlHelper.GetString(r["XTMR"]);
            model.BYZD1 = SqlHelper.GetString(r["BYZD1"]);
            model.BYZD2 = SqlHelper.GetString(r["BYZD2"]);
            model.BYZD3 = SqlHelper.GetInt(r["BYZD3"]);
            model.BYZD4 = SqlHelper.GetDecimal(r["BYZD4"]);
            // SX_MC is optional. If the result set has no such column, the DataRow indexer throws
            // ArgumentException, the empty catch swallows it, and SX_MC keeps its default value.
            try
            {
                model.SX_MC = SqlHelper.GetString(r["SX_MC"]);
            }
            catch { }

            return model;
        }

        private IList<Model.FJSX1> GetList(DataSet ds)
        {
            IList<Model.FJSX1> list = new List<Model.FJSX1>();

            // Rows of the first table are mapped in order, and an empty table gives an empty list.
            foreach (DataRow r in ds.Tables[0].Rows)
            {

                list.Add(GetModel(r));
            }

            return list;
        }
        #endregion  ExtensionMethod

        #endregion  BasicMethod

    }
}
