/*
 * Maps AUTOPROP2 records to and from Model.AUTOPROP2 objects through stored procedures and the
 * SqlHelper paging routine on the LocalSqlServer connection. The write methods fill a fixed
 * parameter array, send null optional text fields as DBNull, and judge success from the count
 * RunProcedure hands back through its out argument. The read methods get a DataSet and pass each
 * row of its first table through the private GetModel(DataRow), so single lookups and lists build
 * entities the same way. AP2_CODE is the key for Add, Update, Delete, Exists and GetModel, and it
 * is also the paging key.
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
	/// 数据访问类:AUTOPROP2
	/// </summary>
	public class AUTOPROP2:IAUTOPROP2
	{
		public AUTOPROP2()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.AUTOPROP2 model)
		{
			int result;
			// Values are assigned below by array index, so adding or reordering a parameter means
			// changing every index that follows.
			SqlParameter[] parameters = {
					new SqlParameter("@AP2_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@AP2_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@AP2_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@AP2_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@AP2_FIELD2", SqlDbType.VarChar,20)};
			parameters[0].Value = model.AP2_CODE;
			parameters[1].Value = model.AP2_NAME;
			// Only the three optional columns become DBNull when null; AP2_CODE and AP2_NAME are
			// passed exactly as the model holds them.
			if (model.AP2_NOTE != null)
				parameters[2].Value = model.AP2_NOTE;
			else
				parameters[2].Value = DBNull.Value; 
			if (model.AP2_FIELD1 != null)
				parameters[3].Value = model.AP2_FIELD1;
			else
				parameters[3].Value = DBNull.Value; 
			if (model.AP2_FIELD2 != null)
				parameters[4].Value = model.AP2_FIELD2;
			else
				parameters[4].Value = DBNull.Value; 

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_AUTOPROP2_ADD", parameters,out result);

			// The caller's own code is returned as the key, because nothing is generated here;
			// null means the procedure reported no affected rows.
			if(result > 0)
                return model.AP2_CODE;
			else
                return null;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.AUTOPROP2 model)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@AP2_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@AP2_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@AP2_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@AP2_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@AP2_FIELD2", SqlDbType.VarChar,20)};
			parameters[0].Value = model.AP2_CODE;
			parameters[1].Value = model.AP2_NAME;
			if (model.AP2_NOTE != null)
				parameters[2].Value = model.AP2_NOTE;
			else
				parameters[2].Value = DBNull.Value;
			if (model.AP2_FIELD1 != null)
				parameters[3].Value = model.AP2_FIELD1;
			else
				parameters[3].Value = DBNull.Value;
			if (model.AP2_FIELD2 != null)
				parameters[4].Value = model.AP2_FIELD2;
			else
				parameters[4].Value = DBNull.Value; 
			// AP2_CODE selects the row to change, so a count of zero from the procedure, for
			// example for an unknown code, yields false.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_AUTOPROP2_Update", parameters, out result);

			return (result > 0);
		}
			

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string AP2_CODE)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@AP2_CODE", SqlDbType.VarChar,20)};
			parameters[0].Value = AP2_CODE;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_AUTOPROP2_Delete", parameters,out result);

			return (result > 0);
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string AP2_CODE)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@AP2_CODE", SqlDbType.VarChar,20)};
			parameters[0].Value = AP2_CODE;

			// The answer comes from RunProcedure's own return value, not from the out count:
			// exactly 1 gives true and any other value gives false.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_AUTOPROP2_Exists", parameters, out result) == 1;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.AUTOPROP2 GetModel(string AP2_CODE)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@AP2_CODE", SqlDbType.VarChar,20)};
			parameters[0].Value = AP2_CODE;

			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_AUTOPROP2_GetModel", parameters, "ds");
			// If the procedure returns several rows, only the first is used; an empty first table
			// gives null.
			if (ds.Tables[0].Rows.Count > 0)
			{
				DataRow dataRow = ds.Tables[0].Rows[0];
				return GetModel(dataRow);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.AUTOPROP2> GetList()
		{
			SqlParameter[] parameters = { };
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_AUTOPROP2_GetList", parameters, "ds");
			return GetList(ds);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IList<Model.AUTOPROP2> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			string strFldName;
			// Pages over [AUTOPROP2] with AP2_CODE as the key column; pageCount and count are
			// passed on to the caller, and the field-name output is dropped.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[AUTOPROP2]", null, pageSize, pageIndex, fldSort, sort, strCondition, "AP2_CODE", false, out pageCount, out count, out strFldName);
			return GetList(ds);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IList<Model.AUTOPROP2> GetList(int pageSize, int pageIndex, string TableName, string FieldName, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			string strFldName;
			// The caller chooses the table and field list, but AP2_CODE stays the key, so the
			// source must contain that column and every column GetModel reads.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, TableName, FieldName, pageSize, pageIndex, fldSort, sort, strCondition, "AP2_CODE", false, out pageCount, out count, out strFldName);
			return GetList(ds);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		private Model.AUTOPROP2 GetModel(DataRow r)
		{
			Model.AUTOPROP2 model = new Model.AUTOPROP2();
			
				model.AP2_CODE = SqlHelper.GetString(r["AP2_CODE"]);
				model.AP2_NAME = SqlHelper.GetString(r["AP2_NAME"]);
				model.AP2_NOTE = SqlHelper.GetString(r["AP2_NOTE"]);
				model.AP2_FIELD1 = SqlHelper.GetString(r["AP2_FIELD1"]);
				model.AP2_FIELD2 = SqlHelper.GetString(r["AP2_FIELD2"]);
			
			// Reading a column that the row's table lacks throws, so SX_MC keeps its default value
			// whenever a result set has no such column.
			try
			{
				model.SX_MC = SqlHelper.GetString(r["SX_MC"]);
			}
			catch
			{
				//添加表列时防止部分SP报错
			}
			return model;

		}

		/// <summary>
		/// 将数据集转换为实体列表
		/// </summary>
		private IList<Model.AUTOPROP2> GetList(DataSet ds)
		{
			IList<Model.AUTOPROP2> list = new List<Model.AUTOPROP2>();
			// An empty first table produces an empty list, not null.
			foreach(DataRow r in ds.Tables[0].Rows)
			{
				list.Add(GetModel(r));
			}
			return list;
		}

		#endregion  BasicMethod
	}
}
