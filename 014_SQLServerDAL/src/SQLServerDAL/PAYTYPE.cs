/*
 * Maps payment type records to and from stored procedures named sp_PAYTYPE_* on
 * DBUtility.SqlHelper.LocalSqlServer, implementing IPAYTYPE. Write methods build a SqlParameter
 * array by position and report success from the procedure's out row count. Read methods get a
 * DataSet whose first table is turned into Model.PAYTYPE objects by the private GetModel(DataRow)
 * and GetList(DataSet). The paged GetList sends the table name and key column to
 * SqlHelper.PageList instead of a procedure. GetPatTypeByWhere returns its DataSet unmapped.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using IDAL;
using Model;

namespace SQLServerDAL
{
     public class PAYTYPE : IPAYTYPE
     {
        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="model">需要增加的实体</param>
        /// <returns>成功时返回支付类型编码，否则返回null</returns>
        public string Add(Model.PAYTYPE  model)
        {
            // Holds the out row count from RunProcedure; it starts at 0, so if nothing is reported
            // the method returns null.
            int rows = 0;
            // Values are assigned below by array index, so adding, removing or reordering an entry
            // here means renumbering every assignment that follows. The names and sizes must match
            // what sp_PAYTYPE_ADD declares. This insert sends only the text columns; the integer
            // columns that Update sends are not included.
            SqlParameter[] parameters = 
            {
				new SqlParameter("@PT_CODE", SqlDbType.VarChar,20),
				new SqlParameter("@PT_NAME", SqlDbType.VarChar,100),
				new SqlParameter("@PT_PROP", SqlDbType.VarChar,20),
				new SqlParameter("@PA_LOGO", SqlDbType.VarChar,100),
				new SqlParameter("@PA_NOTE1", SqlDbType.VarChar,100),
				new SqlParameter("@PA_NOTE2", SqlDbType.VarChar,100),
				new SqlParameter("@PA_NOTE3", SqlDbType.VarChar,100),
				new SqlParameter("@PA_ACCOUNT", SqlDbType.VarChar,100),
				new SqlParameter("@PA_FIELD1", SqlDbType.VarChar,20),
				new SqlParameter("@PA_FIELD2", SqlDbType.VarChar,20),
                new SqlParameter("@PT_TEXT1", SqlDbType.VarChar,2000),
                new SqlParameter("@PT_TEXT2", SqlDbType.VarChar,2000)};
            // PT_CODE is assigned without a null check, unlike every other field here.
            parameters[0].Value = model.PT_CODE;
            // A null string is swapped for DBNull.Value because a SqlParameter whose Value is null
            // counts as not supplied, rather than as SQL NULL. The same pattern repeats for each
            // optional text column.
            if (model.PT_NAME != null)
                parameters[1].Value = model.PT_NAME;
            else
                parameters[1].Value = DBNull.Value;
            if (model.PT_PROP != null)
                parameters[2].Value = model.PT_PROP;
            else
                parameters[2].Value = DBNull.Value;
            if (model.PA_LOGO != null)
                parameters[3].Value = model.PA_LOGO;
            else
                parameters[3].Value = DBNull.Value;
            if (model.PA_NOTE1 != null)
                parameters[4].Value = model.PA_NOTE1;
            else
                parameters[4].Value = DBNull.Value;
            if (model.PA_NOTE2 != null)
                parameters[5].Value = model.PA_NOTE2;
            else
                parameters[5].Value = DBNull.Value;
            if (model.PA_NOTE3 != null)
                parameters[6].Value = model.PA_NOTE3;
            else
                parameters[6].Value = DBNull.Value;
            if (model.PA_ACCOUNT != null)
                parameters[7].Value = model.PA_ACCOUNT;
            else
                parameters[7].Value = DBNull.Value;
            if (model.PA_FIELD1 != null)
                parameters[8].Value = model.PA_FIELD1;
            else
                parameters[8].Value = DBNull.Value;
            if (model.PA_FIELD2 != null)
                parameters[9].Value = model.PA_FIELD2;
            else
                parameters[9].Value = DBNull.Value;
            if (model.PT_TEXT1 != null)
                parameters[10].Value = model.PT_TEXT1;
            else
                parameters[10].Value = DBNull.Value;
            if (model.PT_TEXT2 != null)
                parameters[11].Value = model.PT_TEXT2;
            else
                parameters[11].Value = DBNull.Value;
            DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_PAYTYPE_ADD", parameters, out rows);
            // Success is judged only by the row count. On success the caller gets back the code it
            // passed in, not a value read from the database; on failure it gets null.
            if (rows > 0)
                return model.PT_CODE;
            else return null;
        }
        /// <summary>
        /// 修改一条记录
        /// </summary>
        /// <param name="model">需要修改的实体</param>
        /// <returns>是否修改成功</returns>
        public bool Update(Model.PAYTYPE  model)
        {
            int rows = 0;
            // There are twenty parameters, in a different order from Add's: the integer flags sit
            // between PT_PROP and PA_LOGO, and PA_STOP and PT_HAVEDEAL fall between the text
            // fields. Index positions below depend on this exact order.
            SqlParameter[] parameters = 
            {
				new SqlParameter("@PT_CODE", SqlDbType.VarChar,20),
				new SqlParameter("@PT_NAME", SqlDbType.VarChar,100),
				new SqlParameter("@PT_PROP", SqlDbType.VarChar,20),
				new SqlParameter("@PT_CLEAR", SqlDbType.Int),
				new SqlParameter("@PT_ACCOUNTPAY", SqlDbType.Int),
				new SqlParameter("@PT_NOT", SqlDbType.Int),
				new SqlParameter("@PT_ERPPT", SqlDbType.Int),
				new SqlParameter("@PT_ONLINE", SqlDbType.Int),
				new SqlParameter("@PT_BANK", SqlDbType.Int),
				new SqlParameter("@PA_LOGO", SqlDbType.VarChar,100),
				new SqlParameter("@PA_NOTE1", SqlDbType.VarChar,100),
				new SqlParameter("@PA_NOTE2", SqlDbType.VarChar,100),
				new SqlParameter("@PA_NOTE3", SqlDbType.VarChar,100),
				new SqlParameter("@PA_ACCOUNT", SqlDbType.VarChar,100),
				new SqlParameter("@PA_STOP", SqlDbType.Int),
				new SqlParameter("@PA_FIELD1", SqlDbType.VarChar,20),
				new SqlParameter("@PA_FIELD2", SqlDbType.VarChar,20),
				new SqlParameter("@PT_HAVEDEAL", SqlDbType.Int),
                new SqlParameter("@PT_TEXT1", SqlDbType.VarChar,2000),
                new SqlParameter("@PT_TEXT2", SqlDbType.VarChar,2000)};
            parameters[0].Value = model.PT_CODE;
            if (model.PT_NAME != null)
                parameters[1].Value = model.PT_NAME;
            else
                parameters[1].Value = DBNull.Value;
            if (model.PT_PROP != null)
                parameters[2].Value = model.PT_PROP;
            else
                parameters[2].Value = DBNull.Value;
            // The integer fields are copied straight across with no null check; only the string
            // fields get the DBNull swap.
            parameters[3].Value = model.PT_CLEAR;
            parameters[4].Value = model.PT_ACCOUNTPAY;
            parameters[5].Value = model.PT_NOT;
            parameters[6].Value = model.PT_ERPPT;
            parameters[7].Value = model.PT_ONLINE;
            parameters[8].Value = model.PT_BANK;
            if (model.PA_LOGO != null)
                parameters[9].Value = model.PA_LOGO;
            else
                parameters[9].Value = DBNull.Value;
            if (model.PA_NOTE1 != null)
                parameters[10].Value = model.PA_NOTE1;
            else
                parameters[10].Value = DBNull.Value;
            if (model.PA_NOTE2 != null)
                parameters[11].Value = model.PA_NOTE2;
            else
                parameters[11].Value = DBNull.Value;
            if (model.PA_NOTE3 != null)
                parameters[12].Value = model.PA_NOTE3;
            else
                parameters[12].Value = DBNull.Value;
            if (model.PA_ACCOUNT != null)
                parameters[13].Value = model.PA_ACCOUNT;
            else
                parameters[13].Value = DBNull.Value;
            parameters[14].Value = model.PA_STOP;
            if (model.PA_FIELD1 != null)
                parameters[15].Value = model.PA_FIELD1;
            else
                parameters[15].Value = DBNull.Value;
            if (model.PA_FIELD2 != null)
                parameters[16].Value = model.PA_FIELD2;
            else
                parameters[16].Value = DBNull.Value;
            parameters[17].Value = model.PT_HAVEDEAL;
            if (model.PT_TEXT1 != null)
                parameters[18].Value = model.PT_TEXT1;
            else
                parameters[18].Value = DBNull.Value;
            if (model.PT_TEXT2 != null)
                parameters[19].Value = model.PT_TEXT2;
            else
                parameters[19].Value = DBNull.Value;
            // Returns true when the procedure reports at least one affected row. A code that
            // matches no row gives false, not an exception.
            DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_PAYTYPE_Update", parameters, out rows);
            return rows > 0;
        }

        /// <summary>
        /// 删除一条记录
        /// </summary>
        /// <param name="PT_CODE">需要删除记录的编号</param>
        /// <returns>是否删除成功</returns>
        public bool Delete(string PT_CODE)
        {
            int rows = 0;

            SqlParameter[] parameters = 
            {
				new SqlParameter("@PT_CODE", SqlDbType.VarChar,20)					};
            parameters[0].Value = PT_CODE;
            // Removal is keyed only by PT_CODE, and the boolean comes from the out row count being
            // above zero.
            DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_PAYTYPE_Delete", parameters, out rows);
            return rows > 0;
        }
        /// <summary>
        /// 判断是否存在记录
        /// </summary>
        /// <param name="PT_CODE">记录的编号</param>
        /// <returns>是否存在记录</returns>
        public bool Exists(string PT_CODE)
        {
            int rows = 0;
            SqlParameter[] parameters = 
            {
				new SqlParameter("@PT_CODE", SqlDbType.VarChar,20)
            };
            parameters[0].Value = PT_CODE;
            // Existence comes from the value RunProcedure returns, which must equal exactly 1. The
            // out row count is filled but never read here.
            return DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_PAYTYPE_Exists", parameters, out rows) == 1;
        }
        /// <summary>
        /// 根据条件获取实体
        /// </summary>
        /// <param name="PT_CODE">编码</param>
        /// <returns>返回实体</returns>
        public Model.PAYTYPE GetModel(string PT_CODE)
        {
            SqlParameter[] parameters = 
            {
				new SqlParameter("@PT_CODE", SqlDbType.VarChar,20)
            };
            parameters[0].Value = PT_CODE;
            // The procedure's result is loaded into a DataSet under the name "ds", and only its
            // first table is examined.
            DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_PAYTYPE_GetModel", parameters, "ds");

            // Only the first row is mapped; any further rows are ignored. No rows gives null
            // rather than an empty model.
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
        /// 查找所有
        /// </summary>
        /// <returns>返回列表实体</returns>
        public IList<Model.PAYTYPE> GetList()
        {
            // An empty parameter array is passed because sp_PAYTYPE_GetList takes no arguments.
            // Every returned row is mapped.
            SqlParameter[] parameters = { };

            DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer
                                                            , "sp_PAYTYPE_GetList"
                                                            , parameters
                                                            , "ds");
            return GetList(ds);
        }
        /// <summary>
        /// 获取分页数据
        /// </summary>
        public IList<Model.PAYTYPE> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            // The table name is bracketed and PT_CODE is given as the key for PageList. fldName is
            // left null and the flag after pkey is passed as false. pageCount and count come
            // straight from PageList, and strGetFields is received but not used.
            string tbName = "[PAYTYPE]";
            string fldName = null;
            string pkey = "PT_CODE";
            string strGetFields;
            DataSet ds = DBUtility.SqlHelper.PageList(DBUtility.SqlHelper.LocalSqlServer, tbName, fldName, pageSize, pageIndex, fldSort, sort, strCondition, pkey, false, out pageCount, out count, out strGetFields);
            return GetList(ds);
        }
        /// <summary>
        /// 将DataRow实体化
        /// </summary>
        /// <param name="r">DataRow</param>
        /// <returns>实体类</returns>
        private Model.PAYTYPE GetModel(DataRow r)
        {

            // Every column is read by name through the SqlHelper.GetString and GetInt helpers. If
            // a column is missing from the row, the DataRow indexer throws, so every procedure
            // feeding this method must return all twenty columns.
            Model.PAYTYPE  model = new Model.PAYTYPE ();

            model.PT_CODE=DBUtility.SqlHelper.GetString(r["PT_CODE"]);
            model.PT_NAME=DBUtility.SqlHelper.GetString(r["PT_NAME"]);
            model.PT_PROP=DBUtility.SqlHelper.GetString(r["PT_PROP"]);
            model.PT_CLEAR=DBUtility.SqlHelper.GetInt(r["PT_CLEAR"]);
            model.PT_ACCOUNTPAY=DBUtility.SqlHelper.GetInt(r["PT_ACCOUNTPAY"]);
            model.PT_NOT=DBUtility.SqlHelper.GetInt(r["PT_NOT"]);
            model.PT_ERPPT=DBUtility.SqlHelper.GetInt(r["PT_ERPPT"]);
            model.PT_ONLINE=DBUtility.SqlHelper.GetInt(r["PT_ONLINE"]);
            model.PT_BANK=DBUtility.SqlHelper.GetInt(r["PT_BANK"]);
            model.PA_LOGO=DBUtility.SqlHelper.GetString(r["PA_LOGO"]);
            model.PA_NOTE1=DBUtility.SqlHelper.GetString(r["PA_NOTE1"]);
            model.PA_NOTE2=DBUtility.SqlHelper.GetString(r["PA_NOTE2"]);
            model.PA_NOTE3=DBUtility.SqlHelper.GetString(r["PA_NOTE3"]);
            model.PA_ACCOUNT=DBUtility.SqlHelper.GetString(r["PA_ACCOUNT"]);
            model.PA_STOP=DBUtility.SqlHelper.GetInt(r["PA_STOP"]);
            model.PA_FIELD1=DBUtility.SqlHelper.GetString(r["PA_FIELD1"]);
            model.PA_FIELD2=DBUtility.SqlHelper.GetString(r["PA_FIELD2"]);
            model.PT_HAVEDEAL=DBUtility.SqlHelper.GetInt(r["PT_HAVEDEAL"]);
            model.PT_TEXT1=DBUtility.SqlHelper.GetString(r["PT_TEXT1"]);
            model.PT_TEXT2=DBUtility.SqlHelper.GetString(r["PT_TEXT2"]);

            return model;
        }

        /// <summary>
        /// 将DataSet实体化
        /// </summary>
        /// <param name="ds">DataSet</param>
        /// <returns>IList</returns>
        private IList<Model.PAYTYPE> GetList(DataSet ds)
        {
            // The list is created before the loop, so an empty first table gives an empty list,
            // never null.
            IList<Model.PAYTYPE> modelList = new List<Model.PAYTYPE>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                modelList.Add(GetModel(r));
            }
            return modelList;
        }

        #region 通过条件获取支付类型
        /// <summary>
        /// 通过条件获取字表值
        /// </summary>
        public DataSet GetPatTypeByWhere(string where)
        {
            // The condition text is sent as a single VarChar(200) parameter to
            // sp_PAYTYPE_GetListByWhere. The DataSet is returned as is, without mapping to models.
            SqlParameter[] parameters ={ 
                                      new SqlParameter("@where",SqlDbType.VarChar,200)    
                                     };
            parameters[0].Value = where;
            DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, 
                                                "sp_PAYTYPE_GetListByWhere",
                                                parameters,
                                                "ds");
            return ds;
        }
        #endregion
    }
}
