/*
 * Reads and writes BADETAIL rows through stored procedures and the SqlHelper paging call, and
 * turns result rows into Model.BADETAIL objects. Add, Update and Delete report success only when
 * the procedure's out returnCode is positive. Exists instead tests the value that RunProcedure
 * itself returns. Single-row and list reads share the private GetModel(DataRow) mapper, and list
 * reads go through GetList(DataSet), which reads only the first table. The detail lookups skip the
 * mapper and return the raw DataSet with a table named tblDetails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using IDAL;
using DBUtility;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:BADETAIL
	/// </summary>
	public class BADETAIL:IBADETAIL
	{
		public BADETAIL()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.BADETAIL model)
		{
			// Names and sizes must match what sp_BADETAIL_ADD expects. With a Size set, SqlClient
			// sends only the first 20 characters of an ID or code, or the first 200 of the note.
			SqlParameter[] parameters = {
					new SqlParameter("@BAD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@BAD_DETAILCODE", SqlDbType.VarChar,20),
					new SqlParameter("@BAD_CUSTOMERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@BAD_AMT", SqlDbType.Decimal),
					new SqlParameter("@BAD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@BAD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@BAD_FIELD2", SqlDbType.VarChar,20)};
			parameters[0].Value = model.BAD_ID;
			parameters[1].Value = model.BAD_DETAILCODE;
			parameters[2].Value = model.BAD_CUSTOMERCODE;
			parameters[3].Value = model.BAD_AMT;
			// An SqlParameter whose Value is null is treated as not supplied, so a null note or
			// spare field is turned into DBNull.Value to store SQL NULL.
			parameters[4].Value = (object)model.BAD_NOTE ?? DBNull.Value;
			parameters[5].Value = (object)model.BAD_FIELD1 ?? DBNull.Value;
			parameters[6].Value = (object)model.BAD_FIELD2 ?? DBNull.Value;

			int returnCode;

			// Only returnCode decides the outcome, and RunProcedure's own return value is ignored.
			// With returnCode 1 the caller's own BAD_ID comes back, since nothing is generated
			// here; with 0 or a negative value the result is null.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_BADETAIL_ADD" ,parameters,out returnCode);
			if (returnCode > 0)
			{
				return model.BAD_ID;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.BADETAIL model)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@BAD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@BAD_DETAILCODE", SqlDbType.VarChar,20),
					new SqlParameter("@BAD_CUSTOMERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@BAD_AMT", SqlDbType.Decimal),
					new SqlParameter("@BAD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@BAD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@BAD_FIELD2", SqlDbType.VarChar,20)};
			parameters[0].Value = model.BAD_ID;
			parameters[1].Value = model.BAD_DETAILCODE;
			parameters[2].Value = model.BAD_CUSTOMERCODE;
			parameters[3].Value = model.BAD_AMT;
			parameters[4].Value = (object)model.BAD_NOTE ?? DBNull.Value;
			parameters[5].Value = (object)model.BAD_FIELD1 ?? DBNull.Value;
			parameters[6].Value = (object)model.BAD_FIELD2 ?? DBNull.Value;

			int returnCode;

			// This follows the same rule as Add: true only when returnCode is greater than 0.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_BADETAIL_Update" ,parameters,out returnCode);
			if (returnCode > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string BAD_ID)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@BAD_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = BAD_ID;

			int returnCode;

			// The result depends only on returnCode being positive, not on any row count.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_BADETAIL_Delete" ,parameters,out returnCode);
			if (returnCode > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string BAD_ID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@BAD_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = BAD_ID;

			int returnCode;

			// Unlike the write methods, this uses RunProcedure's return value and ignores
			// returnCode. Only exactly 1 counts as existing, so 0 or 2 both give false.
			int ret = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_BADETAIL_Exists" ,parameters,out returnCode);
            return ret == 1;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.BADETAIL GetModel(string BAD_ID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@BAD_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = BAD_ID;


			// Only the first row of the first table is mapped and any further rows are ignored; an
			// empty table gives null.
			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_BADETAIL_GetModel", parameters,"ds");
			if(ds.Tables[0].Rows.Count>0)
			{
				DataRow r = ds.Tables[0].Rows[0];
				return GetModel(r);
			}
			else
			{
				return null;
			}
		}

        public DataSet GetDetailsById(string id)
        {
            SqlParameter[] parameters = new SqlParameter[1];
            // The key is bound as @id rather than @BAD_ID, and the tblDetails table is returned
            // without mapping.
            parameters[0] = SqlHelper.MakeInParam("@id", SqlDbType.VarChar, 20, id);
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_BADETAIL_GetDetailsById", parameters, "tblDetails");
        }

        /// <summary>
        /// 获得个人更多详细
        /// </summary>
        public DataSet GetDetailsByIdAndCustomerId(string id , string customerId)
        {
            SqlParameter[] parameters = new SqlParameter[2];
            parameters[0] = SqlHelper.MakeInParam("@id", SqlDbType.VarChar, 20, id);
            // customerId is passed as @BAD_CUSTOMERCODE alongside @id.
            parameters[1] = SqlHelper.MakeInParam("@BAD_CUSTOMERCODE", SqlDbType.VarChar, 20, customerId);
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_BADETAIL_GetDetailsByIdAndCustomerId", parameters, "tblDetails");
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.BADETAIL> GetList()
		{
			// No parameters are sent, and every row in the first returned table is mapped.
			SqlParameter[] parameters = {
			};
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_BADETAIL_GetList",parameters,"ds");
            return GetList(ds);
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public IList<Model.BADETAIL> GetList(int pageSize,int pageIndex,string fldSort,bool sort,string strCondition,out int pageCount,out int count)
		{
			string _strCondition;
			// Pages over [BADETAIL] with "BAD_ID" as the key column, and passes strCondition
			// through unchanged. pageCount and count come straight from PageList, and the
			// condition it hands back in _strCondition is discarded.
			DataSet _ds =  SqlHelper.PageList(SqlHelper.LocalSqlServer, "[BADETAIL]", null, pageSize, pageIndex, fldSort, sort, strCondition, "BAD_ID", false,out pageCount, out count,out _strCondition);
            return GetList(_ds);
		}

		#endregion  BasicMethod
		#region  ExtensionMethod

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		private Model.BADETAIL GetModel(DataRow r)
		{
			// Columns are read by name, so the row must carry all seven or the DataRow indexer
			// throws. Text goes through SqlHelper.GetString and the amount through GetDecimal.
			Model.BADETAIL model=new Model.BADETAIL();

			model.BAD_ID=SqlHelper.GetString(r["BAD_ID"]);
			model.BAD_DETAILCODE=SqlHelper.GetString(r["BAD_DETAILCODE"]);
			model.BAD_CUSTOMERCODE=SqlHelper.GetString(r["BAD_CUSTOMERCODE"]);
			model.BAD_AMT=SqlHelper.GetDecimal(r["BAD_AMT"]);
			model.BAD_NOTE=SqlHelper.GetString(r["BAD_NOTE"]);
			model.BAD_FIELD1=SqlHelper.GetString(r["BAD_FIELD1"]);
			model.BAD_FIELD2=SqlHelper.GetString(r["BAD_FIELD2"]);

			return model;
		}

        /// <summary>
        /// 得到细节
        /// </summary>
        public DataSet GetDetails(string id)
        {
            SqlParameter[] parameters = new SqlParameter[1];
            // Same pattern as GetDetailsById, calling SP_BADETAIL_GetDetails.
            parameters[0] = SqlHelper.MakeInParam("@id", SqlDbType.VarChar, 20, id);
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_BADETAIL_GetDetails", parameters, "tblDetails");
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
        private IList<Model.BADETAIL> GetList(DataSet ds)
		{
			List<Model.BADETAIL> lstRet = new List<Model.BADETAIL>();
            // Only Tables[0] is read, and an empty table yields an empty list, not null.
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                lstRet.Add(GetModel(r));
            }
			return lstRet;
		}
		#endregion  ExtensionMethod
	}
}
