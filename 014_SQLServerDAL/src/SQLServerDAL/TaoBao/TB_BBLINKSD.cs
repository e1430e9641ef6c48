/*
 * Reads and writes rows of the TB_BBLINKSD table keyed by the int MID, converting them to and from
 * Model.TaoBao.TB_BBLINKSD objects through stored procedures on SqlHelper.LocalSqlServer. Add and
 * Update bind PID, TN_ID and TD_ID plus two optional strings, field1 and field2, and count a
 * positive out result from SqlHelper.RunProcedure as success. Exists and GetMaxId use the int that
 * RunProcedure returns instead. Reads map the first table of the returned DataSet through the
 * private GetModel(DataRow) and GetList(DataSet).
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using IDAL.TaoBao;
using DBUtility;

namespace SQLServerDAL.TaoBao
{
	/// <summary>
	/// 备注链接集合
	/// </summary>
	public class TB_BBLINKSD:ITB_BBLINKSD
	{
		public TB_BBLINKSD()
		{}

		#region  ITB_BBLINKSD 

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.TaoBao.TB_BBLINKSD model)
		{
			int _result;
			
			SqlParameter[] parameters = {
					new SqlParameter("@MID",SqlDbType.Int),
					new SqlParameter("@PID",SqlDbType.Int),
					new SqlParameter("@TN_ID",SqlDbType.Int),
					new SqlParameter("@TD_ID",SqlDbType.Int),
					new SqlParameter("@field1",SqlDbType.VarChar,255),
					new SqlParameter("@field2",SqlDbType.VarChar,255)};
			// MID is output-only in Add; sp_TB_BBLINKSD_ADD fills it.
			parameters[0].Direction = ParameterDirection.Output;
					parameters[1].Value = model.PID;
					parameters[2].Value = model.TN_ID;
					parameters[3].Value = model.TD_ID;
					// SqlClient treats a parameter whose Value is C# null as not supplied, so null
					// strings are replaced with DBNull.Value to send SQL NULL. The int fields need
					// no such check.
					if (model.field1 != null)
					parameters[4].Value = model.field1;
					else
					parameters[4].Value = DBNull.Value;
					if (model.field2 != null)
					parameters[5].Value = model.field2;
					else
					parameters[5].Value = DBNull.Value;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_BBLINKSD_ADD",parameters,out _result);
		        // On a positive _result, the new MID is read from the output parameter with an int
		        // cast; otherwise 0 is returned.
		        if (_result> 0)
				return  (int)parameters[0].Value;
			else
				return 0;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.TaoBao.TB_BBLINKSD model)
		{
			int _result;
			
			SqlParameter[] parameters = {
					new SqlParameter("@MID",SqlDbType.Int),
					new SqlParameter("@PID",SqlDbType.Int),
					new SqlParameter("@TN_ID",SqlDbType.Int),
					new SqlParameter("@TD_ID",SqlDbType.Int),
					new SqlParameter("@field1",SqlDbType.VarChar,255),
					new SqlParameter("@field2",SqlDbType.VarChar,255)};
					// Here MID is an input value, the opposite of Add, and the same null-to-DBNull
					// rule applies to both strings.
					parameters[0].Value = model.MID;
					parameters[1].Value = model.PID;
					parameters[2].Value = model.TN_ID;
					parameters[3].Value = model.TD_ID;
					if (model.field1 != null)
					parameters[4].Value = model.field1;
					else
					parameters[4].Value = DBNull.Value;
					if (model.field2 != null)
					parameters[5].Value = model.field2;
					else
					parameters[5].Value = DBNull.Value;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_BBLINKSD_Update",parameters,out _result);

			return _result>0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int MID)
		{

            int _result;
			SqlParameter[] parameters = {					
					new SqlParameter("@MID", SqlDbType.Int)};
			parameters[0].Value = MID;
			// Success is a positive _result; zero or a negative value returns false.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_BBLINKSD_Delete",parameters,out _result);
			return _result > 0;
		}

		/// <summary>
		/// 获取最大ID
		/// </summary>
		public int GetMaxId()
		{
			int _result;
			SqlParameter[] parameters = {				};
			// Returns the int that RunProcedure itself returns; _result is ignored.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_BBLINKSD_GetMaxId",parameters,out _result);
		}

		/// <summary>
		/// 是否存在
		/// </summary>
		public bool Exists(int MID)
		{
            int _result;
			SqlParameter[] parameters = {					
					new SqlParameter("@MID", SqlDbType.Int)};
			parameters[0].Value = MID;
			// Only a return value of exactly 1 means the MID exists.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_BBLINKSD_Exists", parameters, out _result) == 1;
		}

		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.TaoBao.TB_BBLINKSD GetModel(int MID)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;

			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_BBLINKSD_GetModel",parameters,"ds");
			// Only the first row of the first table is mapped; an empty result gives null.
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
        public IList<Model.TaoBao.TB_BBLINKSD> GetList()
		{
			SqlParameter[] parameters = {				};
			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_BBLINKSD_GetList",parameters,"ds");
			return GetList(ds);
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
        public IList<Model.TaoBao.TB_BBLINKSD> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
		    string result;
            // Paged read over [TB_BBLINKSD] with MID as the key column; pageCount and count pass
            // back to the caller, and the result string is discarded.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[TB_BBLINKSD]", null, pageSize, pageIndex, fldSort, sort, strCondition, "MID", false, out pageCount, out count, out result);

			return GetList(ds);
		}

        /// <summary>
        /// 获取model定义
        /// </summary>
        private Model.TaoBao.TB_BBLINKSD GetModel(DataRow r)
        {
			Model.TaoBao.TB_BBLINKSD model=new Model.TaoBao.TB_BBLINKSD();
					// Column names must match the result set, or the DataRow indexer throws
					// ArgumentException; conversion is left to SqlHelper.GetInt and GetString.
					model.MID=SqlHelper.GetInt(r["MID"]);
					model.PID=SqlHelper.GetInt(r["PID"]);
					model.TN_ID=SqlHelper.GetInt(r["TN_ID"]);
					model.TD_ID=SqlHelper.GetInt(r["TD_ID"]);
					model.field1=SqlHelper.GetString(r["field1"]);
					model.field2=SqlHelper.GetString(r["field2"]);
					return model;
        }

        /// <summary>
        /// 获取model列表
        /// </summary>
        private IList<Model.TaoBao.TB_BBLINKSD> GetList(DataSet ds)
        {
            List<Model.TaoBao.TB_BBLINKSD> Model_list = new List<Model.TaoBao.TB_BBLINKSD>();

           // Only the first table is read; an empty table gives an empty list, not null.
           foreach (DataRow r in ds.Tables[0].Rows) 
				{
                    Model_list.Add(GetModel(r));
                }
           return Model_list;
        }

		#endregion



	}
}
