/*
 * Maps rows of the FJSX5 table to and from Model.FJSX5 objects through stored procedures that
 * SqlHelper runs on SqlHelper.LocalSqlServer. The write methods turn null strings into DBNull and
 * report success from the count that RunProcedure returns through its out argument. The read
 * methods send each row of the first result table through the private GetModel(DataRow). One
 * paging overload lets the caller name the table and field list. GetModel(DataRow) also picks up
 * an SX_MC column when the row carries one, so such wider result sets map without extra code.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility; //Please add references
using System.Collections;
using Model;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:FJSX5
	/// </summary>
	public class FJSX5:IDAL.IFJSX5
	{
		public FJSX5()
		{}
		#region  BasicMethod

		/// <summary>
		/// Inserts via sp_FJSX5_ADD and returns SXDM when the reported count is positive, otherwise
		/// null. SXDM is sent as given, while SXMC, XTMR, BYZD1 and BYZD2 become DBNull when null.
		/// </summary>
		public string Add(Model.FJSX5 model)
		{
			int resint;
			SqlParameter[] parameters = {
					new SqlParameter("@SXDM", SqlDbType.VarChar,6),
					new SqlParameter("@SXMC", SqlDbType.VarChar,50),
					new SqlParameter("@XTMR", SqlDbType.VarChar,1),
					new SqlParameter("@BYZD1", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.Decimal)};
			parameters[0].Value = model.SXDM;
			if (model.SXMC != null)
				parameters[1].Value = model.SXMC;
			else
				parameters[1].Value = DBNull.Value;
			if (model.XTMR != null)
				parameters[2].Value = model.XTMR;
			else
				parameters[2].Value = DBNull.Value;
			if (model.BYZD1 != null)
				parameters[3].Value = model.BYZD1;
			else
				parameters[3].Value = DBNull.Value;
			if (model.BYZD2 != null)
				parameters[4].Value = model.BYZD2;
			else
				parameters[4].Value = DBNull.Value;
			// BYZD3 (Int) and BYZD4 (Decimal) are assigned directly, without the null check used
			// for the string columns above.
			parameters[5].Value = model.BYZD3;
			parameters[6].Value = model.BYZD4;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_FJSX5_ADD", parameters, out resint);
			if (resint > 0)
				return model.SXDM;
			else
				return null;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.FJSX5 model)
		{
			// Uses the same seven parameters and null handling as Add, sent to sp_FJSX5_Update,
			// and returns true only when the reported count is above zero.
			int resint;
			SqlParameter[] parameters = {
					new SqlParameter("@SXDM", SqlDbType.VarChar,6),
					new SqlParameter("@SXMC", SqlDbType.VarChar,50),
					new SqlParameter("@XTMR", SqlDbType.VarChar,1),
					new SqlParameter("@BYZD1", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.Decimal)};
			parameters[0].Value = model.SXDM;
			if (model.SXMC != null)
				parameters[1].Value = model.SXMC;
			else
				parameters[1].Value = DBNull.Value;
			if (model.XTMR != null)
				parameters[2].Value = model.XTMR;
			else
				parameters[2].Value = DBNull.Value;
			if (model.BYZD1 != null)
				parameters[3].Value = model.BYZD1;
			else
				parameters[3].Value = DBNull.Value;
			if (model.BYZD2 != null)
				parameters[4].Value = model.BYZD2;
			else
				parameters[4].Value = DBNull.Value;
			parameters[5].Value = model.BYZD3;
			parameters[6].Value = model.BYZD4;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_FJSX5_Update", parameters, out resint);
			return resint > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string SXDM)
		{
			int resint;
			SqlParameter[] parameters = {
					new SqlParameter("@SXDM", SqlDbType.VarChar,6)			};
			parameters[0].Value = SXDM;

			// Returns true only when sp_FJSX5_Delete reports a count above zero.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_FJSX5_Delete", parameters, out resint);
			return resint > 0;
		}
		public bool Exists(string SXDM)
		{
			int resint;
			SqlParameter[] parameters = {
					new SqlParameter("@SXDM", SqlDbType.VarChar,6)			};
			parameters[0].Value = SXDM;

			// This tests RunProcedure's return value, not resint, and only exactly 1 means the
			// code exists.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_FJSX5_Exists", parameters, out resint) == 1;
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.FJSX5 GetModel(string SXDM)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@SXDM", SqlDbType.VarChar,6)			};
			parameters[0].Value = SXDM;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_FJSX5_GetModel", parameters, "ds");
			// Only the first row of the first table is used, and no rows gives null.
			if ( ds.Tables[0].Rows.Count > 0)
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
		public IList<Model.FJSX5> GetList()
		{
			SqlParameter[] parameters = new SqlParameter[0];
			// No arguments are supplied, and every returned row becomes one model.
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_FJSX5_GetList", parameters, "ds");
			return GetList(ds);
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public IList<Model.FJSX5> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			string countInfo;
            // Pages over [FJSX5] with a null field argument. pageCount and count come back from
            // PageList.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[FJSX5]", null, pageSize, pageIndex, fldSort, sort, strCondition, "SXDM", false, out pageCount, out count, out countInfo);
			return GetList(ds);
		}

        //带入表名和字段名一起查询的方法
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public IList<Model.FJSX5> GetList(int pageSize, int pageIndex, string TableName, string FieldName,string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            // Works like the overload above, but the caller supplies the table and field list in
            // place of [FJSX5] and null. The returned rows can therefore hold extra columns, such
            // as SX_MC, which GetModel(DataRow) picks up.
            string countInfo;
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, TableName, FieldName, pageSize, pageIndex, fldSort, sort, strCondition, "SXDM", false, out pageCount, out count, out countInfo);
            return GetList(ds);
        }

		#endregion  BasicMethod
		#region  ExtensionMethod
		private Model.FJSX5 GetModel(DataRow r)
		{
			 Model.FJSX5 model=new Model.FJSX5();
			  // The base columns are read with GetString, GetInt and GetDecimal, and each must be
			  // present in any row passed in, or the DataRow indexer throws.
			  model.SXDM= SqlHelper.GetString(r["SXDM"]);
 model.SXMC= SqlHelper.GetString(r["SXMC"]);
 model.XTMR= SqlHelper.GetString(r["XTMR"]);
 model.BYZD1= SqlHelper.GetString(r["BYZD1"]);
 model.BYZD2= SqlHelper.GetString(r["BYZD2"]);
 model.BYZD3= SqlHelper.GetInt(r["BYZD3"]);
 model.BYZD4= SqlHelper.GetDecimal(r["BYZD4"]);
			

         //为扩展类添加和非基础类实体对象相关的属性
            try { model.SX_MC = SqlHelper.GetString(r["SX_MC"]); }
            catch { }

			// Here SX_MC holds the column's value only if the row had an SX_MC column. Otherwise
			// the indexer's exception was swallowed, and SX_MC keeps whatever value Model.FJSX5
			// gives it on construction.
			return model;
		}

		private IList<Model.FJSX5> GetList(DataSet ds)
		{
			// Keeps the row order, and an empty first table gives an empty list.
			List<Model.FJSX5> list = new List<Model.FJSX5>();
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				list.Add(GetModel(r));
			}
			return list;
		}
		#endregion  ExtensionMethod
	}
}
