using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using IDAL;
using DBUtility;
namespace SQLServerDAL
{
    /// <summary>
    /// 数据访问类:CZKZCD(储值卡制作单)
    /// </summary>
    public class CZKZCD : ICZKZCD
    {
        public CZKZCD()
        { }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.CZKZCD model)
        {
            int rowsAffected;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CZKZCD_ADD", GetParameters(model), out rowsAffected);
            return (rowsAffected > 0 ? model.DJBH : null);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.CZKZCD model)
        {
            int rowsAffected;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CZKZCD_Update", GetParameters(model), out rowsAffected);
            return rowsAffected > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string DJBH)
        {
            int rowsAffected;
            SqlParameter[] parameters = {
					new SqlParameter("@DJBH", SqlDbType.VarChar,20)};
            parameters[0].Value = DJBH;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CZKZCD_Delete", parameters, out rowsAffected);
            return rowsAffected > 0;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string DJBH)
        {
            int rowsAffected;
            SqlParameter[] parameters = {
					new SqlParameter("@DJBH", SqlDbType.VarChar,20)};
            parameters[0].Value = DJBH;

            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CZKZCD_Exists", parameters, out rowsAffected) == 1;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.CZKZCD GetModel(string DJBH)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@DJBH", SqlDbType.VarChar,20)};
            parameters[0].Value = DJBH;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CZKZCD_GetModel", parameters, "ds");
            if (ds.Tables[0].Rows.Count > 0)
                return GetModel(ds.Tables[0].Rows[0]);
            else
                return null;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.CZKZCD> GetList()
        {
            SqlParameter[] parameters = { };

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CZKZCD_GetList", parameters, "ds");
            return GetList(ds);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IList<Model.CZKZCD> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string strSql;
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[CZKZCD]", null, pageSize, pageIndex, fldSort, sort, strCondition, "DJBH", false, out pageCount, out count, out strSql);
            return GetList(ds);
        }

        /// <summary>
        /// 由实体生成存储过程参数
        /// </summary>
        private SqlParameter[] GetParameters(Model.CZKZCD model)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@DJBH", SqlDbType.VarChar,20)};
            if (model.DJBH != null)
                parameters[0].Value = model.DJBH;
            else
                parameters[0].Value = DBNull.Value;

            return parameters;
        }

        /// <summary>
        /// 由一行数据得到一个对象实体
        /// </summary>
        private Model.CZKZCD GetModel(DataRow r)
        {
            Model.CZKZCD model = new Model.CZKZCD();
            model.DJBH = SqlHelper.GetString(r["DJBH"]);
            return model;
        }

        /// <summary>
        /// 由数据集得到对象实体列表
        /// </summary>
        private List<Model.CZKZCD> GetList(DataSet ds)
        {
            List<Model.CZKZCD> list = new List<Model.CZKZCD>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                list.Add(GetModel(r));
            }
            return list;
        }

        #endregion  BasicMethod

        #region  ExtensionMethod

        /// <summary>
        /// 联合查询分页获取数据及总条数
        /// </summary>
        public DataSet GetList(int pageSize, int pageIndex, string table, string fldname, string fldSort, bool sort, string strCondition, string id, out int pageCount, out int count)
        {
            string strSql;
            return SqlHelper.PageList(SqlHelper.LocalSqlServer, table, fldname, pageSize, pageIndex, fldSort, sort, strCondition, id, false, out pageCount, out count, out strSql);
        }

        /// <summary>
        /// 根据日期得到可用优惠券
        /// </summary>
        public DataSet GetUsableCoupon(DateTime date)
        {
            SqlParameter[] parameters = { SqlHelper.MakeInParam("@date", SqlDbType.DateTime, date) };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_CZKZCD_GetUsableCoupon", parameters, "tbl");
        }

        #endregion  ExtensionMethod
    }
}
