/*
 * Maps rows of the TB_GUIGE2 table to Model.TaoBao.TB_GUIGE2 objects and back, running one named
 * stored procedure per operation through SqlHelper on the LocalSqlServer connection. Writes build
 * a SqlParameter array by hand, sending null strings as DBNull. They judge success by the count
 * SqlHelper reports through its out argument. Reads fill a DataSet whose first table goes through
 * the private GetList(DataSet) and GetModel(DataRow), so every read ends in the same column
 * mapping. The class keeps no state between calls.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using DBUtility; //Please add references
using IDAL.TaoBao;

namespace SQLServerDAL.TaoBao
{
	/// <summary>
	/// 数据访问类:TB_GUIGE2
	/// </summary>
	public class TB_GUIGE2:ITB_GUIGE2
	{
		#region  ITB_GUIGE2成员

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.TaoBao.TB_GUIGE2 model)
		{
			int count;

			// The assignments below address parameters by index, so a new parameter must be
			// appended, or every later index shifted to match.
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int),
					new SqlParameter("@TN_ID", SqlDbType.Int),
					new SqlParameter("@PID", SqlDbType.Int),
					new SqlParameter("@GG_ID", SqlDbType.Int),
					new SqlParameter("@TB_MC", SqlDbType.VarChar,50),
					new SqlParameter("@TB_ID", SqlDbType.VarChar,50),
					new SqlParameter("@field1", SqlDbType.VarChar,255),
					new SqlParameter("@field2", SqlDbType.VarChar,255)};
			// @MID is output-only here: the procedure supplies the new key, and the model's MID is
			// not sent.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.TN_ID;
			parameters[2].Value = model.PID;
			parameters[3].Value = model.GG_ID;
			// Null strings are sent as DBNull.Value so the column receives SQL NULL; the same rule
			// repeats for each string field below.
			if (model.TB_MC != null)
				parameters[4].Value = model.TB_MC;
			else
				parameters[4].Value = DBNull.Value;
			
			if (model.TB_ID != null)
				parameters[5].Value = model.TB_ID;
			else
				parameters[5].Value = DBNull.Value;
			
			if (model.field1 != null)
				parameters[6].Value = model.field1;
			else
				parameters[6].Value = DBNull.Value;
			
			if (model.field2 != null)
				parameters[7].Value = model.field2;
			else
				parameters[7].Value = DBNull.Value;

			// The helper's return value is not looked at; only the out count decides the result.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_GUIGE2_ADD",parameters,out count);
			// A positive count returns the key the procedure wrote to @MID, e.g. count 1 with @MID
			// 57 returns 57; any other count returns 0.
			if(count > 0)
   			return (int)parameters[0].Value;
			else
				return 0;        
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.TaoBao.TB_GUIGE2 model)
		{
			int count;

			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int),
					new SqlParameter("@TN_ID", SqlDbType.Int),
					new SqlParameter("@PID", SqlDbType.Int),
					new SqlParameter("@GG_ID", SqlDbType.Int),
					new SqlParameter("@TB_MC", SqlDbType.VarChar,50),
					new SqlParameter("@TB_ID", SqlDbType.VarChar,50),
					new SqlParameter("@field1", SqlDbType.VarChar,255),
					new SqlParameter("@field2", SqlDbType.VarChar,255)};
			
			// Unlike Add, @MID is an input here and selects the row to change.
			parameters[0].Value = model.MID;
			parameters[1].Value = model.TN_ID;
			parameters[2].Value = model.PID;
			parameters[3].Value = model.GG_ID;
			if (model.TB_MC != null)
				parameters[4].Value = model.TB_MC;
			else
				parameters[4].Value = DBNull.Value;
			
			if (model.TB_ID != null)
				parameters[5].Value = model.TB_ID;
			else
				parameters[5].Value = DBNull.Value;
			
			if (model.field1 != null)
				parameters[6].Value = model.field1;
			else
				parameters[6].Value = DBNull.Value;
			
			if (model.field2 != null)
				parameters[7].Value = model.field2;
			else
				parameters[7].Value = DBNull.Value;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_GUIGE2_Update",parameters,out count);
			return count > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int MID)
		{
			
			int count;		
			
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_GUIGE2_Delete",parameters,out count);
			return count > 0;	
		}
        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
		{
			int count;
			SqlParameter[] parameters = {};
			// The helper's own int return is handed back as the maximum id.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_GUIGE2_GetMaxId",parameters,out count);
		}
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int MID)
		{
			int count;
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;
			int result = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_GUIGE2_Exists",parameters,out count);
			// Only a result of exactly 1 means the record exists; 0, 2 or any other value gives
			// false.
			return (result ==1 ? true : false);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.TaoBao.TB_GUIGE2 GetModel(int MID)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;

			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_GUIGE2_GetModel",parameters,"ds");
			// No row gives null rather than an exception; with several rows only the first is
			// mapped.
			if(ds.Tables[0].Rows.Count > 0)
			{
				DataRow row=ds.Tables[0].Rows[0];
				return GetModel(row);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.TaoBao.TB_GUIGE2> GetList()
		{
			SqlParameter[] parameters = {	};

			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_GUIGE2_GetList",parameters,"ds");
			return GetList(ds);
		}

        /// <summary>
		/// 获得数据列表
		/// </summary>
        public IList<Model.TaoBao.TB_GUIGE2> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string tbName = "[TB_GUIGE2]";
            string fldName = null;
            string keyName = "MID";
            string strError;
            // Paging is delegated to SqlHelper.PageList over [TB_GUIGE2] keyed on MID, and
            // pageCount and count come back from it unchanged.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, tbName, fldName, pageSize, pageIndex, fldSort, sort, strCondition, keyName, false, out pageCount, out count, out strError);
            return GetList(ds);
        }
        
        
		/// <summary>
		/// Columns are read by name, so a result set missing any of the eight makes the DataRow
		/// indexer throw ArgumentException.
		/// </summary>
		private Model.TaoBao.TB_GUIGE2 GetModel(DataRow r)
		{
			Model.TaoBao.TB_GUIGE2 model=new Model.TaoBao.TB_GUIGE2();
			model.MID= SqlHelper.GetInt(r["MID"]);			 		
			model.TN_ID= SqlHelper.GetInt(r["TN_ID"]);			 		
			model.PID= SqlHelper.GetInt(r["PID"]);			 		
			model.GG_ID= SqlHelper.GetInt(r["GG_ID"]);			 		
			model.TB_MC= SqlHelper.GetString(r["TB_MC"]);			 		
			model.TB_ID= SqlHelper.GetString(r["TB_ID"]);			 		
			model.field1= SqlHelper.GetString(r["field1"]);			 		
			model.field2= SqlHelper.GetString(r["field2"]);			 		
			return model;
		}

		/// <summary>
		/// Only the first table is read; zero rows give an empty list, never null.
		/// </summary>
		private IList<Model.TaoBao.TB_GUIGE2> GetList(DataSet ds)
		{
			List<Model.TaoBao.TB_GUIGE2> result = new List<Model.TaoBao.TB_GUIGE2>();
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				result.Add(GetModel(r));
			}
			return result;
		}
		#endregion  ITB_GUIGE2成员
	}
}
