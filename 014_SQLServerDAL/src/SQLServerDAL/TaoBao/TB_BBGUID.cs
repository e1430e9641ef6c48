/*
 * Maps TB_BBGUID records to Model.TaoBao.TB_BBGUID objects through stored procedures and
 * SqlHelper.PageList on the LocalSqlServer connection. MID is the integer key: Add gets it back
 * from the database through an output parameter, while Update, Delete, Exists and GetModel pass it
 * in. The write methods report success from the count RunProcedure hands back through its out
 * argument. Every read path sends the rows of the DataSet's first table through the private
 * GetModel(DataRow). Null string fields are sent as DBNull, and integer fields are sent exactly as
 * given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using IDAL.TaoBao;
using DBUtility;
namespace SQLServerDAL.TaoBao
{
    /// <summary>
    /// 数据访问类:TB_BBGUID
    /// </summary>
    public class TB_BBGUID : ITB_BBGUID
    {
        public TB_BBGUID()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.TaoBao.TB_BBGUID model)
        {
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int),
					new SqlParameter("@TN_ID", SqlDbType.Int),
					new SqlParameter("@PID", SqlDbType.Int),
					new SqlParameter("@TD_ID", SqlDbType.Int),
					new SqlParameter("@BB_ID", SqlDbType.VarChar,100),
					new SqlParameter("@field1", SqlDbType.VarChar,255),
					new SqlParameter("@field2", SqlDbType.VarChar,255)};
            // MID is an output here, so the procedure can return the key it assigned; any MID
            // already set on the model is ignored.
            parameters[0].Direction = ParameterDirection.Output;
            // The integer fields have no null marker, so an unset field goes to the procedure as
            // 0, not as NULL.
            parameters[1].Value = model.TN_ID;
            parameters[2].Value = model.PID;
            parameters[3].Value = model.TD_ID;
            if (model.BB_ID != null)
                parameters[4].Value = model.BB_ID;
            else
                parameters[4].Value = DBNull.Value;
            if (model.field1 != null)
                parameters[5].Value = model.field1;
            else
                parameters[5].Value = DBNull.Value;
            if (model.field2 != null)
                parameters[6].Value = model.field2;
            else
                parameters[6].Value = DBNull.Value;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_BBGUID_ADD", parameters, out result);

            // The output value is read only after RunProcedure has run. If the reported count is
            // zero or less, the method returns 0, so callers can treat 0 as "not added".
            if (result > 0)
                return (int)parameters[0].Value;
            else
                return 0;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.TaoBao.TB_BBGUID model)
        {
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int),
					new SqlParameter("@TN_ID", SqlDbType.Int),
					new SqlParameter("@PID", SqlDbType.Int),
					new SqlParameter("@TD_ID", SqlDbType.Int),
					new SqlParameter("@BB_ID", SqlDbType.VarChar,100),
					new SqlParameter("@field1", SqlDbType.VarChar,255),
					new SqlParameter("@field2", SqlDbType.VarChar,255)};
            // Unlike in Add, MID is an input here and selects the row to change; a count of 0 from
            // the procedure makes the method return false.
            parameters[0].Value = model.MID;
            parameters[1].Value = model.TN_ID;
            parameters[2].Value = model.PID;
            parameters[3].Value = model.TD_ID;
            if (model.BB_ID != null)
                parameters[4].Value = model.BB_ID;
            else
                parameters[4].Value = DBNull.Value;
            if (model.field1 != null)
                parameters[5].Value = model.field1;
            else
                parameters[5].Value = DBNull.Value;
            if (model.field2 != null)
                parameters[6].Value = model.field2;
            else
                parameters[6].Value = DBNull.Value;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_BBGUID_Update", parameters, out result);

            return (result > 0);
        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int MID)
        {
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)};
            parameters[0].Value = MID;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_BBGUID_Delete", parameters, out result);

            return (result > 0);
        }

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            int result;
            SqlParameter[] parameters = { };

            // The maximum is RunProcedure's own return value; the out count is not used.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_BBGUID_GetMaxId", parameters, out result);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int MID)
        {
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)};
            parameters[0].Value = MID;

            // The result is true only when RunProcedure returns exactly 1; any other value,
            // including a larger count, gives false.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_BBGUID_Exists", parameters, out result) == 1;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.TaoBao.TB_BBGUID GetModel(int MID)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)};
            parameters[0].Value = MID;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_BBGUID_GetModel", parameters, "ds");
            // Only the first row is used; an empty first table gives null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dataRow = ds.Tables[0].Rows[0];
                return GetModel(dataRow);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.TaoBao.TB_BBGUID> GetList()
        {
            SqlParameter[] parameters = { };
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_BBGUID_GetList", parameters, "ds");
            return GetList(ds);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IList<Model.TaoBao.TB_BBGUID> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string strFldName;
            // Pages over [TB_BBGUID] with MID as the key column. The null field list and the false
            // flag are passed as they are, pageCount and count go back to the caller, and
            // strFldName is dropped.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[TB_BBGUID]", null, pageSize, pageIndex, fldSort, sort, strCondition, "MID", false, out pageCount, out count, out strFldName);
            return GetList(ds);
        }




        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        private Model.TaoBao.TB_BBGUID GetModel(DataRow r)
        {
            Model.TaoBao.TB_BBGUID model = new Model.TaoBao.TB_BBGUID();
            // Every column is read by name with no try block, so a result set that lacks any of
            // these seven columns makes the DataRow indexer throw.
            model.MID = SqlHelper.GetInt(r["MID"]);
            model.TN_ID = SqlHelper.GetInt(r["TN_ID"]);
            model.PID = SqlHelper.GetInt(r["PID"]);
            model.TD_ID = SqlHelper.GetInt(r["TD_ID"]);
            model.BB_ID = SqlHelper.GetString(r["BB_ID"]);
            model.field1 = SqlHelper.GetString(r["field1"]);
            model.field2 = SqlHelper.GetString(r["field2"]);
            return model;

        }

        /// <summary>
        /// 将数据集转换为实体列表
        /// </summary>
        private IList<Model.TaoBao.TB_BBGUID> GetList(DataSet ds)
        {
            IList<Model.TaoBao.TB_BBGUID> list = new List<Model.TaoBao.TB_BBGUID>();
            // An empty first table gives an empty list rather than null.
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                list.Add(GetModel(r));
            }
            return list;
        }

        #endregion  BasicMethod
    }
}
