/*
 * Maps rows of the CREDIT table to Model.CREDIT objects and back, using SqlHelper and the
 * LocalSqlServer connection. Every data operation except the paged GetList runs a named stored
 * procedure. Add, Update and Delete pass model fields as typed SqlParameters and treat a positive
 * out result from RunProcedure as success. Reads fill a DataSet whose first table is turned into
 * models by the private GetModel(DataRow) and GetList(DataSet) helpers, which the single-record,
 * full-list and paged queries share. Check hands its four values to a separate procedure and
 * returns that procedure's scalar result.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using IDAL;
using Model;
using System.Collections.Generic;

namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:CREDIT
	/// </summary>
	public class CREDIT:ICREDIT
	{
		public CREDIT()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.CREDIT model)
		{
			int result;
			// The parameter order differs from Update's, and CREDIT_CHECK is not sent on insert,
			// unlike Update.
			SqlParameter[] parameters = {
					new SqlParameter("@CREDIT_ID", SqlDbType.Int),
                    new SqlParameter("@CREDIT_TYPE", SqlDbType.Int),
					new SqlParameter("@CREDIT_NAME", SqlDbType.VarChar,50),
					new SqlParameter("@CREDIT_ADDTIME", SqlDbType.DateTime),
					new SqlParameter("@CREDIT_CUSTOMERCODE", SqlDbType.VarChar,50),
					new SqlParameter("@CREDIT_FS", SqlDbType.Decimal)};
			// CREDIT_ID carries no input value; the procedure fills it with the new key, which is
			// read back after the call.
			parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Value = model.CREDIT_TYPE;
			parameters[2].Value = model.CREDIT_NAME;
			parameters[3].Value = model.CREDIT_ADDTIME;
			parameters[4].Value = model.CREDIT_CUSTOMERCODE;
			parameters[5].Value = model.CREDIT_FS;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CREDIT_ADD", parameters, out result);
			// A positive result returns the output key and anything else returns 0. For example,
			// result 1 with output 17 returns 17, while result 0 returns 0 whatever the output
			// holds.
			if (result>0)
			return (int)parameters[0].Value;
			else
			return 0;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.CREDIT model)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@CREDIT_ID", SqlDbType.Int),
					new SqlParameter("@CREDIT_TYPE", SqlDbType.Int),
					new SqlParameter("@CREDIT_NAME", SqlDbType.VarChar,50),
					new SqlParameter("@CREDIT_FS", SqlDbType.Decimal),
					new SqlParameter("@CREDIT_ADDTIME", SqlDbType.DateTime),
					new SqlParameter("@CREDIT_CUSTOMERCODE", SqlDbType.VarChar,50),
					new SqlParameter("@CREDIT_CHECK", SqlDbType.Int)};
			// All seven fields are sent: CREDIT_ID picks the row, and CREDIT_CHECK is included
			// even though Add never sets it.
			parameters[0].Value = model.CREDIT_ID;
			parameters[1].Value = model.CREDIT_TYPE;
			parameters[2].Value = model.CREDIT_NAME;
			parameters[3].Value = model.CREDIT_FS;
			parameters[4].Value = model.CREDIT_ADDTIME;
			parameters[5].Value = model.CREDIT_CUSTOMERCODE;
			parameters[6].Value = model.CREDIT_CHECK;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CREDIT_Update", parameters, out result);
			// A result of 0 gives false rather than an exception, so an ID that the procedure does
			// not update shows up only as false.
			return result > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int CREDIT_ID)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@CREDIT_ID", SqlDbType.Int)			};
			parameters[0].Value = CREDIT_ID;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CREDIT_Delete", parameters, out result);
			return result > 0;
		}


		/// <summary>
		///得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			int result;
		    SqlParameter[] parameters = {};
			// Here the maximum ID is taken from RunProcedure's return value, not from the out
			// result.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CREDIT_GetMaxId", parameters, out result);
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int CREDIT_ID)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@CREDIT_ID", SqlDbType.Int)			};
			parameters[0].Value = CREDIT_ID;

			// Existence is read from RunProcedure's return value, and only exactly 1 counts as
			// true; 0 or any other value gives false.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CREDIT_Exists", parameters, out result) == 1;
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.CREDIT GetModel(int CREDIT_ID)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@CREDIT_ID", SqlDbType.Int)			};
			parameters[0].Value = CREDIT_ID;

			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CREDIT_GetModel", parameters,"ds");
			// An ID with no row yields null, so callers must check before use; if several rows
			// come back, only the first is mapped.
			if(ds.Tables[0].Rows.Count>0)
			{
				DataRow r=ds.Tables[0].Rows[0];
				return GetModel(r);
			}
			else
			return null;
		}

		/// <summary>
		/// 得到所有实体列表
		/// </summary>
		public IList<Model.CREDIT> GetList()
		{
			SqlParameter[] parameters = 
			{};
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CREDIT_GetList", parameters,"ds");
			return GetList(ds);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IList<Model.CREDIT> GetList(int pageSize, int pageIndex, string fldSort,bool sort, string strCondition, out int pageCount, out int count)
		{
			// The table and key names are fixed here and handed to SqlHelper.PageList along with
			// the caller's sort, filter and page values. pageCount and count come back through out
			// parameters, and the StrGetFields output is not used.
			string tblName="[CREDIT]";
			string PrimaryKey="CREDIT_ID";
            string StrGetFields;
			//记录总数
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, tblName, null, pageSize, pageIndex, fldSort, sort, strCondition, PrimaryKey, false, out pageCount, out count, out StrGetFields);
            return GetList(ds);
        }

        #endregion  BasicMethod

        /// <summary>
        /// The column names must exist in every result set passed in, from the procedures and from
        /// PageList alike, because a missing column makes the DataRow indexer throw. SqlHelper's
        /// Get* helpers convert each cell to the model's type.
        /// </summary>
        private Model.CREDIT GetModel(DataRow r)
        {
            Model.CREDIT model = new Model.CREDIT();
            model.CREDIT_ID = SqlHelper.GetInt(r["CREDIT_ID"]);
            model.CREDIT_TYPE = SqlHelper.GetInt(r["CREDIT_TYPE"]);
            model.CREDIT_NAME = SqlHelper.GetString(r["CREDIT_NAME"]);
            model.CREDIT_FS = SqlHelper.GetDecimal(r["CREDIT_FS"]);
            model.CREDIT_ADDTIME = SqlHelper.GetDateTime(r["CREDIT_ADDTIME"]);
            model.CREDIT_CUSTOMERCODE = SqlHelper.GetString(r["CREDIT_CUSTOMERCODE"]);
            model.CREDIT_CHECK = SqlHelper.GetInt(r["CREDIT_CHECK"]);

            return model;
        }
        private IList<Model.CREDIT> GetList(DataSet ds)
        {
            List<Model.CREDIT> modelList = new List<Model.CREDIT>();
            // Only the first table of the DataSet is read, and an empty table gives an empty list
            // rather than null.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                modelList.Add(GetModel(dr));
            }
            return modelList;
        }


        /// <summary>
        /// 积分检查
        /// </summary>
        /// <param name="creditCode"></param>
        /// <param name="userCode"></param>
        /// <param name="fs"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        public int Check(int creditCode, string userCode, decimal fs, decimal limit)
        {
            SqlParameter[] parameters ={
                new SqlParameter("@CREDITCODE",SqlDbType.Int,4),
                new SqlParameter("@USERCODE",SqlDbType.VarChar,50),
                new SqlParameter("@FS",SqlDbType.Decimal),
                new SqlParameter("@LIMIT",SqlDbType.Decimal) 
            };
            parameters[0].Value = creditCode;
            parameters[1].Value = userCode;
            parameters[2].Value = fs;
            parameters[3].Value =limit;
            // The scalar from P_CREDIT_CHECK is returned unchanged, so its meaning is whatever
            // that procedure returns for the given code, user, fs and limit.
            return SqlHelper.RunProcedureExecuteScalar(SqlHelper.LocalSqlServer, "P_CREDIT_CHECK", parameters);
            
        }
	}
}
