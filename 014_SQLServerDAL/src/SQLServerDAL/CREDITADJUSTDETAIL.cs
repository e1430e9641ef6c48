/*
 * Reads and writes credit adjustment detail rows in SQL Server by calling one stored procedure per
 * operation through SqlHelper on the LocalSqlServer connection. Each write method fills a fixed
 * SqlParameter array by index from a Model.CREDITADJUSTDETAIL, turns null strings into DBNull, and
 * judges success by the out result the helper reports. Most read methods pass the first table of
 * the returned DataSet through the private GetList(DataSet) and GetModel(DataRow) pair, which map
 * one row to one model. GetDetailsById and GetDetails instead hand back the raw DataSet.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using System.Collections.Generic;
using IDAL;
using Model;

namespace SQLServerDAL
{
    /// <summary>
    /// 调信明细
    /// </summary>
    public class CREDITADJUSTDETAIL : ICREDITADJUSTDETAIL
    {
        /// <summary>
        /// 增加一条数据记录
        /// </summary>
        public string Add(Model.CREDITADJUSTDETAIL model)
        {
            int result = 0;
            // The assignments below index into this array by position. Here the amount sits last
            // at index 6 and note, FIELD1 and FIELD2 take 3 to 5, so adding or moving a parameter
            // means renumbering those assignments.
            SqlParameter[] parameters = {
                    new SqlParameter("@CAD_ID",SqlDbType.VarChar,20),
                    new SqlParameter("@CAD_DETAILCODE",SqlDbType.VarChar,20),
                    new SqlParameter("@CAD_CUSTOMERCODE",SqlDbType.VarChar,20),
                    new SqlParameter("@CAD_NOTE",SqlDbType.VarChar,200),
                    new SqlParameter("@CAD_FIELD1",SqlDbType.VarChar,20),
                    new SqlParameter("@CAD_FIELD2",SqlDbType.TinyInt),
                    new SqlParameter("@CAD_AMT",SqlDbType.Decimal)};

            parameters[0].Value = model.CAD_ID;
            parameters[1].Value = model.CAD_DETAILCODE;
            parameters[2].Value = model.CAD_CUSTOMERCODE;
            parameters[6].Value = model.CAD_AMT;
            // A SqlParameter whose Value is null is not sent to the procedure at all, so a missing
            // note is passed as DBNull.Value to store an explicit SQL NULL.
            if (model.CAD_NOTE != null)
                parameters[3].Value = model.CAD_NOTE;
            else
                parameters[3].Value = DBNull.Value;
            if (model.CAD_FIELD1 != null)
                parameters[4].Value = model.CAD_FIELD1;
            else
                parameters[4].Value = DBNull.Value;
            // CAD_FIELD2 has no DBNull branch and goes straight into a TinyInt parameter, so its
            // value must fit 0 to 255.
            parameters[5].Value = model.CAD_FIELD2;

            // The helper fills result through its out parameter, and only a value above zero
            // counts as success.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CREDITADJUSTDETAIL_ADD", parameters, out result);
            // The key returned is the CAD_ID the caller supplied, not one produced by the
            // database; null means the insert reported nothing.
            if (result > 0)
                return model.CAD_ID;
            else
                return null;
        }


        /// <summary>
        /// 更新一条数据记录
        /// </summary>
        public bool Update(Model.CREDITADJUSTDETAIL model)
        {
            int result = 0;

            // Unlike Add, this array puts the amount at index 3, so note, FIELD1 and FIELD2 shift
            // to 4, 5 and 6. The named parameters keep the call correct, but the indexes below
            // must follow this order.
            SqlParameter[] parameters = {
                    new SqlParameter("@CAD_ID",SqlDbType.VarChar,20),
                    new SqlParameter("@CAD_DETAILCODE",SqlDbType.VarChar,20),
                    new SqlParameter("@CAD_CUSTOMERCODE",SqlDbType.VarChar,20),
                    new SqlParameter("@CAD_AMT",SqlDbType.Decimal),
                    new SqlParameter("@CAD_NOTE",SqlDbType.VarChar,200),
                    new SqlParameter("@CAD_FIELD1",SqlDbType.VarChar,20),
                    new SqlParameter("@CAD_FIELD2",SqlDbType.TinyInt)};

            parameters[0].Value = model.CAD_ID;
            parameters[1].Value = model.CAD_DETAILCODE;
            parameters[2].Value = model.CAD_CUSTOMERCODE;
            parameters[3].Value = model.CAD_AMT;

            if (model.CAD_NOTE != null)
                parameters[4].Value = model.CAD_NOTE;
            else
                parameters[4].Value = DBNull.Value;
            if (model.CAD_FIELD1 != null)
                parameters[5].Value = model.CAD_FIELD1;
            else
                parameters[5].Value = DBNull.Value;

            parameters[6].Value = model.CAD_FIELD2;

            // Only a positive out value gives true: for example, 1 yields true and 0 yields false.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CREDITADJUSTDETAIL_Update", parameters, out result);
            return result > 0;
        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string CAD_ID)
        {
            int result = 0;
            SqlParameter[] parameters = {
					new SqlParameter("@CAD_ID",SqlDbType.VarChar,20)};
            parameters[0].Value = CAD_ID;

            // Success is judged as in Update: any positive out value gives true.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CREDITADJUSTDETAIL_Delete", parameters, out result);
            return result > 0;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string CAD_ID)
        {
            int result = 0;
            SqlParameter[] parameters = {
					new SqlParameter("@CAD_ID",SqlDbType.VarChar,20)};
            parameters[0].Value = CAD_ID;

            // Unlike the other calls, the answer comes from the helper's return value, not from
            // result. Only exactly 1 counts as existing, so 0 or any other number gives false.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CREDITADJUSTDETAIL_Exists",
               parameters, out result) == 1;

        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.CREDITADJUSTDETAIL GetModel(string CAD_ID)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@CAD_ID",SqlDbType.VarChar,20)			};
            parameters[0].Value = CAD_ID;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CREDITADJUSTDETAIL_GetModel",
                parameters, "ds");
            // Assumes the procedure yields at least one result set. With zero rows the method
            // returns null rather than an empty model, and when several rows come back only the
            // first is mapped.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                return GetModel(row);
            }
            else
                return null;
        }

        /// <summary>
        /// 获得所有信息
        /// </summary>
        public IList<Model.CREDITADJUSTDETAIL> GetList()
        {
            // An empty array is passed because the list procedure takes no arguments.
            SqlParameter[] parameters = { };

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CREDITADJUSTDETAIL_GetList",
                parameters, "ds");
            return GetList(ds);
        }

        /// <summary>
        /// 分页列表(利用Tool工具生成的分页存储过程,其它也可用)
        /// </summary>
        public IList<Model.CREDITADJUSTDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            // strResultInfo receives the helper's status text but is then discarded; pageCount and
            // count pass straight out to the caller.
            string strResultInfo;
            // The table name is bracketed for SQL Server, null leaves the column list to the
            // helper, and CAD_ID is named as the key. strCondition is handed over as the where
            // text, so callers build that text themselves.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer,
                "[CREDITADJUSTDETAIL]",//表名
              null,//关键字段 可设置查询字段
              pageSize,//PageSize 页大小
              pageIndex,//PageIndex 页码
              fldSort,//fldSort 排序字段
              sort,//sort 排序asc OR desc
              strCondition,//strWhere 条件
              "CAD_ID",//PK 主关键字
              false,//Distinct 
              out pageCount,
              out count,
              out strResultInfo);

            return GetList(ds);
        }

        public DataSet GetDetailsById(string id)
        {
            SqlParameter[] parameters ={
                                   SqlHelper.MakeInParam("@id",SqlDbType.VarChar,20,id)
            };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_CREDITADJUSTDETAIL_GetDetailsById", parameters, "tblDetails");
        }

        /// <summary>
        /// Same shape as GetDetailsById but calls a different procedure; both name the result table
        /// tblDetails.
        /// </summary>
        public DataSet GetDetails(string id)
        {
            SqlParameter[] parameters ={
                                   SqlHelper.MakeInParam("@id",SqlDbType.VarChar,20,id)
            };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_CREDITADJUSTDETAIL_GetDetails", parameters, "tblDetails");
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        private Model.CREDITADJUSTDETAIL GetModel(DataRow r)
        {
            // Column names must match the procedure's result set exactly or the DataRow indexer
            // throws. Handling of DBNull is left to the SqlHelper getters.
            Model.CREDITADJUSTDETAIL model = new Model.CREDITADJUSTDETAIL();
            model.CAD_ID = SqlHelper.GetString(r["CAD_ID"]);
            model.CAD_DETAILCODE = SqlHelper.GetString(r["CAD_DETAILCODE"]);
            model.CAD_CUSTOMERCODE = SqlHelper.GetString(r["CAD_CUSTOMERCODE"]);
            model.CAD_AMT = SqlHelper.GetDecimal(r["CAD_AMT"]);
            model.CAD_NOTE = SqlHelper.GetString(r["CAD_NOTE"]);
            model.CAD_FIELD1 = SqlHelper.GetString(r["CAD_FIELD1"]);
            // CAD_FIELD2 is read with GetByte to match the TinyInt parameter used on write.
            model.CAD_FIELD2 = SqlHelper.GetByte(r["CAD_FIELD2"]);
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        private IList<Model.CREDITADJUSTDETAIL> GetList(DataSet ds)
        {
            //实例化数据集列表
            IList<Model.CREDITADJUSTDETAIL> li = new List<Model.CREDITADJUSTDETAIL>();
            //装载数据集

            foreach (DataRow r in ds.Tables[0].Rows)
            {
                // Each row of the first table becomes one model, in table order. An empty table
                // yields an empty list, not null.
                li.Add(GetModel(r));
            }
            return li;
        }

    }
}
