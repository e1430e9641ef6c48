/*
 * Maps links between a payment type code and a deal type code to and from stored procedures named
 * sp_PAYTYPE_DEALTYPE_* on DBUtility.SqlHelper.LocalSqlServer. It follows the same shape as the
 * PAYTYPE class with two columns, but implements no interface. Write methods report success from
 * the procedure's out row count. Reads turn the first table of the returned DataSet into
 * Model.PAYTYPE_DEALTYPE objects through the private GetModel(DataRow) and GetList(DataSet).
 * P_DealType_GetPayTypeByCode returns its DataSet unmapped.
 */
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using Model;

namespace SQLServerDAL
{
     public class PAYTYPE_DEALTYPE
     {
        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="model">需要增加的实体</param>
        /// <returns>成功时返回支付类型编码，否则返回null</returns>
        public string Add(Model.PAYTYPE_DEALTYPE  model)
        {
            int rows = 0;
            // Both codes are sent as VarChar(20) by array position, with no DBNull swap, so a null
            // code leaves that parameter unsupplied.
            SqlParameter[] parameters = 
            {
				new SqlParameter("@PD_PAYTYPECODE", SqlDbType.VarChar,20),
				new SqlParameter("@PD_DEALTYPECODE", SqlDbType.VarChar,20)};
            parameters[0].Value = model.PD_PAYTYPECODE;
            parameters[1].Value = model.PD_DEALTYPECODE;
            DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_PAYTYPE_DEALTYPE_ADD", parameters, out rows);
            // On success the caller gets back the pay type code it passed in; if the procedure
            // reports no rows, it gets null.
            if (rows > 0)
                return model.PD_PAYTYPECODE;
            else return null;
        }
        /// <summary>
        /// 修改一条记录
        /// </summary>
        /// <param name="model">需要修改的实体</param>
        /// <returns>是否修改成功</returns>
        public bool Update(Model.PAYTYPE_DEALTYPE  model)
        {
            int rows = 0;
            SqlParameter[] parameters = 
            {
				new SqlParameter("@PD_PAYTYPECODE", SqlDbType.VarChar,20),
				new SqlParameter("@PD_DEALTYPECODE", SqlDbType.VarChar,20)};
            // The same two values are sent as in Add. Which column sp_PAYTYPE_DEALTYPE_Update uses
            // to find the row is decided inside the procedure.
            parameters[0].Value = model.PD_PAYTYPECODE;
            parameters[1].Value = model.PD_DEALTYPECODE;
            DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_PAYTYPE_DEALTYPE_Update", parameters, out rows);
            return rows > 0;
        }

        /// <summary>
        /// 删除一条记录
        /// </summary>
        /// <param name="PD_PAYTYPECODE">需要删除记录的编号</param>
        /// <returns>是否删除成功</returns>
        public bool Delete(string PD_PAYTYPECODE)
        {
            int rows = 0;

            SqlParameter[] parameters = 
            {
				new SqlParameter("@PD_PAYTYPECODE", SqlDbType.VarChar,20)					};
            // Deletion passes only the pay type code, so the procedure sees no deal type code to
            // narrow it. The result is true when more than zero rows are reported.
            parameters[0].Value = PD_PAYTYPECODE;
            DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_PAYTYPE_DEALTYPE_Delete", parameters, out rows);
            return rows > 0;
        }
        /// <summary>
        /// 判断是否存在记录
        /// </summary>
        /// <param name="PD_PAYTYPECODE">记录的编号</param>
        /// <returns>是否存在记录</returns>
        public bool Exists(string PD_PAYTYPECODE)
        {
            int rows = 0;
            SqlParameter[] parameters = 
            {
				new SqlParameter("@PD_PAYTYPECODE", SqlDbType.VarChar,20)
            };
            parameters[0].Value = PD_PAYTYPECODE;
            // As in PAYTYPE.Exists, the answer is whether RunProcedure's return value equals 1;
            // the out row count is ignored.
            return DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_PAYTYPE_DEALTYPE_Exists", parameters, out rows) == 1;
        }
        /// <summary>
        /// 根据条件获取实体
        /// </summary>
        /// <param name="PD_PAYTYPECODE">编码</param>
        /// <returns>返回实体</returns>
        public Model.PAYTYPE_DEALTYPE GetModel(string PD_PAYTYPECODE)
        {
            SqlParameter[] parameters = 
            {
				new SqlParameter("@PD_PAYTYPECODE", SqlDbType.VarChar,20)
            };
            parameters[0].Value = PD_PAYTYPECODE;
            DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_PAYTYPE_DEALTYPE_GetModel", parameters, "ds");

            // A pay type code can match several rows, but only the first row of the first table is
            // mapped. No rows gives null.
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
        public IList<Model.PAYTYPE_DEALTYPE> GetList()
        {
            // sp_PAYTYPE_DEALTYPE_GetList takes no arguments, so an empty array is passed.
            SqlParameter[] parameters = { };

            DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer
                                                            , "sp_PAYTYPE_DEALTYPE_GetList"
                                                            , parameters
                                                            , "ds");
            return GetList(ds);
        }
        /// <summary>
        /// 获取分页数据
        /// </summary>
        public IList<Model.PAYTYPE_DEALTYPE> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            // PD_PAYTYPECODE is given to PageList as the key. The other arguments and the unused
            // strGetFields follow PAYTYPE's paged GetList.
            string tbName = "[PAYTYPE_DEALTYPE]";
            string fldName = null;
            string pkey = "PD_PAYTYPECODE";
            string strGetFields;
            DataSet ds = DBUtility.SqlHelper.PageList(DBUtility.SqlHelper.LocalSqlServer, tbName, fldName, pageSize, pageIndex, fldSort, sort, strCondition, pkey, false, out pageCount, out count, out strGetFields);
            return GetList(ds);
        }
        /// <summary>
        /// 将DataRow实体化
        /// </summary>
        /// <param name="r">DataRow</param>
        /// <returns>实体类</returns>
        private Model.PAYTYPE_DEALTYPE GetModel(DataRow r)
        {

            // Both columns are read by name; a row lacking either one makes the DataRow indexer
            // throw.
            Model.PAYTYPE_DEALTYPE  model = new Model.PAYTYPE_DEALTYPE ();

            model.PD_PAYTYPECODE = DBUtility.SqlHelper.GetString(r["PD_PAYTYPECODE"]);
            model.PD_DEALTYPECODE = DBUtility.SqlHelper.GetString(r["PD_DEALTYPECODE"]);

            return model;
        }

        /// <summary>
        /// 将DataSet实体化
        /// </summary>
        /// <param name="ds">DataSet</param>
        /// <returns>IList</returns>
        private IList<Model.PAYTYPE_DEALTYPE> GetList(DataSet ds)
        {
            // An empty first table yields an empty list, not null.
            IList<Model.PAYTYPE_DEALTYPE> modelList = new List<Model.PAYTYPE_DEALTYPE>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                modelList.Add(GetModel(r));
            }
            return modelList;
        }
        /// <summary>
        /// 根据商户组号获取对应的业务类型信息
        /// </summary>
        /// <param name="ugcode">商户组标识</param>
        public DataSet P_DealType_GetPayTypeByCode(string ugcode)
        {            
            // The argument is passed under the procedure parameter name @GroupCode, and the raw
            // DataSet is returned without mapping.
            SqlParameter[] parameters = { new SqlParameter("@GroupCode",SqlDbType.VarChar,20) };
            parameters[0].Value = ugcode;
            DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer
                            , "P_DealType_GetPayTypeByCode"
                            , parameters
                            , "ds");
            return  ds;

        }
     }
}
