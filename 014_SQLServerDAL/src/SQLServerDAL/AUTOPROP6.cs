/*
 * Stores and reads AUTOPROP6 records in SQL Server, keyed by an AP6_CODE string, through
 * sp_AUTOPROP6_* stored procedures and the SqlHelper paging call. The write methods build a
 * five-entry parameter array from the model, turning null optional fields into DBNull. They judge
 * success from the count SqlHelper hands back through its out argument. The read methods turn the
 * first table of the returned DataSet into models through the private GetModel(DataRow), which
 * GetList(DataSet) applies to each row. The class holds no fields, so calls share no state and can
 * come in any order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Model;
namespace SQLServerDAL
{
    public class AUTOPROP6 : IDAL.IAUTOPROP6
    {
        public AUTOPROP6()
        { }
        #region  BasicMethod
        /// <summary>
        /// Inserts a record and, on success, returns the AP6_CODE the caller supplied rather than a
        /// value read back from the database. It returns null when the out count from SqlHelper is
        /// zero or below.
        /// </summary>
        public string Add(Model.AUTOPROP6 model)
        {

            int m_Result;
            // The sizes set the VarChar lengths sent for each value, and SqlParameter cuts longer
            // input strings to these sizes.
            SqlParameter[] arParms = new SqlParameter[]{
					new SqlParameter("@AP6_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@AP6_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@AP6_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@AP6_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@AP6_FIELD2", SqlDbType.VarChar,20)};
            // Code and name are assigned as they are, with no DBNull mapping, unlike the three
            // optional fields below.
            arParms[0].Value = model.AP6_CODE;
            arParms[1].Value = model.AP6_NAME;
            // ADO.NET treats a parameter whose Value is null as not supplied, so a missing note is
            // sent as DBNull.Value to store SQL NULL; both FIELD columns follow the same rule.
            if (model.AP6_NOTE != null)
            {
                arParms[2].Value = model.AP6_NOTE;
            }
            else
            {
                arParms[2].Value = DBNull.Value;
            }
            if (model.AP6_FIELD1 != null)
            {
                arParms[3].Value = model.AP6_FIELD1;
            }
            else
            {
                arParms[3].Value = DBNull.Value;
            }
            if (model.AP6_FIELD2 != null)
            {
                arParms[4].Value = model.AP6_FIELD2;
            }
            else
            {
                arParms[4].Value = DBNull.Value;
            }

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_AUTOPROP6_ADD", arParms, out m_Result);
            // Only a positive out count is success: for example, 1 returns the code and 0 returns
            // null.
            if (m_Result > 0)
            {
                //返回设置的自动编号值
                return model.AP6_CODE;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.AUTOPROP6 model)
        {

            // Uses the same five parameters and null handling as Add, and AP6_CODE is sent
            // alongside the new values.
            int m_Result;
            SqlParameter[] arParms = new SqlParameter[]{
					new SqlParameter("@AP6_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@AP6_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@AP6_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@AP6_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@AP6_FIELD2", SqlDbType.VarChar,20)};
            arParms[0].Value = model.AP6_CODE;
            arParms[1].Value = model.AP6_NAME;
            if (model.AP6_NOTE != null)
            {
                arParms[2].Value = model.AP6_NOTE;
            }
            else
            {
                arParms[2].Value = DBNull.Value;
            }
            if (model.AP6_FIELD1 != null)
            {
                arParms[3].Value = model.AP6_FIELD1;
            }
            else
            {
                arParms[3].Value = DBNull.Value;
            }
            if (model.AP6_FIELD2 != null)
            {
                arParms[4].Value = model.AP6_FIELD2;
            }
            else
            {
                arParms[4].Value = DBNull.Value;
            }

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_AUTOPROP6_Update", arParms, out m_Result);
            // The method returns true only when the out count is positive.
            return m_Result > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string AP6_CODE)
        {

            int m_Result;
            SqlParameter[] arParms = new SqlParameter[]{
					new SqlParameter("@AP6_CODE", SqlDbType.VarChar,20)			};
            arParms[0].Value = AP6_CODE;
            // The method returns true only for a positive out count, so 0 gives false.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_AUTOPROP6_Delete", arParms, out m_Result);
            return m_Result > 0;
        }

        /// <summary>
        /// 是否存在记录
        /// </summary>
        public bool Exists(string AP6_CODE)
        {

            int m_Result;
            SqlParameter[] arParms = new SqlParameter[]{
					new SqlParameter("@AP6_CODE", SqlDbType.VarChar,20)			};
            arParms[0].Value = AP6_CODE;
            // Unlike Delete, success here comes from RunProcedure's return value, which must equal
            // exactly 1; the out count is ignored.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_AUTOPROP6_Exists", arParms, out m_Result) == 1;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.AUTOPROP6 GetModel(string AP6_CODE)
        {
            SqlParameter[] arParms = new SqlParameter[]{
					new SqlParameter("@AP6_CODE", SqlDbType.VarChar,20)			};
            arParms[0].Value = AP6_CODE;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_AUTOPROP6_GetModel", arParms, "ds");
            // Only the first row is mapped, and an empty result gives null instead of an
            // exception.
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
        /// 获得数据列表
        /// </summary>
        public IList<Model.AUTOPROP6> GetList()
        {
            // The procedure takes no parameters, so an empty array is passed.
            SqlParameter[] arParms = new SqlParameter[0] { };
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_AUTOPROP6_GetList", arParms, "ds");
            return GetList(ds);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IList<Model.AUTOPROP6> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string strOrder;
            // Pages over the AUTOPROP6 table with a null field list, passing AP6_CODE and false.
            // pageCount and count come back from SqlHelper, and strOrder is discarded.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[AUTOPROP6]", null, pageSize, pageIndex,
            fldSort, sort, strCondition, "AP6_CODE", false, out pageCount, out count, out strOrder);
            return GetList(ds);
        }
        /// <summary>
        /// 获取指定标识列，指定表名和字段名的数据列表
        /// </summary>
        public IList<Model.AUTOPROP6> GetList(int pageSize, int pageIndex, string TableName, string FieldName, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string strOrder;
            // Makes the same paging call with caller-chosen table and field names, but rows still
            // go through GetModel(DataRow). The selected columns must therefore include all five
            // AP6_ columns, or the row indexer throws.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, TableName, FieldName, pageSize, pageIndex,
            fldSort, sort, strCondition, "AP6_CODE", false, out pageCount, out count, out strOrder);
            return GetList(ds);
        }
        /// <summary>
        /// 由数据行得到一个对象实体
        /// </summary>
        private Model.AUTOPROP6 GetModel(DataRow r)
        {
            Model.AUTOPROP6 model = new Model.AUTOPROP6();
            // These five columns are required, and each raw cell is passed straight to
            // SqlHelper.GetString.
            model.AP6_CODE = SqlHelper.GetString(r["AP6_CODE"]);
            model.AP6_NAME = SqlHelper.GetString(r["AP6_NAME"]);
            model.AP6_NOTE = SqlHelper.GetString(r["AP6_NOTE"]);
            model.AP6_FIELD1 = SqlHelper.GetString(r["AP6_FIELD1"]);
            model.AP6_FIELD2 = SqlHelper.GetString(r["AP6_FIELD2"]);
            // SX_MC is optional. When the row has no such column, the indexer throws, the empty
            // catch swallows the error, and SX_MC keeps its default, so result sets without that
            // column still map.
            try
            {
                model.SX_MC = SqlHelper.GetString(r["SX_MC"]);

            }
            catch { }

            return model;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        private IList<Model.AUTOPROP6> GetList(DataSet ds)
        {
            List<Model.AUTOPROP6> list = new List<Model.AUTOPROP6>();
            // Reads only the first table; an empty table yields an empty list, never null.
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                list.Add(GetModel(r));
            }
            return list;
        }


        #endregion  BasicMethod
    }
}
