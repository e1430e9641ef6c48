/*
 * Maps rows of the TYLX table to and from Model.TYLX objects through stored procedures run by
 * SqlHelper on LocalSqlServer. Add lets the procedure assign LXID through an output parameter,
 * while Update and Delete take it from the caller. Typed reads go through the private
 * GetModel(DataRow) and GetList(DataSet) pair, and GetDataTable_TYLX returns the first table of a
 * separate procedure's result untouched.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using DBUtility;
using IDAL;
namespace SQLServerDAL
{
    /// <summary>
    /// 数据访问类:TYLX
    /// </summary>
    public class TYLX : ITYLX
    {
        public TYLX()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int  Add(Model.TYLX model)
        {
            int r;
            SqlParameter[] parameters = {
					new SqlParameter("@LXID", SqlDbType.Int,4),
					new SqlParameter("@TYPENAME", SqlDbType.VarChar,50),
					new SqlParameter("@REMARK", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD1", SqlDbType.Int,4),
					new SqlParameter("@BYZD2", SqlDbType.Int,4),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50)};
            // LXID gets no input value; the procedure writes the new key into this output
            // parameter, which Add reads back after the call.
            parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Value = model.TYPENAME;
            if (model.REMARK != null)
                parameters[2].Value = model.REMARK;
            else
                parameters[2].Value = DBNull.Value;
            // BYZD1 and BYZD2 are ints on the model and are sent as they are; only the string
            // fields get a DBNull substitute.
            parameters[3].Value = model.BYZD1;
            parameters[4].Value = model.BYZD2;
            if (model.BYZD3 != null)
                parameters[5].Value = model.BYZD3;
            else
                parameters[5].Value = DBNull.Value;
            if (model.BYZD4 != null)
                parameters[6].Value = model.BYZD4;
            else
                parameters[6].Value = DBNull.Value;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TYLX_ADD", parameters, out r);

            // A return of 0 signals failure, so callers must not treat 0 as a valid new LXID. The
            // cast assumes the procedure set the output parameter whenever r is positive.
            if (r > 0)
                return (int)parameters[0].Value;
            else
                return 0;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.TYLX model)
        {
            int r;
            SqlParameter[] parameters = {
					new SqlParameter("@LXID", SqlDbType.Int,4),
					new SqlParameter("@TYPENAME", SqlDbType.VarChar,50),
					new SqlParameter("@REMARK", SqlDbType.VarChar,255),
					new SqlParameter("@ISDEL", SqlDbType.Int,4),
					new SqlParameter("@BYZD1", SqlDbType.Int,4),
					new SqlParameter("@BYZD2", SqlDbType.Int,4),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50)};
            // Unlike Add, Update also sends ISDEL, so the deleted flag can be changed only here;
            // Add leaves its initial value to the procedure.
            parameters[0].Value = model.LXID;
            parameters[1].Value = model.TYPENAME;
            if (model.REMARK != null)
                parameters[2].Value = model.REMARK;
            else
                parameters[2].Value = DBNull.Value;
            parameters[3].Value = model.ISDEL;
            parameters[4].Value = model.BYZD1;
            parameters[5].Value = model.BYZD2;
            if (model.BYZD3 != null)
                parameters[6].Value = model.BYZD3;
            else
                parameters[6].Value = DBNull.Value;
            if (model.BYZD4 != null)
                parameters[7].Value = model.BYZD4;
            else
                parameters[7].Value = DBNull.Value;
                // Success depends only on r being positive, so an LXID that matches no row makes
                // Update return false.
                SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TYLX_Update", parameters, out r);
            return r > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int LXID)
        {
            int r;
            SqlParameter[] parameters = {
					new SqlParameter("@LXID", SqlDbType.Int,4)			};
            parameters[0].Value = LXID;
                SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TYLX_Delete", parameters,out r);
            return r > 0;
        }
        public int GetMaxId()
        {
            int r;
            SqlParameter[] parameters = { };
            // This overload's int return value is the maximum id itself, and r is ignored; with an
            // empty parameter array the procedure must take no arguments.
            return  SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TYLX_GetMaxId", parameters, out r);
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int LXID)
        {
            int r;
            SqlParameter[] parameters = {
					new SqlParameter("@LXID", SqlDbType.Int,4)			};
            parameters[0].Value = LXID;

            object obj = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TYLX_Exists", parameters, out r);
            // The boxed int result is compared with 1; any other value, including 0, means the
            // LXID does not exist.
            return (int)obj == 1;
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.TYLX GetModel(int LXID)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@LXID", SqlDbType.Int,4)			};
            parameters[0].Value = LXID;


                DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TYLX_GetModel", parameters, "ds");
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                // Only the first row is mapped; an empty result yields null.
                return GetModel(row);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.TYLX> GetList()
        {
            SqlParameter[] parameters = { };
                DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TYLX_GetList", parameters, "ds");

                return GetList(ds);
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public IList<Model.TYLX>   GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string field;
            // LXID is the key column used for paging, and PageList supplies pageCount and count;
            // the out field value is not used.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[TYLX]", null, pageSize, pageIndex, fldSort, sort, strCondition, "LXID", false, out pageCount, out count, out field);

                return GetList(ds);
        }

        #endregion  BasicMethod

        private Model.TYLX GetModel(DataRow r)
        {
            // The int columns go through GetInt and the text columns through GetString, so every
            // result set mapped here must include all eight named columns, including ISDEL.
            Model.TYLX model = new Model.TYLX
            {
                LXID = SqlHelper.GetInt(r["LXID"]),
                TYPENAME = SqlHelper.GetString(r["TYPENAME"]),
                REMARK = SqlHelper.GetString(r["REMARK"]),
                ISDEL = SqlHelper.GetInt(r["ISDEL"]),
                BYZD1 = SqlHelper.GetInt(r["BYZD1"]),
                BYZD2 = SqlHelper.GetInt(r["BYZD2"]),
                BYZD3 = SqlHelper.GetString(r["BYZD3"]),
                BYZD4 = SqlHelper.GetString(r["BYZD4"])
            };
            return model;
        }

        private IList<Model.TYLX> GetList(DataSet ds)
        {
            IList<Model.TYLX> models = new List<Model.TYLX>();
            // An empty first table gives an empty list, not null.
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                models.Add(GetModel(r));
            }
            return models;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public DataTable GetDataTable_TYLX(int LXID)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@LXID", SqlDbType.Int,4)			};
            parameters[0].Value = LXID;

                DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TYLX_SX_List", parameters, "ds");
            // Only the number of tables is checked, not rows, so an empty table is returned as is;
            // null comes back only when the procedure produced no result set at all.
            if (ds.Tables.Count > 0)
            { return ds.Tables[0]; }
            else
            {
                return null;
            }
        }
    }
}
