/*
 * Reads and writes LEVELCHANGECOND records through stored procedures that DBUtility.SqlHelper runs
 * on the LocalSqlServer connection, and answers two ad-hoc queries as raw DataSets. The write and
 * lookup methods each build a SqlParameter array whose names and order must match the procedure's
 * parameters, run the procedure, and judge success from the count RunProcedure reports through its
 * out argument. Every read that yields model rows goes through the private GetList(DataSet), which
 * maps each row of the first table with the private GetModel(DataRow). The class keeps no state,
 * so its methods can be called in any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
namespace SQLServerDAL
{
    /// <summary>
    /// 数据访问类:LEVELCHANGECOND
    /// </summary>
    public class LEVELCHANGECOND : IDAL.ILEVELCHANGECOND
    {
        public LEVELCHANGECOND()
        {; }
        #region BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.LEVELCHANGECOND model)
        {
            int result;
            // Position matters: the lines below fill these parameters by index, so adding or
            // reordering an entry shifts every assignment that follows.
            SqlParameter[] parameters = {
					new SqlParameter("@LCC_ID", SqlDbType.Int),
					new SqlParameter("@LCC_TYPE", SqlDbType.VarChar,20),
					new SqlParameter("@LCC_LEVEL", SqlDbType.VarChar,6),
					new SqlParameter("@LCC_BEGIN", SqlDbType.Decimal),
					new SqlParameter("@LCC_END", SqlDbType.Decimal),
					new SqlParameter("@LCC_ADDTIME", SqlDbType.VarChar,20),
					new SqlParameter("@LCC_GEGINADD", SqlDbType.Decimal),
					new SqlParameter("@LCC_ENDADD", SqlDbType.Decimal),
					new SqlParameter("@LCC_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@LCC_FIELD2", SqlDbType.VarChar,20)
					};
            // @LCC_ID is an output parameter, so the model's LCC_ID is ignored on insert and the
            // new key is read back from this parameter after the call.
            parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Value = model.LCC_TYPE;
            parameters[2].Value = model.LCC_LEVEL;
            parameters[3].Value = model.LCC_BEGIN;
            parameters[4].Value = model.LCC_END;
            parameters[5].Value = model.LCC_ADDTIME;
            parameters[6].Value = model.LCC_GEGINADD;
            parameters[7].Value = model.LCC_ENDADD;
            if (model.LCC_FIELD1 != null)
                parameters[8].Value = model.LCC_FIELD1;
            else
                parameters[8].Value = 0;
            if (model.LCC_FIELD2 != null)
                parameters[9].Value = model.LCC_FIELD2;
            else
                parameters[9].Value = 0;
            DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_LEVELCHANGECOND_ADD", parameters, out result);
            // The key is cast from the output parameter only when result is positive; otherwise 0
            // is returned, so callers must treat 0 as a failed insert and not as an id.
            if (result > 0)
                return (int)parameters[0].Value;
            else
                return 0;

        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.LEVELCHANGECOND model)
        {
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@LCC_ID", SqlDbType.Int),
					new SqlParameter("@LCC_TYPE", SqlDbType.VarChar,20),
					new SqlParameter("@LCC_LEVEL", SqlDbType.VarChar,6),
					new SqlParameter("@LCC_BEGIN", SqlDbType.Decimal),
					new SqlParameter("@LCC_END", SqlDbType.Decimal),
					new SqlParameter("@LCC_ADDTIME", SqlDbType.VarChar,20),
					new SqlParameter("@LCC_GEGINADD", SqlDbType.Decimal),
					new SqlParameter("@LCC_ENDADD", SqlDbType.Decimal),
					new SqlParameter("@LCC_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@LCC_FIELD2", SqlDbType.VarChar,20)};
            // Unlike Add, @LCC_ID is an input here and picks the row to change, while null FIELD1
            // or FIELD2 values are sent as DBNull so the columns receive SQL NULL.
            parameters[0].Value = model.LCC_ID;
            parameters[1].Value = model.LCC_TYPE;
            parameters[2].Value = model.LCC_LEVEL;
            parameters[3].Value = model.LCC_BEGIN;
            parameters[4].Value = model.LCC_END;
            parameters[5].Value = model.LCC_ADDTIME;
            parameters[6].Value = model.LCC_GEGINADD;
            parameters[7].Value = model.LCC_ENDADD;
            if (model.LCC_FIELD1 != null)
                parameters[8].Value = model.LCC_FIELD1;
            else
                parameters[8].Value = DBNull.Value;
            if (model.LCC_FIELD2 != null)
                parameters[9].Value = model.LCC_FIELD2;
            else
                parameters[9].Value = DBNull.Value;
            DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_LEVELCHANGECOND_Update", parameters, out result);
            // Gives false instead of throwing when the procedure reports a count of zero or less.
            return (result > 0);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int LCC_ID)
        {
            int result;
            SqlParameter[] parameters = { new SqlParameter("@LCC_ID", SqlDbType.Int) };
            parameters[0].Value = LCC_ID;
            DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_LEVELCHANGECOND_Delete", parameters, out result);
            // Returns true only when the reported count is positive.
            return (result > 0);
        }
        public int GetMaxId()
        {
            int result;
            SqlParameter[] parameters = new SqlParameter[] { };
            // The method returns RunProcedure's own return value; the out count in result is
            // discarded.
            return DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_LEVELCHANGECOND_GetMaxId", parameters, out result);
        }
        /// <summary>
        /// 得到是否存在
        /// </summary>
        public Boolean Exists(int LCC_ID)
        {
            int result;
            SqlParameter[] parameters = { new SqlParameter("@LCC_ID", SqlDbType.Int) };
            parameters[0].Value = LCC_ID;
            // Here RunProcedure's return value decides, not result: exactly 1 means present, so 0
            // or any other number, 2 included, gives false.
            return (DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_LEVELCHANGECOND_Exists", parameters, out result) == 1);

        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.LEVELCHANGECOND GetModel(int LCC_ID)
        {
            SqlParameter[] parameters = { new SqlParameter("@LCC_ID", SqlDbType.Int) };
            parameters[0].Value = LCC_ID;
            DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_LEVELCHANGECOND_GetModel", parameters, "ds");
            // Only the first row of the first table is mapped; with no rows the method returns
            // null instead of an empty model.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                return GetModel(dr);
            }
            else
                return null;
        }
        #endregion

        #region ExtensionMethod
        /// <summary>
        /// 查询所有用户的信息，除去那些不更新级别的人。
        /// </summary>
        public DataSet GetAllUser()
        {
            // Left joins keep every customer even when no VIP set, account or card type matches,
            // leaving NULLs in those columns; isnull turns the listed numeric columns into 0 for
            // such rows. A customer with several matching VIP set rows appears once per match.
            string sql = @"select V_Customer.DM as GKDM,GKMC,SEX,AGE,V_VIPSET.XFJE,V_VIPSET.XFSL,V_VIPSET.DQJF,V_CARSET.mc as CardType,V_CARSET.DM as CardDM 
                          , DZ,YB,SJ,DH,CZ,EMAIL,V_Customer.BZ,COUNTRY,DISTRICT,CITY,V_Customer.BYZD3,V_Customer.VERSION, 
                          V_VIPSET.DM as CKM,V_VIPSET.MC,isnull(V_VIPSET.BYZD12,0) as BYZD12,isnull(V_VIPSET.BYZD13,0) as BYZD13,isnull(V_VIPSET.JFJE,0) as JFJE,isnull(DQJE_1,0) as DQJE_1,V_VIPSET.ZK 
                    from V_Customer left join V_VIPSET  
                      on V_Customer.DM = V_VIPSET.GKDM left join V_VIP_ACCOUNT 
                    on V_VIPSET.DM = V_VIP_ACCOUNT.DM  left join V_CARSET 
                    on V_VIPSET.KLDM = V_CARSET.dm ";
            // A row passes when V_CUSTOMER_AUTO.BYZD9 is NULL, which also covers customers with no
            // V_CUSTOMER_AUTO row at all, or when it is not '003', '004' or '005'. The IS NULL
            // branch is needed because NOT IN against a NULL is unknown in SQL and would drop
            // those customers.
            sql += "  LEFT JOIN [V_CUSTOMER_AUTO] ON [V_CUSTOMER].[DM]=[V_CUSTOMER_AUTO].[VC_CODE]  WHERE ([V_CUSTOMER_AUTO].[BYZD9] IS NULL OR [V_CUSTOMER_AUTO].[BYZD9] NOT IN ('003','004','005'))";
            return DBUtility.SqlHelper.Query(DBUtility.SqlHelper.LocalSqlServer, sql);

        }

        /// <summary>
        /// 根据传入的SQL语句查询结果
        /// </summary>
        public DataSet GetJFByType(string _sql)
        {
            // The caller's text is sent unchanged as the whole statement, with no parameters, so
            // the caller builds the complete query.
            return DBUtility.SqlHelper.Query(DBUtility.SqlHelper.LocalSqlServer, _sql);
        }
        #endregion



        /// <summary>
        /// 获得数据列表
        /// </summary>
        public System.Collections.Generic.IList<Model.LEVELCHANGECOND> GetList()
        {
            SqlParameter[] parameters = new SqlParameter[] { };
            // No parameters are sent; the rows come back in a table named "ds" and are mapped by
            // GetList(DataSet).
            DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_LEVELCHANGECOND_GetList", parameters, "ds");
            return GetList(ds);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public System.Collections.Generic.IList<Model.LEVELCHANGECOND> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string cmdText;
            // PageList runs against [LEVELCHANGECOND] with LCC_ID passed as the key column and
            // fills pageCount and count for the caller; the generated command text in cmdText is
            // discarded.
            DataSet ds = DBUtility.SqlHelper.PageList(DBUtility.SqlHelper.LocalSqlServer, "[LEVELCHANGECOND]", null, pageSize, pageIndex, fldSort, sort, strCondition, "LCC_ID", false, out pageCount, out count, out cmdText);

            return GetList(ds);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        private Model.LEVELCHANGECOND GetModel(DataRow r)
        {
            // Columns are read by name, so every result set passed here must contain all ten LCC_
            // columns or the DataRow indexer throws; the SqlHelper Get helpers convert each value
            // to the model's type.
            Model.LEVELCHANGECOND model = new Model.LEVELCHANGECOND();
            model.LCC_ID = DBUtility.SqlHelper.GetInt(r["LCC_ID"]);
            model.LCC_TYPE = DBUtility.SqlHelper.GetString(r["LCC_TYPE"]);
            model.LCC_LEVEL = DBUtility.SqlHelper.GetString(r["LCC_LEVEL"]);
            model.LCC_BEGIN = DBUtility.SqlHelper.GetDecimal(r["LCC_BEGIN"]);
            model.LCC_END = DBUtility.SqlHelper.GetDecimal(r["LCC_END"]);
            model.LCC_ADDTIME = DBUtility.SqlHelper.GetString(r["LCC_ADDTIME"]);
            model.LCC_GEGINADD = DBUtility.SqlHelper.GetDecimal(r["LCC_GEGINADD"]);
            model.LCC_ENDADD = DBUtility.SqlHelper.GetDecimal(r["LCC_ENDADD"]);
            model.LCC_FIELD1 = DBUtility.SqlHelper.GetString(r["LCC_FIELD1"]);
            model.LCC_FIELD2 = DBUtility.SqlHelper.GetString(r["LCC_FIELD2"]);
            return model;
        }

        #region private method,common method
        /// <summary>
        /// 取得List
        /// </summary>
        private System.Collections.Generic.IList<Model.LEVELCHANGECOND> GetList(DataSet ds)
        {

            // Only ds.Tables[0] is read; with no rows the result is an empty list, never null.
            System.Collections.Generic.List<Model.LEVELCHANGECOND> list = new System.Collections.Generic.List<Model.LEVELCHANGECOND>();
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                list.Add(GetModel(row));
            }
            return list;
        }
        #endregion
    }
}
