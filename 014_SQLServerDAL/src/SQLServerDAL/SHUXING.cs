/*
 * Reads and writes SHUXING records through stored procedures named sp_SHUXING_*, all run against
 * SqlHelper.LocalSqlServer. Write methods build a SqlParameter array, run the procedure and turn
 * the out row count into their result. Read methods fill a DataSet and map it through the private
 * GetModel(DataRow) and GetList(DataSet) helpers. Paged reads go through SqlHelper.PageList
 * instead of a named procedure. No state is kept between calls, so instances need no set-up and
 * methods can be called in any order.
 */
using System;
using System.Data;
using System.Collections.Generic;

using System.Data.SqlClient;


using DBUtility;
using IDAL;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:SHUXING
	/// </summary>
	public class SHUXING:ISHUXING
	{
		public SHUXING()
		{}
		#region  BasicMethod
	

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.SHUXING model)
		{
            int rows;
		    SqlParameter[] parameters = {
					new SqlParameter("@SX_ID", SqlDbType.Int),
					new SqlParameter("@SX_MC", SqlDbType.VarChar,50),
					new SqlParameter("@SX_TABLE", SqlDbType.VarChar,50),
					new SqlParameter("@REMARK", SqlDbType.VarChar,255)};
			// SX_ID is an output parameter: the procedure fills it with the new key, and its value
			// is read back only after the run.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.SX_MC;
			parameters[2].Value = model.SX_TABLE;
			// A null REMARK is sent as DBNull.Value so the procedure receives SQL NULL; a plain
			// null Value would leave the parameter without a value.
			if (model.REMARK != null)
				parameters[3].Value = model.REMARK;
			else
				parameters[3].Value = DBNull.Value;

            DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_SHUXING_ADD", parameters, out rows);
            // When rows is 0 the output value is never read and 0 is returned, so callers must
            // treat 0 as "nothing added".
            if (rows > 0)
            {
                return (int)parameters[0].Value;
            }
            else
            {
                return 0;
            }    
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.SHUXING model)
		{
            int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@SX_ID", SqlDbType.Int),
					new SqlParameter("@SX_MC", SqlDbType.VarChar,50),
					new SqlParameter("@SX_TABLE", SqlDbType.VarChar,50),
					new SqlParameter("@ISDEL", SqlDbType.Int),
					new SqlParameter("@REMARK", SqlDbType.VarChar,255)};
			parameters[0].Value = model.SX_ID;
			parameters[1].Value = model.SX_MC;
			parameters[2].Value = model.SX_TABLE;
			// ISDEL is sent as it stands in the model, so an update also writes the deleted flag.
			parameters[3].Value = model.ISDEL;
			if (model.REMARK != null)
				parameters[4].Value = model.REMARK;
			else
				parameters[4].Value = DBNull.Value;

            DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_SHUXING_Update", parameters, out rows);
            if (rows > 0)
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
		public bool Delete(int SX_ID)
		{
             int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@SX_ID", SqlDbType.Int)			};
			parameters[0].Value = SX_ID;

            DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_SHUXING_Delete", parameters, out rows);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
		}

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			SqlParameter[] parameters = new SqlParameter[0];
            int rows;
            // The result is the integer RunProcedure returns for the procedure, passed through
            // unchanged; rows is not looked at.
            return DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_SHUXING_GetMaxId", parameters, out rows);
		}


		/// <summary>
		/// 判断是否存在记录
		/// </summary>
		public bool Exists(int SX_ID)
		{
            int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@SX_ID", SqlDbType.Int)			};
			parameters[0].Value = SX_ID;

            // Exists depends on RunProcedure's returned integer, not on rows; any value other than
            // 1, such as 0 or 2, counts as not found.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,
                "sp_SHUXING_Exists", parameters, out rows) == 1;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.SHUXING GetModel(int SX_ID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@SX_ID", SqlDbType.Int)			};
			parameters[0].Value = SX_ID;

			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_SHUXING_GetModel",parameters,"ds");
			// Only the first row is mapped; an empty table gives null rather than an exception.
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
		/// 获得数据列表
		/// </summary>
		public IList<Model.SHUXING> GetList()
		{
			SqlParameter[] parameters = new SqlParameter[0];
			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_SHUXING_GetList", parameters, "ds");
			return GetList(ds);
		}


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.SHUXING> GetList(string tablename)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@TableName", SqlDbType.VarChar,20)			};
			// The parameter is sized to 20 characters, so a longer table name is truncated before
			// it reaches the procedure.
			parameters[0].Value = tablename;

			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_SHUXING_GetListByTableName",parameters,"ds");
			return GetList(ds);
		}

		/// <summary>
		/// 获得数据列表（分页）
		/// </summary>
		public IList<Model.SHUXING> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
            string errorMsg;
            // PageList gets the bracketed table name, a null field list and SX_ID as the key
            // column, and fills pageCount and count through its out parameters.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[SHUXING]", null, pageSize, pageIndex, fldSort, sort, strCondition, "SX_ID", false, out pageCount, out count, out errorMsg);
			return GetList(ds);
		}
		/// <summary>
		/// Pages any table and field list the caller names and returns the raw first DataTable
		/// without mapping rows to models.
		/// </summary>
		public DataTable GetList(string tablename,string fieldname,int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			string errorMsg;
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, tablename, fieldname, pageSize, pageIndex, fldSort, sort, strCondition, "SX_ID", false, out pageCount, out count, out errorMsg);
			return ds.Tables[0];
		}
		


		#endregion



		#region ExtensionMethod
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		private Model.SHUXING GetModel(DataRow r)
		{
			Model.SHUXING model=new Model.SHUXING();
			// Columns are read by name, so a result set missing any of these five columns makes
			// the DataRow indexer throw ArgumentException.
			model.SX_ID= SqlHelper.GetInt(r["SX_ID"]);
			model.SX_MC= SqlHelper.GetString(r["SX_MC"]);
			model.SX_TABLE= SqlHelper.GetString(r["SX_TABLE"]);
			model.ISDEL= SqlHelper.GetInt(r["ISDEL"]);
			model.REMARK= SqlHelper.GetString(r["REMARK"]);
			return model;
		}

		/// <summary>
		/// 得到列表
		/// </summary>
		private IList<Model.SHUXING> GetList(DataSet ds)
		{
			List<Model.SHUXING> list = new List<Model.SHUXING>();
			// Rows keep the order the procedure returned them in; an empty table yields an empty
			// list, not null.
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				list.Add(GetModel(dr));
			}

			return list;
		}
		#endregion
	}
}
