/*
 * Reads and writes COSTCITY rows, each keyed by CC_TRANERCODE with detail code, city code, note
 * and the fields CC_FIELD1 and CC_FIELD2. The interface members put a Model.COSTCITY into VarChar
 * parameters, run a stored procedure on DBUtility.SqlHelper.LocalSqlServer, and turn the returned
 * DataSets back into models with the private GetModel(DataRow) and GetList(DataSet) helpers. The
 * later region adds a direct SQL lookup, a list query and batch inserts. TranCost_InsertMore opens
 * one connection and one transaction, runs the transactional TranCost_insert overload for each
 * item in the list, and commits only if every call reports success.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace SQLServerDAL
{
/// <summary>
/// 数据访问类:COSTCITY
/// </summary>
	public class COSTCITY:IDAL.ICOSTCITY
	{
		public COSTCITY()
		{}
		#region  ICOSTCITY 成员

		public string Add(Model.COSTCITY model)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@CC_TRANERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@CC_DETAILCODE", SqlDbType.VarChar,20),
					new SqlParameter("@CC_CITYCODE", SqlDbType.VarChar,20),
					new SqlParameter("@CC_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@CC_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@CC_FIELD2", SqlDbType.VarChar,20)};
			// The three code fields go in as they are. Only the note and the two spare fields get
			// the null check below.
			parameters[0].Value = model.CC_TRANERCODE;
			parameters[1].Value = model.CC_DETAILCODE;
			parameters[2].Value = model.CC_CITYCODE;
			// A null string is sent as DBNull, so the column is stored as NULL and not left
			// without a value.
			if (model.CC_NOTE != null)
				parameters[3].Value = model.CC_NOTE;
			else
				parameters[3].Value = DBNull.Value;
			if (model.CC_FIELD1 != null)
				parameters[4].Value = model.CC_FIELD1;
			else
				parameters[4].Value = DBNull.Value;
			if (model.CC_FIELD2 != null)
				parameters[5].Value = model.CC_FIELD2;
			else
				parameters[5].Value = DBNull.Value;

			// Success is judged only by the count RunProcedure returns through result.
			DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_COSTCITY_ADD", parameters, out result);
			// Returns the caller's own CC_TRANERCODE when the count is above zero. Otherwise it
			// returns null, so callers must test for null and not for an empty string.
			if (result > 0)
				return model.CC_TRANERCODE;
			else
				return null;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.COSTCITY model)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@CC_TRANERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@CC_DETAILCODE", SqlDbType.VarChar,20),
					new SqlParameter("@CC_CITYCODE", SqlDbType.VarChar,20),
					new SqlParameter("@CC_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@CC_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@CC_FIELD2", SqlDbType.VarChar,20)};
			// Same parameter layout and null handling as Add. The procedure picks the row to
			// change from these values.
			parameters[0].Value = model.CC_TRANERCODE;
			parameters[1].Value = model.CC_DETAILCODE;
			parameters[2].Value = model.CC_CITYCODE;
			if (model.CC_NOTE != null)
				parameters[3].Value = model.CC_NOTE;
			else
				parameters[3].Value = DBNull.Value;
			if (model.CC_FIELD1 != null)
				parameters[4].Value = model.CC_FIELD1;
			else
				parameters[4].Value = DBNull.Value;
			if (model.CC_FIELD2 != null)
				parameters[5].Value = model.CC_FIELD2;
			else
				parameters[5].Value = DBNull.Value;

			DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_COSTCITY_Update", parameters,out result);
			// True only when the reported count is above zero, so a call that matches no row
			// returns false.
			return result>0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string CC_TRANERCODE)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@CC_TRANERCODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = CC_TRANERCODE;

			// Removes by CC_TRANERCODE alone, which may cover more than one row if the code is not
			// unique.
			DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_COSTCITY_Delete", parameters,out result);
			return result>0;
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string CC_TRANERCODE)
		{
            int result;
			SqlParameter[] parameters = {
					new SqlParameter("@CC_TRANERCODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = CC_TRANERCODE;

			// Here the out count is ignored. Existence comes from RunProcedure's own int return
			// value, which must be exactly 1.
			return DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_COSTCITY_Exists", parameters,out result) == 1;
		}

		public Model.COSTCITY GetModel(string CC_TRANERCODE)
		{
            SqlParameter[] parameters = {
					new SqlParameter("@CC_TRANERCODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = CC_TRANERCODE;

			DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_COSTCITY_GetModel", parameters, "ds");
			// Only the first row is used. When the procedure returns no rows the method returns
			// null.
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
		public IList<Model.COSTCITY> GetList()
		{
			// The procedure takes no parameters, but an empty array is still passed.
			SqlParameter[] parameters = {};
			DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_COSTCITY_GetList", parameters, "ds");
			return GetList(ds);
		}

		/// <summary>
		/// 分页获得数据列表
		/// </summary>
		public IList<Model.COSTCITY> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
            string result;
            // Paging is done by SqlHelper.PageList on the COSTCITY table with CC_TRANERCODE as the
            // key column. Its status string in result is not checked, and pageCount and count go
            // straight back to the caller.
            DataSet ds = DBUtility.SqlHelper.PageList(DBUtility.SqlHelper.LocalSqlServer,"[COSTCITY]", null, pageSize, pageIndex, fldSort, sort, strCondition,"CC_TRANERCODE",false, out pageCount, out count, out result);
			return GetList(ds);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		private Model.COSTCITY GetModel(DataRow r)
		{
			Model.COSTCITY model=new Model.COSTCITY();
			// Every column is read by name, so the result set must contain all six. A missing
			// column makes the DataRow indexer throw ArgumentException.
			model.CC_TRANERCODE = DBUtility.SqlHelper.GetString(r["CC_TRANERCODE"]);
			model.CC_DETAILCODE = DBUtility.SqlHelper.GetString(r["CC_DETAILCODE"]);
			model.CC_CITYCODE = DBUtility.SqlHelper.GetString(r["CC_CITYCODE"]);
			model.CC_NOTE = DBUtility.SqlHelper.GetString(r["CC_NOTE"]);
			model.CC_FIELD1 = DBUtility.SqlHelper.GetString(r["CC_FIELD1"]);
			model.CC_FIELD2 = DBUtility.SqlHelper.GetString(r["CC_FIELD2"]);
			return model;
		}
		/// <summary>
		/// 得到对象实体列表
		/// </summary>
		private IList<Model.COSTCITY> GetList(DataSet ds)
		{
			// An empty table gives an empty list and never null.
			IList<Model.COSTCITY> l=new List<Model.COSTCITY>();

			foreach (DataRow r in ds.Tables[0].Rows)
			{
				l.Add(GetModel(r));
			}
			return l;
		}

		#endregion

		#region 合并(新增补运费地区)


        /// <summary>
        /// 是否存在该快递公司的补运费地区记录
        /// </summary>
        /// <param name="code">快递公司</param>
        /// <param name="id">地区编码</param>
        /// <returns></returns>
        public bool IsGetCostCityProvince(string code, string id)
        {
            // Only rows whose CC_FIELD2 is '1' count as a match for this pair of codes.
            string sql = @" select * from COSTCITY where CC_TRANERCODE=@code and CC_citycode=@id and CC_FIELD2='1'  ";
            using (SqlConnection conn = new SqlConnection(DBUtility.SqlHelper.LocalSqlServer))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                // The ?? turns a null argument into an empty string, so the parameter always has a
                // value and the query simply finds no row.
                cmd.Parameters.Add("@code", SqlDbType.VarChar).Value = code ?? "";
                cmd.Parameters.Add("@id", SqlDbType.VarChar).Value = id ?? "";
                conn.Open();
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    // Only HasRows is tested and no row is read. The using blocks close the reader
                    // and the connection before the result reaches the caller.
                    return reader.HasRows;
                }
            }
        }

        /// <summary>
        /// 补运费地区-省-列表
        /// </summary>
        /// <param name="code">快递公司</param>
        /// <param name="id">快递区域ID</param>
        /// <returns></returns>
        public DataSet GetCostCityProvince_List(string code, string id)
        {
            SqlParameter[] parameters = {
                   new SqlParameter("@CC_TRANERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@CC_DETAILCODE", SqlDbType.VarChar,20)
					};
            // code is bound to @CC_TRANERCODE and id to @CC_DETAILCODE. The DataSet is returned
            // unconverted, so callers read its columns themselves.
            parameters[0].Value = code;
            parameters[1].Value = id;
            DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_CostCityProvince_List", parameters, "ds");
            return ds;
        }

        /// <summary>
        /// 事务批量添加区域
        /// </summary>
        /// <param name="l"></param>
        /// <returns></returns>
        public bool TranCost_InsertMore(List<Model.COSTCITY> l)
        {
            using (SqlConnection conn = new SqlConnection(DBUtility.SqlHelper.LocalSqlServer))
            {
                conn.Open();
                // One transaction on this connection covers every item, so all inserts are kept or
                // all are undone.
                SqlTransaction tran = conn.BeginTransaction();
                bool blRun = true;
                try
                {
                    // The loop does not stop at a failure. For three items where the second
                    // returns false, the third still runs, then everything is rolled back and
                    // false is returned.
                    foreach (Model.COSTCITY model in l)
                    {
                        if (!TranCost_insert(tran, model))
                        {
                            blRun = false;
                        }
                    }
                    // An empty list leaves blRun true, so the empty transaction is committed and
                    // true is returned.
                    if (blRun)
                    {
                        tran.Commit();
                        return true;
                    }
                    else
                    {
                        tran.Rollback();
                        return false;
                    }
                }
                catch (Exception)
                {
                    tran.Rollback();
                    return false;
                }
            }
        }



        /// <summary>
        /// 添加区域
        /// </summary>
        /// <param name="costcity">实体</param>
        /// <returns></returns>
        public bool TranCost_insert(Model.COSTCITY costcity)
        {
            SqlParameter[] parameters = {
                   new SqlParameter("@CC_TRANERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@CC_DETAILCODE", SqlDbType.VarChar,20),
                    new SqlParameter("@CityCode", SqlDbType.VarChar,20),
                     new SqlParameter("@ProID", SqlDbType.VarChar,20)
					};
            // The model is mapped onto differently named parameters: CC_CITYCODE goes to @CityCode
            // and CC_FIELD1 goes to @ProID.
            parameters[0].Value = costcity.CC_TRANERCODE;
            parameters[1].Value = costcity.CC_DETAILCODE;
            parameters[2].Value = costcity.CC_CITYCODE;
            parameters[3].Value = costcity.CC_FIELD1;
            DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_CostCity_InsertMore", parameters, "ds");
            // Success is read from a Result column in the first row of the first table, compared
            // as text with "1". The procedure must return at least one row, or Rows[0] throws.
            return ds.Tables[0].Rows[0]["Result"].ToString() == "1";

        }

        /// <summary>
        /// 事务-添加区域
        /// </summary>
        /// <param name="tran">SQL事务</param>
        /// <param name="costcity">实体</param>
        /// <returns></returns>
        public bool TranCost_insert(SqlTransaction tran, Model.COSTCITY costcity)
        {
            SqlParameter[] parameters = {
                   new SqlParameter("@CC_TRANERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@CC_DETAILCODE", SqlDbType.VarChar,20),
                    new SqlParameter("@CityCode", SqlDbType.VarChar,20),
                     new SqlParameter("@ProID", SqlDbType.VarChar,20),
                      new SqlParameter("@CC_FIELD2", SqlDbType.VarChar,20)
					};
            // Same mapping as the single insert, plus CC_FIELD2. Keep the two overloads in step if
            // the procedure's parameters change.
            parameters[0].Value = costcity.CC_TRANERCODE;
            parameters[1].Value = costcity.CC_DETAILCODE;
            parameters[2].Value = costcity.CC_CITYCODE;
            parameters[3].Value = costcity.CC_FIELD1;
            parameters[4].Value = costcity.CC_FIELD2;
            // ExecuteScalar runs on the caller's transaction, so the insert commits or rolls back
            // together with the rest of the batch.
            object result = DBUtility.DBHelper.ExecuteScalar(tran, "sp_CostCity_InsertMore", parameters, CommandType.StoredProcedure);
            // A null scalar, for example when the procedure selects nothing, counts as failure.
            if (result == null)
            {
                return false;
            }
            else
            {
                // The scalar is compared as text: 1 gives "1" and true, while 0 or any other value
                // gives false.
                return result.ToString() == "1";
            }



        }

        #endregion
    }
}
