/*
 * Keeps the V_MARRY dictionary table in SQL Server in step with Model.V_MARRY objects. Stored
 * procedures handle add, update, delete, existence, single-row and full-list reads, and
 * SqlHelper.PageList handles paged reads. Rows are keyed by the caller-supplied string DM, so Add
 * sends the key in rather than reading one back. Add and Update build the same thirteen-slot
 * parameter array and map null strings and DateTime.MinValue dates to SQL NULL. All reads pass
 * through the private GetList(DataSet) and GetModel(DataRow) helpers, and no state is kept between
 * calls.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using DBUtility;//Please add references
namespace SQLServerDAL
{
	/// <summary>
	/// 婚姻状况字典表:V_MARRY
	/// </summary>
	public class V_MARRY:IDAL.IV_MARRY
	{
		#region  ExtensionMethod
public V_MARRY()
		{}
		#region  BasicMethod

		/// <summary>
		///增加一条数据
		/// </summary>
		public string Add(Model.V_MARRY model)
		{
		    // Holds the procedure's out value, and only a positive value counts as success.
		    int result;
			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,6),			
					new SqlParameter("@MC", SqlDbType.VarChar,20),			
					new SqlParameter("@XTMR", SqlDbType.VarChar,1),			
					new SqlParameter("@QYBJ", SqlDbType.Char,1),			
					new SqlParameter("@TYBJ", SqlDbType.Char,1),			
					new SqlParameter("@NOTE", SqlDbType.VarChar,50),			
					new SqlParameter("@JDRQ", SqlDbType.DateTime),			
					new SqlParameter("@XGRQ", SqlDbType.DateTime),			
					new SqlParameter("@BYZD1", SqlDbType.Char,1),			
					new SqlParameter("@BYZD2", SqlDbType.VarChar,6),			
					new SqlParameter("@BYZD3", SqlDbType.Int),			
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50),			
					new SqlParameter("@BYZD5", SqlDbType.DateTime)};
			// DM must be set by the caller. It is the key and is sent without the DBNull mapping
			// that the other strings get.
			parameters[0].Value = model.DM;
			
			// Strings use DBNull.Value for null because ADO.NET treats a parameter with a null
			// Value as not supplied rather than as SQL NULL.
			if (model.MC != null)
				parameters[1].Value = model.MC;
			else
				parameters[1].Value = DBNull.Value;
			if (model.XTMR != null)
				parameters[2].Value = model.XTMR;
			else
				parameters[2].Value = DBNull.Value;
			if (model.QYBJ != null)
				parameters[3].Value = model.QYBJ;
			else
				parameters[3].Value = DBNull.Value;
			if (model.TYBJ != null)
				parameters[4].Value = model.TYBJ;
			else
				parameters[4].Value = DBNull.Value;
			if (model.NOTE != null)
				parameters[5].Value = model.NOTE;
			else
				parameters[5].Value = DBNull.Value;
			// DateTime.MinValue is the model's marker for no date and is sent as NULL. The SQL
			// DateTime type starts in 1753, so the year-1 MinValue could not be stored as a date
			// anyway. Any other date is sent unchanged.
			if (model.JDRQ != DateTime.MinValue)
				parameters[6].Value = model.JDRQ;
			else
				parameters[6].Value = DBNull.Value;
			if (model.XGRQ != DateTime.MinValue)
				parameters[7].Value = model.XGRQ;
			else
				parameters[7].Value = DBNull.Value;
			if (model.BYZD1 != null)
				parameters[8].Value = model.BYZD1;
			else
				parameters[8].Value = DBNull.Value;
			if (model.BYZD2 != null)
				parameters[9].Value = model.BYZD2;
			else
				parameters[9].Value = DBNull.Value;
			// BYZD3 is an int with no null mapping, so an unset 0 is stored as 0, not as NULL.
			parameters[10].Value = model.BYZD3;
			
			if (model.BYZD4 != null)
				parameters[11].Value = model.BYZD4;
			else
				parameters[11].Value = DBNull.Value;
			if (model.BYZD5 != DateTime.MinValue)
				parameters[12].Value = model.BYZD5;
			else
				parameters[12].Value = DBNull.Value;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_MARRY_ADD",parameters, out result);
			// On success the method returns the DM the caller supplied, since no key is generated.
			// A non-positive out value returns null.
			if (result > 0)
			{
				return model.DM;
			}
			else
			{
				return null;
			}

		}
		/// <summary>
		///更新一条数据
		/// </summary>
		public bool Update(Model.V_MARRY model)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,6),			
					new SqlParameter("@MC", SqlDbType.VarChar,20),			
					new SqlParameter("@XTMR", SqlDbType.VarChar,1),			
					new SqlParameter("@QYBJ", SqlDbType.Char,1),			
					new SqlParameter("@TYBJ", SqlDbType.Char,1),			
					new SqlParameter("@NOTE", SqlDbType.VarChar,50),			
					new SqlParameter("@JDRQ", SqlDbType.DateTime),			
					new SqlParameter("@XGRQ", SqlDbType.DateTime),			
					new SqlParameter("@BYZD1", SqlDbType.Char,1),			
					new SqlParameter("@BYZD2", SqlDbType.VarChar,6),			
					new SqlParameter("@BYZD3", SqlDbType.Int),			
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50),			
					new SqlParameter("@BYZD5", SqlDbType.DateTime)};
			// Update sends the same columns in the same order as Add, with DM picking the row.
			// Every column is overwritten, so a field left null or MinValue on the model clears
			// the stored value.
			parameters[0].Value = model.DM;
			
			if (model.MC != null)
				parameters[1].Value = model.MC;
			else
				parameters[1].Value = DBNull.Value;
			if (model.XTMR != null)
				parameters[2].Value = model.XTMR;
			else
				parameters[2].Value = DBNull.Value;
			if (model.QYBJ != null)
				parameters[3].Value = model.QYBJ;
			else
				parameters[3].Value = DBNull.Value;
			if (model.TYBJ != null)
				parameters[4].Value = model.TYBJ;
			else
				parameters[4].Value = DBNull.Value;
			if (model.NOTE != null)
				parameters[5].Value = model.NOTE;
			else
				parameters[5].Value = DBNull.Value;
			if (model.JDRQ != DateTime.MinValue)
				parameters[6].Value = model.JDRQ;
			else
				parameters[6].Value = DBNull.Value;
			if (model.XGRQ != DateTime.MinValue)
				parameters[7].Value = model.XGRQ;
			else
				parameters[7].Value = DBNull.Value;
			if (model.BYZD1 != null)
				parameters[8].Value = model.BYZD1;
			else
				parameters[8].Value = DBNull.Value;
			if (model.BYZD2 != null)
				parameters[9].Value = model.BYZD2;
			else
				parameters[9].Value = DBNull.Value;
			parameters[10].Value = model.BYZD3;
			
			if (model.BYZD4 != null)
				parameters[11].Value = model.BYZD4;
			else
				parameters[11].Value = DBNull.Value;
			if (model.BYZD5 != DateTime.MinValue)
				parameters[12].Value = model.BYZD5;
			else
				parameters[12].Value = DBNull.Value;
			int result;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_MARRY_Update",parameters, out result);
			return result>0;
		}

		/// <summary>
		///删除一条数据
		/// </summary>
		public bool Delete(string DM)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,6)			};
			// @DM is declared as VarChar of size 6 here, matching the type used by Add and Update.
			parameters[0].Value = DM;

			int result;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_MARRY_Delete",parameters, out result);
			return result>0;
		}
		/// <summary>
		///是否存在该记录
		/// </summary>
		public bool Exists(string DM)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,6)			};
			parameters[0].Value = DM;

			int result;
			// The out value written into result is replaced by RunProcedure's return value.
			// Exactly 1 is read as present, and anything else, whether 0 or more than 1, as
			// absent.
			result=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_MARRY_Exists",parameters,out result);
			return result==1;
		}


		/// <summary>
		///得到一个对象实体
		/// </summary>
		public Model.V_MARRY GetModel(string DM)
		{

			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,6)			};
			parameters[0].Value = DM;

			// Only the first row is mapped, and no row yields null, so callers must check before
			// use.
			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_MARRY_GetModel",parameters,"ds");
			if(ds.Tables[0].Rows.Count>0)
			{
				DataRow rows=ds.Tables[0].Rows[0];
				return GetModel(rows);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		///获得数据列表
		/// </summary>
		 public IList<Model.V_MARRY> GetList() 
		{
			SqlParameter[] parameters = {
					};
			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_MARRY_GetList",parameters,"ds");
			return GetList(ds);
		}

		///<summary>
		///分页获取数据列表
		///</summary>
		public IList<Model.V_MARRY> GetList(int pageSize,int pageIndex,string fldSort,bool sort,string strCondition,out int pageCount,out int count) 
		{
			string strReturnFields = " * ";
			// strReturnFields is passed as out, so PageList never sees the " * " it starts with.
			// DM is given as the key column for paging, and PageList fills pageCount and count.
			DataSet ds=SqlHelper.PageList(SqlHelper.LocalSqlServer,"[V_MARRY]",null,pageSize,pageIndex,fldSort,sort,strCondition,"DM",false,out pageCount,out count,out strReturnFields);
			return GetList(ds);
		}

		private Model.V_MARRY GetModel(DataRow r)
		{
			Model.V_MARRY model=new Model.V_MARRY();
			
			// Each column is read by name, so every result set must carry all thirteen columns.
			// Dates go through GetDateTime and BYZD3 through GetInt, and a NULL cell becomes
			// whatever those helpers return for it.
			model.DM= DBUtility.SqlHelper.GetString(r["DM"]);
			model.MC= DBUtility.SqlHelper.GetString(r["MC"]);
			model.XTMR= DBUtility.SqlHelper.GetString(r["XTMR"]);
			model.QYBJ= DBUtility.SqlHelper.GetString(r["QYBJ"]);
			model.TYBJ= DBUtility.SqlHelper.GetString(r["TYBJ"]);
			model.NOTE= DBUtility.SqlHelper.GetString(r["NOTE"]);
			model.JDRQ= DBUtility.SqlHelper.GetDateTime(r["JDRQ"]);
			model.XGRQ= DBUtility.SqlHelper.GetDateTime(r["XGRQ"]);
			model.BYZD1= DBUtility.SqlHelper.GetString(r["BYZD1"]);
			model.BYZD2= DBUtility.SqlHelper.GetString(r["BYZD2"]);
			model.BYZD3= DBUtility.SqlHelper.GetInt(r["BYZD3"]);
			model.BYZD4= DBUtility.SqlHelper.GetString(r["BYZD4"]);
			model.BYZD5= DBUtility.SqlHelper.GetDateTime(r["BYZD5"]);
			return model;
		}

		private IList<Model.V_MARRY> GetList(DataSet ds)
		{
			var listModel=new List<Model.V_MARRY>();
			// Only Tables[0] is read. No rows gives an empty list rather than null.
			foreach(DataRow row in ds.Tables[0].Rows )
			{
				listModel.Add(GetModel(row));
			}
			return listModel;
		}

		#endregion  BasicMethod
		#endregion  ExtensionMethod
	}
}
