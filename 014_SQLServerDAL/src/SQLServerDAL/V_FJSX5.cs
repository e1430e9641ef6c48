/*
 * Maps V_FJSX5 records to Model.V_FJSX5 objects by calling stored procedures named sp_V_FJSX5_*
 * through SqlHelper.RunProcedure on the LocalSqlServer connection. Add and Update send the same
 * thirteen parameters in the same order, turning null strings and DateTime.MinValue dates into
 * DBNull.Value, and read success from the procedure's out result. GetModel and the parameterless
 * GetList read DataSets back and convert rows with the private GetModel(DataRow). Paging does not
 * use the procedures and goes to SqlHelper.PageList against [V_FJSX5] directly. The class keeps no
 * state between calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility; 
using IDAL;
using Model; 
 
namespace SQLServerDAL
{
	 
	/// <summary>
	/// 数据访问类:V_FJSX5
	/// </summary>
	public class V_FJSX5:IV_FJSX5
	{ 
		
		public V_FJSX5()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string  Add(Model.V_FJSX5 model)
		{
				// The order, types and sizes here must match the procedure's parameters. Update
				// rebuilds the identical array, so a column change has to be made in both places
				// and in GetModel(DataRow).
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
			// DM is the key and is passed as it stands. Each optional text field below maps null
			// to DBNull.Value, so the procedure receives SQL NULL.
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
			// DateTime.MinValue marks an unset date and is sent as NULL. The value itself lies
			// below the range that SqlDbType.DateTime can hold.
			if (model.JDRQ != System.DateTime.MinValue)
			    parameters[6].Value = model.JDRQ;
			else
			    parameters[6].Value = DBNull.Value;
			if (model.XGRQ != System.DateTime.MinValue)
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
			// BYZD3 is sent as it stands, with no NULL mapping, unlike every other optional field.
			parameters[10].Value = model.BYZD3;
			if (model.BYZD4 != null)
			    parameters[11].Value = model.BYZD4;
			else
			    parameters[11].Value = DBNull.Value;
			if (model.BYZD5 != System.DateTime.MinValue)
			    parameters[12].Value = model.BYZD5;
			else
			    parameters[12].Value = DBNull.Value;

			int result;
			// The out result of the procedure call decides success. Add returns the caller's DM
			// when that result is positive, and null otherwise.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_V_FJSX5_ADD",parameters,out result);
			if (result>0)
			    return model.DM;
			else
			    return null;
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.V_FJSX5 model)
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
			if (model.JDRQ != System.DateTime.MinValue)
			    parameters[6].Value = model.JDRQ;
			else
			    parameters[6].Value = DBNull.Value;
			if (model.XGRQ != System.DateTime.MinValue)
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
			if (model.BYZD5 != System.DateTime.MinValue)
			    parameters[12].Value = model.BYZD5;
			else
			    parameters[12].Value = DBNull.Value;

			int result;
			// Uses the same mapping as Add. Returns true when the procedure's out result is
			// positive.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_V_FJSX5_Update",parameters,out result);
			return result > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string DM)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,6)			};
			parameters[0].Value = DM;

			int result;
			// Deletes by key only, and success again comes from the out result.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_V_FJSX5_Delete",parameters,out result);
			return result>0;
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string DM)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,6)			};
			parameters[0].Value = DM;

			int result;
			// Here the method's return value, not the out result, is compared with 1. Any other
			// value gives false.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_V_FJSX5_Exists",parameters,out result) == 1;
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.V_FJSX5 GetModel(string DM)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,6)			};
			parameters[0].Value = DM;

			// The DataSet table is named ds. Only the first row of the first table is used, and an
			// empty result returns null.
			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_V_FJSX5_GetModel",parameters,"ds");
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
		public IList<Model.V_FJSX5> GetList()
		{
			// No arguments are passed, so no filter is applied and whatever rows the procedure
			// returns are converted.
			SqlParameter[] parameters = {};
			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_V_FJSX5_GetList",parameters,"ds");
			return GetList(ds);
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IList<Model.V_FJSX5> GetList(int pageSize,int pageIndex,string fldSort,bool sort,string strCondition,out int pageCount,out int count)
		{
			string SQLString;
			// Queries [V_FJSX5] through PageList with DM as the key column. pageCount and count
			// come back through out parameters, and SQLString is not used.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[V_FJSX5]", null, pageSize, pageIndex, fldSort, sort, strCondition, "DM",false, out pageCount, out count, out SQLString); 
			return GetList(ds);
		}
		#endregion  BasicMethod

		#region 数据访问方法
		private Model.V_FJSX5 GetModel(DataRow r)
		{
			Model.V_FJSX5 model=new Model.V_FJSX5();
				// Each cell is read by column name, so every result set passed here must contain
				// all thirteen columns or the indexer throws. SqlHelper's GetString, GetDateTime
				// and GetInt convert each cell.
				model.DM=SqlHelper.GetString(r["DM"]);
				model.MC=SqlHelper.GetString(r["MC"]);
				model.XTMR=SqlHelper.GetString(r["XTMR"]);
				model.QYBJ=SqlHelper.GetString(r["QYBJ"]);
				model.TYBJ=SqlHelper.GetString(r["TYBJ"]);
				model.NOTE=SqlHelper.GetString(r["NOTE"]);
				model.JDRQ=SqlHelper.GetDateTime(r["JDRQ"]);
				model.XGRQ=SqlHelper.GetDateTime(r["XGRQ"]);
				model.BYZD1=SqlHelper.GetString(r["BYZD1"]);
				model.BYZD2=SqlHelper.GetString(r["BYZD2"]);
				model.BYZD3=SqlHelper.GetInt(r["BYZD3"]);
				model.BYZD4=SqlHelper.GetString(r["BYZD4"]);
				model.BYZD5=SqlHelper.GetDateTime(r["BYZD5"]);
			return model;
		}

		private IList<Model.V_FJSX5> GetList(DataSet ds)
		{
			List<Model.V_FJSX5> models=new List<Model.V_FJSX5>();
			// An empty first table yields an empty list, not null.
			foreach(DataRow r in ds.Tables[0].Rows)
			{
				models.Add(GetModel(r));
			}
			return models;
		}
        #endregion  数据访问方法
    }
} 
