/*
 * Stores and fetches PAYDOCDETAIL rows through stored procedures that DBUtility.SqlHelper runs on
 * the LocalSqlServer connection. The key PDD_ID is a string the caller supplies, so Add sends it
 * as an input and hands it back on success. Add, Update and Delete judge success from the count
 * RunProcedure reports through its out argument, while Exists uses the call's return value. Reads
 * go through the private GetList(DataSet) and GetModel(DataRow), except GetPayDocDetailByID, which
 * returns its DataSet unmapped. No state is kept between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
namespace SQLServerDAL
{
    public class PAYDOCDETAIL:IDAL.IPAYDOCDETAIL
    {
        public PAYDOCDETAIL()
        { }
        #region BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string  Add(Model.PAYDOCDETAIL model)
        {
            int result;
            // The assignments below address these entries by index, so the array and the
            // assignments must be changed together.
            SqlParameter[] parameters = {
					new SqlParameter("@PDD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@PDD_DETAILID", SqlDbType.VarChar,20),
					new SqlParameter("@PDD_DOCTYPE", SqlDbType.VarChar,100),
					new SqlParameter("@PDD_DOCID", SqlDbType.VarChar,20),
					new SqlParameter("@PDD_DOCDATE", SqlDbType.DateTime),
					new SqlParameter("@PDD_TAMT", SqlDbType.Decimal),
					new SqlParameter("@PDD_CLEAREDAMT", SqlDbType.Decimal),
					new SqlParameter("@PDD_AMT", SqlDbType.Decimal),
					new SqlParameter("@PDD_SUBAMT", SqlDbType.Decimal),
					new SqlParameter("@PDD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@PDD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@PDD_FIELD2", SqlDbType.VarChar,20)};
            // Add has no output parameter, so the caller must set PDD_ID before inserting.
            parameters[0].Value = model.PDD_ID;
            parameters[1].Value = model.PDD_DETAILID;
            parameters[2].Value = model.PDD_DOCTYPE;
            parameters[3].Value = model.PDD_DOCID;
            parameters[4].Value = model.PDD_DOCDATE;
            parameters[5].Value = model.PDD_TAMT;
            parameters[6].Value = model.PDD_CLEAREDAMT;
            parameters[7].Value = model.PDD_AMT;
            parameters[8].Value = model.PDD_SUBAMT;
            // A null note or spare field is sent as DBNull so the column receives SQL NULL.
            if (model.PDD_NOTE != null)
                parameters[9].Value = model.PDD_NOTE;
            else
                parameters[9].Value = DBNull.Value;
            if (model.PDD_FIELD1 != null)
                parameters[10].Value = model.PDD_FIELD1;
            else
                parameters[10].Value = DBNull.Value;
            if (model.PDD_FIELD2 != null)
                parameters[11].Value = model.PDD_FIELD2;
            else
                parameters[11].Value = DBNull.Value;
            DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_PAYDOCDETAIL_ADD", parameters, out result);
            // On success the caller's own key comes back, e.g. an Add for a model with PDD_ID "A1"
            // returns "A1"; a count of zero or less returns null.
            if (result > 0)
                return model.PDD_ID;
            else
                return null;

        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.PAYDOCDETAIL model)
        {
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@PDD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@PDD_DETAILID", SqlDbType.VarChar,20),
					new SqlParameter("@PDD_DOCTYPE", SqlDbType.VarChar,100),
					new SqlParameter("@PDD_DOCID", SqlDbType.VarChar,20),
					new SqlParameter("@PDD_DOCDATE", SqlDbType.DateTime),
					new SqlParameter("@PDD_TAMT", SqlDbType.Decimal),
					new SqlParameter("@PDD_CLEAREDAMT", SqlDbType.Decimal),
					new SqlParameter("@PDD_AMT", SqlDbType.Decimal),
					new SqlParameter("@PDD_SUBAMT", SqlDbType.Decimal),
					new SqlParameter("@PDD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@PDD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@PDD_FIELD2", SqlDbType.VarChar,20)};
            // PDD_ID picks the row to change; every other column is sent as it stands in the
            // model.
            parameters[0].Value = model.PDD_ID;
            parameters[1].Value = model.PDD_DETAILID;
            parameters[2].Value = model.PDD_DOCTYPE;
            parameters[3].Value = model.PDD_DOCID;
            parameters[4].Value = model.PDD_DOCDATE;
            parameters[5].Value = model.PDD_TAMT;
            parameters[6].Value = model.PDD_CLEAREDAMT;
            parameters[7].Value = model.PDD_AMT;
            parameters[8].Value = model.PDD_SUBAMT;
            if (model.PDD_NOTE != null)
                parameters[9].Value = model.PDD_NOTE;
            else
                parameters[9].Value = DBNull.Value;
            if (model.PDD_FIELD1 != null)
                parameters[10].Value = model.PDD_FIELD1;
            else
                parameters[10].Value = DBNull.Value;
            if (model.PDD_FIELD2 != null)
                parameters[11].Value = model.PDD_FIELD2;
            else
                parameters[11].Value = DBNull.Value;
            DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_PAYDOCDETAIL_Update", parameters, out result);
            // True only when the reported count is positive.
            return (result > 0);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string PDD_ID)
        {
            int result;
            // The key is sent as VarChar(20), the same declaration Add and Update use for @PDD_ID.
            SqlParameter[] parameters = { new SqlParameter("@PDD_ID", SqlDbType.VarChar, 20) };
            parameters[0].Value = PDD_ID;
            DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_PAYDOCDETAIL_Delete", parameters, out result);
            return (result > 0);
        }

        /// <summary>
        /// 得到是否存在
        /// </summary>
        public Boolean Exists(string PDD_ID)
        {
            int result;
            SqlParameter[] parameters = { new SqlParameter("@PDD_ID", SqlDbType.VarChar, 20) };
            parameters[0].Value = PDD_ID;
            // Only a return value of exactly 1 counts as present; the out count is ignored.
            return (DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_PAYDOCDETAIL_Exists", parameters, out result) == 1);

        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.PAYDOCDETAIL GetModel(string PDD_ID)
        {
            SqlParameter[] parameters = { new SqlParameter("@PDD_ID", SqlDbType.VarChar, 20) };
            parameters[0].Value = PDD_ID;
            DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_PAYDOCDETAIL_GetModel", parameters, "ds");
            // Only the first row is mapped; with no rows the method returns null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                return GetModel(dr);
            }
            else
                return null;
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public System.Collections.Generic.IList<Model.PAYDOCDETAIL> GetList()
        {
            SqlParameter[] parameters = new SqlParameter[] { };
            // No parameters are sent; the rows come back in a table named "ds" and are mapped by
            // GetList(DataSet).
            DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_PAYDOCDETAIL_GetList", parameters, "ds");
            return GetList(ds);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public System.Collections.Generic.IList<Model.PAYDOCDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string cmdText;
            // PageList runs against [PAYDOCDETAIL] with PDD_ID passed as the key column and fills
            // pageCount and count for the caller; cmdText is discarded.
            DataSet ds = DBUtility.SqlHelper.PageList(DBUtility.SqlHelper.LocalSqlServer, "[PAYDOCDETAIL]", null, pageSize, pageIndex, fldSort, sort, strCondition, "PDD_ID", false, out pageCount, out count, out cmdText);

            return GetList(ds);
        }
        #endregion

        #region ExtensionMethod
        /// <summary>
        /// 根据单据的ID，查询该单据的详细信息的结果集，查找详细的不涉及多表关联
        /// </summary>
        public DataSet GetPayDocDetailByID(string where)
        {

            // The value goes in as a VarChar(20) parameter built by MakeInParam, not as SQL text.
            SqlParameter[] parameters = {
					DBUtility.SqlHelper.MakeInParam("@where", SqlDbType.VarChar,20,where)
					};
            // The DataSet is returned without mapping to models; its table is named
            // "tblPayDocDetails", so callers can read it by that name.
            return DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "SP_PAYDOCDETAIL_GetPayDocDetailByID", parameters, "tblPayDocDetails");
        }

        #endregion

        #region private method,common method

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        private Model.PAYDOCDETAIL GetModel(DataRow r)
        {
            // All twelve PDD_ columns are read by name, so the procedures feeding GetModel and
            // GetList must return each of them; PDD_DOCDATE is converted by GetDateTime and the
            // four amounts by GetDecimal.
            Model.PAYDOCDETAIL model = new Model.PAYDOCDETAIL();
            model.PDD_ID = DBUtility.SqlHelper.GetString(r["PDD_ID"]);
            model.PDD_DETAILID = DBUtility.SqlHelper.GetString(r["PDD_DETAILID"]);
            model.PDD_DOCTYPE = DBUtility.SqlHelper.GetString(r["PDD_DOCTYPE"]);
            model.PDD_DOCID = DBUtility.SqlHelper.GetString(r["PDD_DOCID"]);
            model.PDD_DOCDATE = DBUtility.SqlHelper.GetDateTime(r["PDD_DOCDATE"]);
            model.PDD_TAMT = DBUtility.SqlHelper.GetDecimal(r["PDD_TAMT"]);
            model.PDD_CLEAREDAMT = DBUtility.SqlHelper.GetDecimal(r["PDD_CLEAREDAMT"]);
            model.PDD_AMT = DBUtility.SqlHelper.GetDecimal(r["PDD_AMT"]);
            model.PDD_SUBAMT = DBUtility.SqlHelper.GetDecimal(r["PDD_SUBAMT"]);
            model.PDD_NOTE = DBUtility.SqlHelper.GetString(r["PDD_NOTE"]);
            model.PDD_FIELD1 = DBUtility.SqlHelper.GetString(r["PDD_FIELD1"]);
            model.PDD_FIELD2 = DBUtility.SqlHelper.GetString(r["PDD_FIELD2"]);
            return model;
        }
        /// <summary>
        /// 取得List
        /// </summary>
        private System.Collections.Generic.IList<Model.PAYDOCDETAIL> GetList(DataSet ds)
        {

            // Only ds.Tables[0] is read; with no rows the result is an empty list, never null.
            System.Collections.Generic.List<Model.PAYDOCDETAIL> list = new System.Collections.Generic.List<Model.PAYDOCDETAIL>();
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                list.Add(GetModel(row));
            }
            return list;
        }
        #endregion
    }
}
