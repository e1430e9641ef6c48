/*
 * Maps Model.Area objects to and from the sp_Area_* stored procedures through SqlHelper on the
 * SqlHelper.LocalSqlServer connection. Add, Update and Delete fill typed SqlParameter arrays, run
 * a procedure and count success only when its out result is above zero. Reads take the first table
 * of a DataSet and map it through the private GetModel(DataRow) and GetList(DataSet), so all
 * public reads share one column mapping. No instance state is kept, so calls can come in any
 * order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Model;
using DBUtility;//Please add references
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:Area
	/// </summary>
	public class Area:IDAL.IArea
	{
		public Area()
		{}
		#region BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.Area model)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@CityId", SqlDbType.Char,6),
					new SqlParameter("@AreaId", SqlDbType.Char,6),
					new SqlParameter("@AreaName", SqlDbType.VarChar,50),
					new SqlParameter("@IsDel", SqlDbType.Char,1)};
			// Model values are assigned as they are, with no null-to-DBNull step like the one
			// V_CARSET uses.
			parameters[0].Value = model.CityId;
			parameters[1].Value = model.AreaId;
			parameters[2].Value = model.AreaName;
			parameters[3].Value = model.IsDel;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_Area_ADD", parameters, out result);
			// Any positive result returns model.CityId, not AreaId. For example, result 1 gives
			// the city key and result 0 gives null.
			if (result > 0)
				return model.CityId;
			else
				return null;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Area model)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@CityId", SqlDbType.Char,6),
					new SqlParameter("@AreaId", SqlDbType.Char,6),
					new SqlParameter("@AreaName", SqlDbType.VarChar,50),
					new SqlParameter("@IsDel", SqlDbType.Char,1)};
			parameters[0].Value = model.CityId;
			parameters[1].Value = model.AreaId;
			parameters[2].Value = model.AreaName;
			parameters[3].Value = model.IsDel;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_Area_Update", parameters, out result);
			// Result 1 gives true and 0 gives false.
			return result > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string CityId)
		{
			int result;
			SqlParameter[] parameters = { new SqlParameter("@CityId", SqlDbType.Char, 6) };
			parameters[0].Value = CityId;

			// Delete is keyed on CityId only.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_Area_Delete", parameters, out result);
			return result > 0;
		}


		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string CityId)
		{
			int result;
			SqlParameter[] parameters = { new SqlParameter("@CityId", SqlDbType.Char, 6) };
			parameters[0].Value = CityId;

			// Compares the call's own return value with 1 and leaves the out result unused.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_Area_Exists", parameters, out result) == 1;
		}


		public Model.Area GetModel(string AreaId)
		{
			// The lookup is by AreaId, sent under the name @Areaid.
			SqlParameter[] parameters = {
					new SqlParameter("@Areaid", SqlDbType.Char,6)			};
			parameters[0].Value = AreaId;


			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_Area_GetModel", parameters, "ds");
			if (ds.Tables[0].Rows.Count > 0)
			{
				DataRow row = ds.Tables[0].Rows[0];
				return GetModel(row);
			}
			else
			{
				return null;
			}
		}

		public IList<Model.Area> GetList(string CityID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@CityId", SqlDbType.VarChar,20)};
			parameters[0].Value = CityID;
        
			// CityID is declared VarChar(20) here, not the Char(6) the writes use.
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_Area_GetList", parameters, "ds");        
			return GetList(ds);
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
        public IList<Model.Area> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			string tblName = "[Area]";
			string fldName = null;
			string strWhere = strCondition;

			string fldOrder = "CityId";
			bool desc = false;
			string newSql = null;
			// The table, a null field list and the fixed ascending CityId order go to PageList
			// along with the caller's sort and raw condition. pageCount and count come back from
			// PageList, and newSql is dropped.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, tblName, fldName, pageSize, pageIndex,fldSort,sort, strWhere,fldOrder, desc, out pageCount, out count, out newSql);
			return GetList(ds);
		}

		#endregion  BasicMethod
		#region  ExtensionMethod
		private Model.Area GetModel(DataRow r)
		{
			Model.Area m = new Model.Area();
			// If a named column is missing from the result set, the DataRow indexer throws
			// ArgumentException.
			m.CityId = SqlHelper.GetString(r["CityId"]);
			m.AreaId = SqlHelper.GetString(r["AreaId"]);
			m.AreaName = SqlHelper.GetString(r["AreaName"]);
			m.IsDel = SqlHelper.GetString(r["IsDel"]);
			return m;
		}
		private IList<Model.Area> GetList(DataSet ds)
		{
			// An empty first table yields an empty list, not null.
			IList<Model.Area> l = new List<Model.Area>();
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				l.Add(GetModel(r));
			}
			return l;
		}
		#endregion  ExtensionMethod
	}
}
