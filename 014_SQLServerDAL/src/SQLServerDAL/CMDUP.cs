/*
 * Reads and writes rows of the CMDUP table through stored procedures run by SqlHelper on its
 * LocalSqlServer connection, mapping each row to and from Model.CMDUP. Writes copy model
 * properties into SqlParameter arrays addressed by position. They send DBNull for null optional
 * strings and for a DateTime.MinValue check date, and judge success by the affected-row count the
 * helper returns. Reads fill a DataSet and turn its first table into models through private row
 * mappers. The paged list joins UPTYPE and uses a second mapper that puts UT_NAME into CU_FIELD1.
 * The save, audit and statistics methods pass their arguments to procedures and return the scalar
 * result or the DataSet.
 */
using System.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using DBUtility;
using IDAL;

namespace SQLServerDAL
{
    /// <summary>
    /// 数据访问类CMDUP。
    /// </summary>
    public class CMDUP
    {
        public CMDUP()
        { }
        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.CMDUP model)
        {
            // Filled by RunProcedure; a count above zero is taken to mean the insert took effect.
            int affectNum;
            // Each assignment below picks its parameter by index, so adding or moving a parameter
            // means renumbering them all. No @CU_CHECK is sent on insert, unlike Update.
            SqlParameter[] parameters = {
					new SqlParameter("@CU_ID", SqlDbType.VarChar,20),
					new SqlParameter("@CU_UPTYPE", SqlDbType.VarChar,20),
					new SqlParameter("@CU_UPER", SqlDbType.VarChar,20),
					new SqlParameter("@CU_UPDATE", SqlDbType.DateTime),
					new SqlParameter("@CU_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@CU_CHECKER", SqlDbType.VarChar,20),
					new SqlParameter("@CU_CHECKDATE", SqlDbType.DateTime),
					new SqlParameter("@CU_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@CU_FIELD2", SqlDbType.VarChar,20)};
            // These four values are copied without a null check; only the optional columns below
            // are replaced with DBNull.
            parameters[0].Value = model.CU_ID;
            parameters[1].Value = model.CU_UPTYPE;
            parameters[2].Value = model.CU_UPER;
            parameters[3].Value = model.CU_UPDATE;
            if (model.CU_NOTE != null)
                parameters[4].Value = model.CU_NOTE;
            else
                parameters[4].Value = DBNull.Value;
            if (model.CU_CHECKER != null)
                parameters[5].Value = model.CU_CHECKER;
            else
                parameters[5].Value = DBNull.Value;
            // DateTime.MinValue is treated as "no check date". For example, a new record that has
            // not been audited sends DBNull for @CU_CHECKDATE instead of year 0001, which lies
            // outside the range of SQL Server's datetime type.
            if (model.CU_CHECKDATE != DateTime.MinValue)
                parameters[6].Value = model.CU_CHECKDATE;
            else
                parameters[6].Value = DBNull.Value;
            if (model.CU_FIELD1 != null)
                parameters[7].Value = model.CU_FIELD1;
            else
                parameters[7].Value = DBNull.Value;
            if (model.CU_FIELD2 != null)
                parameters[8].Value = model.CU_FIELD2;
            else
                parameters[8].Value = DBNull.Value;

            // The value RunProcedure returns is ignored here; only affectNum decides the result.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDUP_ADD", parameters, out affectNum);
            // Returns the key the caller put in the model, not one produced by the database, so
            // CU_ID must be set before calling.
            if (affectNum > 0)
                return model.CU_ID;
            else
                return null;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.CMDUP model)
        {
            int affectNum;
            // Same layout as Add, plus @CU_CHECK at index 5. This shifts every later index up by
            // one compared with Add.
            SqlParameter[] parameters = {
					new SqlParameter("@CU_ID", SqlDbType.VarChar,20),
					new SqlParameter("@CU_UPTYPE", SqlDbType.VarChar,20),
					new SqlParameter("@CU_UPER", SqlDbType.VarChar,20),
					new SqlParameter("@CU_UPDATE", SqlDbType.DateTime),
					new SqlParameter("@CU_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@CU_CHECK", SqlDbType.SmallInt),
					new SqlParameter("@CU_CHECKER", SqlDbType.VarChar,20),
					new SqlParameter("@CU_CHECKDATE", SqlDbType.DateTime),
					new SqlParameter("@CU_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@CU_FIELD2", SqlDbType.VarChar,20)};
            parameters[0].Value = model.CU_ID;
            parameters[1].Value = model.CU_UPTYPE;
            parameters[2].Value = model.CU_UPER;
            parameters[3].Value = model.CU_UPDATE;
            if (model.CU_NOTE != null)
                parameters[4].Value = model.CU_NOTE;
            else
                parameters[4].Value = DBNull.Value;
            // CU_CHECK is sent as it stands, with no DBNull case.
            parameters[5].Value = model.CU_CHECK;
            if (model.CU_CHECKER != null)
                parameters[6].Value = model.CU_CHECKER;
            else
                parameters[6].Value = DBNull.Value;
            if (model.CU_CHECKDATE != DateTime.MinValue)
                parameters[7].Value = model.CU_CHECKDATE;
            else
                parameters[7].Value = DBNull.Value;
            if (model.CU_FIELD1 != null)
                parameters[8].Value = model.CU_FIELD1;
            else
                parameters[8].Value = DBNull.Value;
            if (model.CU_FIELD2 != null)
                parameters[9].Value = model.CU_FIELD2;
            else
                parameters[9].Value = DBNull.Value;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDUP_Update", parameters, out affectNum);
            // False when the procedure reports no affected rows, for example when no record has
            // this CU_ID.
            return affectNum > 0;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string CU_ID)
        {
            int affectNum;
            SqlParameter[] parameters = {
					new SqlParameter("@CU_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = CU_ID;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDUP_Delete", parameters, out affectNum);
            // False when nothing was removed, for example for an unknown CU_ID.
            return affectNum > 0;
        }


        /// <summary>
        /// 是否存在记录
        /// </summary>
        public bool Exists(string CU_ID)
        {
            int affectNum;
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@CU_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = CU_ID;

            // Unlike the write methods, the answer comes from RunProcedure's return value and not
            // from affectNum. Only a result of exactly 1 counts as existing.
            result = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDUP_Exists", parameters, out affectNum);
            return result == 1;
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.CMDUP GetModel(string CU_ID)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@CU_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = CU_ID;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDUP_GetModel", parameters, "ds");
            // Null when the key matches no row; if several rows come back, only the first is
            // mapped.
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
        public IList<Model.CMDUP> GetList()
        {
            // The procedure takes no parameters, but RunProcedure is still given an empty array.
            SqlParameter[] parameters = { };

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDUP_GetList", parameters, "ds");
            return GetList(ds);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IList<Model.CMDUP> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string strExcept;
            // Pages over CMDUP left-joined to UPTYPE on the type code, keyed on CU_ID. pageCount
            // and count are filled by PageList, and strExcept is discarded. Because the joined
            // rows carry UT_NAME, they are mapped with GetList2 rather than GetList.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[CMDUP] LEFT JOIN UPTYPE ON CU_UPTYPE=UT_CODE", null, pageSize, pageIndex, fldSort, sort, strCondition, "CU_ID", false, out pageCount, out count, out strExcept);
            return GetList2(ds);
        }
        /// <summary>
        /// 获取所有的上架操作员
        /// </summary>
        public DataSet GetAllProductUpOperator(string tableName)
        {
            // The argument is handed to RunProcedure unchanged, and the DataSet is returned
            // without mapping.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDUP_GetAllUper", tableName);
        }

        /// <summary>
        /// 获取所有的审核人
        /// </summary>
        public DataSet GetAllAuditor(string tableName)
        {
            // Same pattern as GetAllProductUpOperator, with a different procedure.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDUP_GetAllAuditor", tableName);
        }

        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        private Model.CMDUP GetModel(DataRow r)
        {
            // Column names must match what the procedures return. A missing column makes the
            // DataRow indexer throw instead of leaving the property empty.
            Model.CMDUP model = new Model.CMDUP();
            model.CU_ID = SqlHelper.GetString(r["CU_ID"]);
            model.CU_UPTYPE = SqlHelper.GetString(r["CU_UPTYPE"]);
            model.CU_UPER = SqlHelper.GetString(r["CU_UPER"]);
            model.CU_UPDATE = SqlHelper.GetDateTime(r["CU_UPDATE"]);
            model.CU_NOTE = SqlHelper.GetString(r["CU_NOTE"]);
            model.CU_CHECK = SqlHelper.GetInt(r["CU_CHECK"]);
            model.CU_CHECKER = SqlHelper.GetString(r["CU_CHECKER"]);
            model.CU_CHECKDATE = SqlHelper.GetDateTime(r["CU_CHECKDATE"]);
            model.CU_FIELD1 = SqlHelper.GetString(r["CU_FIELD1"]);
            model.CU_FIELD2 = SqlHelper.GetString(r["CU_FIELD2"]);
            return model;
        }

        /// <summary>
        /// Same mapping as GetModel, except that CU_FIELD1 receives the joined UT_NAME column.
        /// Models from the paged list therefore carry the type name there instead of the stored
        /// CU_FIELD1. Only rows that contain UT_NAME can be mapped.
        /// </summary>
        private Model.CMDUP GetModel2(DataRow r)
        {
            Model.CMDUP model = new Model.CMDUP();
            model.CU_ID = SqlHelper.GetString(r["CU_ID"]);
            model.CU_UPTYPE = SqlHelper.GetString(r["CU_UPTYPE"]);
            model.CU_UPER = SqlHelper.GetString(r["CU_UPER"]);
            model.CU_UPDATE = SqlHelper.GetDateTime(r["CU_UPDATE"]);
            model.CU_NOTE = SqlHelper.GetString(r["CU_NOTE"]);
            model.CU_CHECK = SqlHelper.GetInt(r["CU_CHECK"]);
            model.CU_CHECKER = SqlHelper.GetString(r["CU_CHECKER"]);
            model.CU_CHECKDATE = SqlHelper.GetDateTime(r["CU_CHECKDATE"]);
            model.CU_FIELD1 = SqlHelper.GetString(r["UT_NAME"]);
            model.CU_FIELD2 = SqlHelper.GetString(r["CU_FIELD2"]);
            return model;
        }
        /// <summary>
        /// 由DataSet得到对象实体
        /// </summary>
        private IList<Model.CMDUP> GetList(DataSet ds)
        {
            // An empty table yields an empty list, never null.
            var list = new System.Collections.Generic.List<Model.CMDUP>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                list.Add(GetModel(r));
            }
            return list;
        }

        private IList<Model.CMDUP> GetList2(DataSet ds)
        {
            // Used only for the joined paged query, because GetModel2 needs the UT_NAME column.
            var list = new System.Collections.Generic.List<Model.CMDUP>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                list.Add(GetModel2(r));
            }
            return list;
        }

        #endregion

        #region 单据维护
        /// <summary>
        /// 新增商品上架
        /// </summary>
        /// <param name="tmp">0增加1编辑</param>
        /// <param name="cuid">上架单ID</param>
        /// <param name="CU_UPTYPE">上架类型</param>
        /// <param name="CU_UPER">上架员</param>
        /// <param name="CU_UPDATE">上架日期</param>
        /// <param name="CU_NOTE">备注</param>
        /// <param name="CU_CHECKER">审核员</param>
        /// <param name="CU_CHECKDATE">审核日期</param>
        /// <param name="shangpinstr">商品信息</param>
        public int P_CMDUP_Save(int tmp, string cuid, string CU_UPTYPE, string CU_UPER, DateTime CU_UPDATE,
            string CU_NOTE, string CU_CHECKER, DateTime CU_CHECKDATE, string shangpinstr)
        {
            // Unlike Add, CU_NOTE, CU_CHECKER and CU_CHECKDATE are passed as they are, so a
            // DateTime.MinValue check date is not turned into DBNull here. shangpinstr carries the
            // product lines as one string of up to 5000 characters.
            SqlParameter[] para ={
                                  DBUtility.SqlHelper.MakeInParam("@tmp",SqlDbType.Int,4,tmp),
                                  DBUtility.SqlHelper.MakeInParam("@CU_ID",SqlDbType.VarChar,20,cuid),
                                  DBUtility.SqlHelper.MakeInParam("@CU_UPTYPE",SqlDbType.VarChar,20,CU_UPTYPE),
                                  DBUtility.SqlHelper.MakeInParam("@CU_UPER",SqlDbType.VarChar,20,CU_UPER),
                                  DBUtility.SqlHelper.MakeInParam("@CU_UPDATE",SqlDbType.DateTime,20,CU_UPDATE),
                                  DBUtility.SqlHelper.MakeInParam("@CU_NOTE",SqlDbType.VarChar,200,CU_NOTE),
                                  DBUtility.SqlHelper.MakeInParam("@CU_CHECKER",SqlDbType.VarChar,20,CU_CHECKER),
                                  DBUtility.SqlHelper.MakeInParam("@CU_CHECKDATE",SqlDbType.DateTime,20,CU_CHECKDATE),
                                  DBUtility.SqlHelper.MakeInParam("@shangpinstr",SqlDbType.VarChar,5000,shangpinstr),

                                  
                              };
            // Returns whatever integer RunProcedureExecuteScalar gives back; its meaning is
            // decided by the P_CMDUP_Save procedure.
            return (DBUtility.SqlHelper.RunProcedureExecuteScalar(DBUtility.SqlHelper.LocalSqlServer, "P_CMDUP_Save", para));
        }

        /// <summary>
        /// 审核
        /// </summary>
        public bool P_CMDUP_Audit(string cuid, string admin)
        {
            SqlParameter[] para ={
                                  DBUtility.SqlHelper.MakeInParam("@CU_ID",SqlDbType.VarChar,20,cuid),
                                  DBUtility.SqlHelper.MakeInParam("@CU_CHECKER",SqlDbType.VarChar,20,admin),
                                 };
            // Success means the scalar result is above zero; zero or a negative value gives false.
            return (DBUtility.SqlHelper.RunProcedureExecuteScalar(DBUtility.SqlHelper.LocalSqlServer, "P_CMDUP_Audit", para)) > 0;
        }
        #endregion

        #region 上架统计
        /// <summary>
        /// 商品上架统计
        /// </summary>
        public DataSet GettProductUpStatistics(int startIndex,int pageSize,string where,out int recordCount)
        {
            // @recordCount is created without a value and switched to an output parameter below.
            // The read after the call depends on it staying at index 3.
            SqlParameter[] parameters = {
                                            DBUtility.SqlHelper.MakeInParam("@startIndex", SqlDbType.Int,4,startIndex),
                                            DBUtility.SqlHelper.MakeInParam("@pageSize", SqlDbType.Int,4,pageSize),
                                            DBUtility.SqlHelper.MakeInParam("@Where",SqlDbType.VarChar,2000,where),
											DBUtility.SqlHelper.MakeInParam("@recordCount",SqlDbType.Int,4),
											};
            // Must be set before the call, or SQL Server would not write the total back into this
            // parameter.
            parameters[3].Direction = ParameterDirection.Output;

            DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_CMDUP_GetProductUpStatistics", parameters, "tableUpStatistics");
            // The output value is only available after the procedure has run, which is why it is
            // read here. Convert.ToInt32 of a null value gives 0.
            recordCount = Convert.ToInt32(parameters[3].Value);
           
            return ds;
        }
        #endregion
    }
}
