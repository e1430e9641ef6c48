/*
 * Reads and writes rows of the SXMX table keyed by the int mxID, converting them to and from
 * Model.SXMX objects through stored procedures on SqlHelper.LocalSqlServer. Add, Update and Delete
 * count a positive out Result from SqlHelper.RunProcedure as success, while Exists and GetMaxId
 * use the int that RunProcedure returns. Reads pass the first table of a DataSet through the
 * private GetModel(DataRow) and GetList(DataSet). A second Add overload takes SXID, a table name
 * and an SXZCODE string, and reports success from an output parameter instead.
 */
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using IDAL;
using DBUtility;

namespace SQLServerDAL
{
	/// <summary>
	/// SXMX 明细表
	/// </summary>
	public class SXMX:ISXMX
	{
		public SXMX()
		{}
        
		#region  SXMX 成员

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.SXMX model)
		{
			int Result;
			SqlParameter[] parameters = {
					new SqlParameter("@mxID", SqlDbType.Int),
					new SqlParameter("@SXID", SqlDbType.VarChar,20),
					new SqlParameter("@TableName", SqlDbType.VarChar,20)};
			// @mxID is output-only here; sp_SXMX_ADD fills it, and it is read back as the new id.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.SXID;
			parameters[2].Value = model.TableName;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_SXMX_ADD",parameters,out Result);
			// When Result is positive, the output is unboxed with an int cast; otherwise 0 is
			// returned, so an id of 0 tells the caller the insert failed.
			if (Result > 0)
				return  (int)parameters[0].Value;
			else
				return 0;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.SXMX model)
		{
			int Result;
			SqlParameter[] parameters = {
					new SqlParameter("@mxID", SqlDbType.Int),
					new SqlParameter("@SXID", SqlDbType.VarChar,20),
					new SqlParameter("@TableName", SqlDbType.VarChar,20)};
			// Update sends mxID as an input value, unlike Add, where the same parameter is an
			// output.
			parameters[0].Value = model.mxID;
			parameters[1].Value = model.SXID;
			parameters[2].Value = model.TableName;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_SXMX_Update",parameters,out Result);

			return Result>0;
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int mxID)
		{
            int Result;
			SqlParameter[] parameters = {					
					new SqlParameter("@mxID", SqlDbType.Int)};
			parameters[0].Value = mxID;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_SXMX_Delete",parameters,out Result);
			return Result > 0;
		}
		/// <summary>
		/// 获取最大ID
		/// </summary>
		public int GetMaxId()
		{
			int Result;
			SqlParameter[] parameters = {				};
			// Returns the int that RunProcedure itself returns; the out Result is ignored.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_SXMX_GetMaxId",parameters,out Result);
		}
		/// <summary>
		/// 是否存在
		/// </summary>
		public bool Exists(int mxID)
		{
            int Result;
			SqlParameter[] parameters = {					
					new SqlParameter("@mxID", SqlDbType.Int)};
			parameters[0].Value = mxID;
			// Only a return value of exactly 1 counts as existing.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_SXMX_Exists", parameters, out Result) == 1;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.SXMX GetModel(int mxID)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@mxID", SqlDbType.Int)			};
			parameters[0].Value = mxID;

			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_SXMX_GetModel",parameters,"ds");
			// Only the first row is mapped; no rows gives null.
			if(ds.Tables[0].Rows.Count>0)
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
		/// 得到所有对象
		/// </summary>
        public IList<Model.SXMX> GetList()
		{
			SqlParameter[] parameters = {				};
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_SXMX_GetList",parameters,"ds");
			return GetList(ds);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
        public IList<Model.SXMX> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
		    string result;
            // Paged read over [SXMX] with mxID as the key column; the helper's result string is
            // discarded.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[SXMX]", null, pageSize, pageIndex, fldSort, sort, strCondition, "mxID", false, out pageCount, out count, out result);
			return GetList(ds);
		}

        /// <summary>
        /// 获取model定义
        /// </summary>
        private Model.SXMX GetModel(DataRow r)
        {
			Model.SXMX model = new Model.SXMX();
			// A column missing from the row makes the DataRow indexer throw ArgumentException.
			model.mxID=SqlHelper.GetInt(r["mxID"]);
			model.SXID=SqlHelper.GetString(r["SXID"]);
			model.TableName=SqlHelper.GetString(r["TableName"]);
			return model;
        }

        /// <summary>
        /// 获取model列表
        /// </summary>
        private IList<Model.SXMX> GetList(DataSet ds)
        {
            List<Model.SXMX> model_list = new List<Model.SXMX>();
            // Only the first table is read; an empty table gives an empty list.
            foreach (DataRow r in ds.Tables[0].Rows) 
				{
                    model_list.Add(GetModel(r));
                }
           return model_list;
        }
		#endregion

		#region ISXMX 成员

		public bool Add(string sxid, string tablename, string sxzcode)
		{
			int _result;
			// @SXZCODE accepts up to 2000 characters, and @Table receives the tablename argument.
			SqlParameter[] parameters = {
					new SqlParameter("@result", SqlDbType.Int),
					new SqlParameter("@SXID", SqlDbType.VarChar,20),
					new SqlParameter("@Table", SqlDbType.VarChar,20),
					new SqlParameter("@SXZCODE", SqlDbType.VarChar,2000)};
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = sxid;
			parameters[2].Value = tablename;
			parameters[3].Value = sxzcode;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_SXMX_ADDAndJudgy", parameters, out _result);
			// Success comes from the @result output parameter, not from _result: a positive
			// @result returns true, and zero or a negative value returns false.
			if ((int)parameters[0].Value > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		#endregion
	}
}
