/*
 * Maps customer address rows between Model.V_CUSTOMER_ADDRESS objects and SQL Server. It does this
 * through stored procedures and a paging helper, all run on SqlHelper.LocalSqlServer. Writes build
 * a fixed parameter array whose positions must match the assignments that follow, and they read
 * success from RunProcedure's out value. Reads return DataSets whose first table is turned into
 * models by the private GetModel(DataRow) and GetList(DataSet) helpers, so every column those
 * helpers name must appear in each procedure's result. The methods after the helpers region return
 * DataSets, a reader or a flag directly instead of models, and no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using DBUtility;//Please add references
using System.Collections;
namespace SQLServerDAL
{

    /// <summary>
    /// 数据访问类:V_CUSTOMER_ADDRESS
    /// </summary>
    public class V_CUSTOMER_ADDRESS : IDAL.IV_CUSTOMER_ADDRESS
    {
        public V_CUSTOMER_ADDRESS()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.V_CUSTOMER_ADDRESS model)
        {

            // The assignments below address parameters by index, so the order of this array
            // matters: inserting a parameter shifts every later index (for example @Tel is index
            // 8).
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int),
					new SqlParameter("@UserId", SqlDbType.VarChar,20),
					new SqlParameter("@Receiver", SqlDbType.VarChar,50),
					new SqlParameter("@Provice", SqlDbType.Char,6),
					new SqlParameter("@City", SqlDbType.Char,6),
					new SqlParameter("@Area", SqlDbType.Char,6),
					new SqlParameter("@Address", SqlDbType.VarChar,300),
					new SqlParameter("@PostDM", SqlDbType.VarChar,10),
					new SqlParameter("@Tel", SqlDbType.VarChar,50),
					new SqlParameter("@Mobile", SqlDbType.VarChar,15),
					new SqlParameter("@IsDel", SqlDbType.Char,1),
					new SqlParameter("@AddTime", SqlDbType.DateTime)};
            // @id is output only, so any id already on the model is ignored here. The procedure is
            // expected to fill @id, and it is read back after the call.
            parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Value = model.UserId;
            parameters[2].Value = model.Receiver;
            parameters[3].Value = model.Provice;
            parameters[4].Value = model.City;
            parameters[5].Value = model.Area;
            parameters[6].Value = model.Address;
            parameters[7].Value = model.PostDM;
            parameters[8].Value = model.Tel;
            parameters[9].Value = model.Mobile;
            parameters[10].Value = model.IsDel;
            parameters[11].Value = model.AddTime;

            int result;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_CUSTOMER_ADDRESS_ADD", parameters, out result);
            // A new id is returned only when the out value is positive; otherwise the result is 0,
            // which callers can treat as failure. For example, a result of 1 returns whatever the
            // procedure wrote into @id.
            if (result > 0)
                return (int)parameters[0].Value;
            else
                return 0;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.V_CUSTOMER_ADDRESS model)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int),
					new SqlParameter("@UserId", SqlDbType.VarChar,20),
					new SqlParameter("@Receiver", SqlDbType.VarChar,50),
					new SqlParameter("@Provice", SqlDbType.Char,6),
					new SqlParameter("@City", SqlDbType.Char,6),
					new SqlParameter("@Area", SqlDbType.Char,6),
					new SqlParameter("@Address", SqlDbType.VarChar,300),
					new SqlParameter("@PostDM", SqlDbType.VarChar,10),
					new SqlParameter("@Tel", SqlDbType.VarChar,50),
					new SqlParameter("@Mobile", SqlDbType.VarChar,15),
					new SqlParameter("@IsDel", SqlDbType.Char,1),
					new SqlParameter("@AddTime", SqlDbType.DateTime)};
            // Unlike in Add, @id is an ordinary input here and selects the row to update, so
            // model.id must hold an existing key.
            parameters[0].Value = model.id;
            parameters[1].Value = model.UserId;
            parameters[2].Value = model.Receiver;
            parameters[3].Value = model.Provice;
            parameters[4].Value = model.City;
            parameters[5].Value = model.Area;
            parameters[6].Value = model.Address;
            parameters[7].Value = model.PostDM;
            parameters[8].Value = model.Tel;
            parameters[9].Value = model.Mobile;
            parameters[10].Value = model.IsDel;
            parameters[11].Value = model.AddTime;

            int result;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_CUSTOMER_ADDRESS_Update", parameters, out result);
            // True only when the out value is above 0; a zero result, such as when no row matches,
            // gives false.
            return result > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int id)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int)			};
            parameters[0].Value = id;
            int result;
            // Success follows the same rule as Update: any positive out value counts.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_CUSTOMER_ADDRESS_Delete", parameters, out result);
            return result > 0;
        }

        public int GetMaxId()
        {
            SqlParameter[] parameters = {
			};
            // The procedure takes no parameters; the method returns RunProcedure's own return
            // value and discards the out value.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_CUSTOMER_ADDRESS_GetMaxId", parameters, out int result);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int id)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int)			};
            parameters[0].Value = id;
            // Only a return value of exactly 1 counts as present, so 0 and also 2 both give false.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_CUSTOMER_ADDRESS_Exists", parameters, out int result) == 1;
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.V_CUSTOMER_ADDRESS GetModel(int id)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int)			};
            parameters[0].Value = id;
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_CUSTOMER_ADDRESS_GetModel", parameters, "ds");

            // An id with no matching row gives null rather than an exception; if several rows come
            // back, only the first is mapped.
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
        /// 根据省市区代码取得地址名称
        /// </summary>
        public SqlDataReader GetModel(Model.V_CUSTOMER_ADDRESS model)
        {
            // These three codes are typed VarChar(6) here, whereas Add and Update send the same
            // fields as Char(6).
            SqlParameter[] parameters = {
					new SqlParameter("@Provice", SqlDbType.VarChar,6),
        		    new SqlParameter ("@City",SqlDbType.VarChar,6),
            	    new SqlParameter ("@Area",SqlDbType.VarChar,6)
        			};

            parameters[0].Value = model.Provice;
            parameters[1].Value = model.City;
            parameters[2].Value = model.Area;

            // The reader is handed to the caller unread and nothing here closes it, so the caller
            // must dispose of it after reading the names.
            SqlDataReader dr = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_CUSTOMER_ADDRESS_GetAddressNameByCode", parameters);
            return dr;
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.V_CUSTOMER_ADDRESS> GetList()
        {

            SqlParameter[] parameters = {
			};
            // No filter is passed, so every row the procedure returns is mapped into the list.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_CUSTOMER_ADDRESS_GetList", parameters, "ds");

            return GetList(ds);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IList<Model.V_CUSTOMER_ADDRESS> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string strRealSQL;

            // Paging runs against [V_CUSTOMER_ADDRESS] with id as the key column. pageCount and
            // count come straight from PageList, and the generated SQL text in strRealSQL is
            // dropped.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[V_CUSTOMER_ADDRESS]", null, pageSize, pageIndex,
                                            fldSort, sort, strCondition, "id", false,
                                            out pageCount, out count, out strRealSQL);

            return GetList(ds);
        }

        #endregion  BasicMethod

        #region << 辅助方法 >>

        /// <summary>
        /// Builds one model from a row by column name using SqlHelper's converters. A column
        /// missing from the result set makes the DataRow indexer throw, so every procedure feeding
        /// this must return all twelve columns.
        /// </summary>
        private Model.V_CUSTOMER_ADDRESS GetModel(DataRow r)
        {
            Model.V_CUSTOMER_ADDRESS m = new Model.V_CUSTOMER_ADDRESS();
            m.id = SqlHelper.GetInt(r["id"]);
            m.UserId = SqlHelper.GetString(r["UserId"]);
            m.Receiver = SqlHelper.GetString(r["Receiver"]);
            m.Provice = SqlHelper.GetString(r["Provice"]);
            m.City = SqlHelper.GetString(r["City"]);
            m.Area = SqlHelper.GetString(r["Area"]);
            m.Address = SqlHelper.GetString(r["Address"]);
            m.PostDM = SqlHelper.GetString(r["PostDM"]);
            m.Tel = SqlHelper.GetString(r["Tel"]);
            m.Mobile = SqlHelper.GetString(r["Mobile"]);
            m.IsDel = SqlHelper.GetString(r["IsDel"]);
            m.AddTime = SqlHelper.GetDateTime(r["AddTime"]);
            return m;
        }

        /// <summary>
        /// Reads only the first table; an empty table gives an empty list, never null.
        /// </summary>
        private IList<Model.V_CUSTOMER_ADDRESS> GetList(DataSet ds)
        {
            List<Model.V_CUSTOMER_ADDRESS> list = new List<Model.V_CUSTOMER_ADDRESS>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                list.Add(GetModel(r));
            }
            return list;
        }

        #endregion << 辅助方法 >>

        /// <summary>
        /// 收货地址管理--初始化收货地址列表
        /// </summary>
        /// <param name="UserCode">用户ID</param>
        /// <returns>返回用户收货地址数据集</returns>
        public DataSet Address_Init(string UserCode)
        {
            SqlParameter[] parameters = {
				 new SqlParameter("@UserId", SqlDbType.VarChar,20)
			 };
            parameters[0].Value = UserCode;
            // Uses the same procedure as GetList() but passes @UserId, and returns the raw DataSet
            // instead of models.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_CUSTOMER_ADDRESS_GetList", parameters, "ds");
            return ds;
        }

        /// <summary>
        /// 个人中心-收货地址管理  动态SQL查询
        /// </summary>
        /// <param name="tablename">表名</param>
        /// <param name="fieldName">要显示的字段名</param>
        /// <param name="pageSize">每页显示的数量</param>
        /// <param name="pageIndex">每页索引</param>
        /// <param name="fldSort">排序字段</param>
        /// <param name="sort">排序字段</param>
        /// <param name="strCondition">查询条件</param>
        /// <param name="pageCount">总页数</param>
        /// <param name="count">总数</param>
        /// <returns></returns>
        public DataSet UserManage_address(string tablename, string fieldName, int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string strRealSQL;

            // The table name, field list and condition are passed to ProductList as given, with id
            // as the key column; the generated SQL in strRealSQL is discarded.
            DataSet ds = SqlHelper.ProductList(SqlHelper.LocalSqlServer, tablename, fieldName, pageSize, pageIndex,
                                            fldSort, sort, strCondition, "id", false,
                                            out pageCount, out count, out strRealSQL);
            return ds;
        }
        /// <summary>
        /// 根据用户id取得收货地址信息集
        /// </summary>
        /// <param name="customerId">用户id</param>
        /// <returns></returns>
        public DataSet GetCustomerReceiveAddressByCustomerId(string customerId)
        {
            SqlParameter[] parameters = {
					SqlHelper.MakeInParam("@userId", SqlDbType.VarChar, 20,customerId)
			};
            // The result table is named tblReceiveAddress, so callers must read it under that
            // name.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_CUSTOMERADDRESS_GetCustomerReceiveAddressByCustomerId", parameters, "tblReceiveAddress");
        }

        /// <summary>
        /// 删除当前收货地址
        /// </summary>
        /// <param name="id">收货地址ID</param>
        /// <returns>是否删除成功</returns>
        public bool Address_Del(int id)
        {
            SqlParameter[] parameters = {
				 SqlHelper.MakeInParam("@ID", SqlDbType.Int,4,id)
			 };
            int result;
            // Uses a different procedure from Delete, sp_CustomerAddressDel with @ID. Success
            // again means a positive out value.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerAddressDel", parameters, out result);
            return result > 0;
        }

    }
}
