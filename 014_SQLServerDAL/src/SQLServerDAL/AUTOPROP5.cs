/*
 * Maps rows of the AUTOPROP5 table to Model.AUTOPROP5 objects and back, running every operation
 * through SqlHelper against the LocalSqlServer connection. Single-record writes and lookups call
 * stored procedures with parameters keyed on @AP5_CODE. The paged reads go through
 * SqlHelper.PageList instead. Every read path passes its DataSet to the private GetList(DataSet)
 * and GetModel(DataRow) pair, so the column names those two read must be present in every result
 * set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Text;
using System.Data.SqlClient;
using IDAL;
using DBUtility;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:AUTOPROP5
	/// </summary>
	public class AUTOPROP5:IAUTOPROP5
	{
   		public AUTOPROP5()
		{}

		#region  ExtensionMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.AUTOPROP5 model)
		{
            // Returns the model's own AP5_CODE when the procedure reports at least one affected
            // row, and null otherwise. No key is generated here, so the code must already be set
            // on the model.
            SqlParameter[] parameters = {
					new SqlParameter("@AP5_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@AP5_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@AP5_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@AP5_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@AP5_FIELD2", SqlDbType.VarChar,20)};
			parameters[0].Value = model.AP5_CODE;
			parameters[1].Value = model.AP5_NAME;
			// Only the optional text fields are converted: a C# null becomes DBNull.Value so the
			// procedure receives SQL NULL. Code and name are passed unchanged.
			if (model.AP5_NOTE != null)
				parameters[2].Value = model.AP5_NOTE;
			else
				parameters[2].Value = DBNull.Value;
			if (model.AP5_FIELD1 != null)
				parameters[3].Value = model.AP5_FIELD1;
			else
				parameters[3].Value = DBNull.Value;
			if (model.AP5_FIELD2 != null)
				parameters[4].Value = model.AP5_FIELD2;
			else
				parameters[4].Value = DBNull.Value;

               int rows;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_AUTOPROP5_ADD",parameters,out rows);
			if (rows > 0)
			{
				return model.AP5_CODE;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.AUTOPROP5 model)
		{
			int rows;
			// Uses the same five parameters as Add, with AP5_CODE identifying the row to change;
			// true means at least one row was affected.
			SqlParameter[] parameters = {
					new SqlParameter("@AP5_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@AP5_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@AP5_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@AP5_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@AP5_FIELD2", SqlDbType.VarChar,20)};
			parameters[0].Value = model.AP5_CODE;
			parameters[1].Value = model.AP5_NAME;
			if (model.AP5_NOTE != null)
				parameters[2].Value = model.AP5_NOTE;
			else
				parameters[2].Value = DBNull.Value;
			if (model.AP5_FIELD1 != null)
				parameters[3].Value = model.AP5_FIELD1;
			else
				parameters[3].Value = DBNull.Value;
			if (model.AP5_FIELD2 != null)
				parameters[4].Value = model.AP5_FIELD2;
			else
				parameters[4].Value = DBNull.Value;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_AUTOPROP5_Update",parameters,out rows);
			return rows>0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string AP5_CODE)
		{
			int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@AP5_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = AP5_CODE;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_AUTOPROP5_Delete",parameters,out rows);
			return rows>0;
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string AP5_CODE)
		{
			int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@AP5_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = AP5_CODE;

			// Only a return value of exactly 1 from RunProcedure counts as existing; the out row
			// count is ignored.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_AUTOPROP5_Exists",parameters,out rows)==1;
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.AUTOPROP5 GetModel(string AP5_CODE)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@AP5_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = AP5_CODE;

			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_AUTOPROP5_GetModel",parameters,"ds");
			// Only the first row of the first table is mapped, and an empty result gives null
			// rather than an exception.
			if(ds.Tables[0].Rows.Count >0)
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
		public IList<Model.AUTOPROP5> GetList()
		{
			
			SqlParameter[] parameters = {
					};

			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_AUTOPROP5_GetList",parameters,"ds");
			return GetList(ds);
		}
		public IList<Model.AUTOPROP5> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			string strGetFields;
            // Pages over the bracketed table name with a null field list and AP5_CODE as the key
            // column. pageCount and count are filled by PageList, and the generated field string
            // is discarded.
            DataSet ds =SqlHelper.PageList(SqlHelper.LocalSqlServer, "[AUTOPROP5]", null, pageSize, pageIndex, fldSort, sort, strCondition, "AP5_CODE", false, out pageCount, out count,out strGetFields);

			return GetList(ds);
		}

		public IList<Model.AUTOPROP5> GetList(int pageSize, int pageIndex, string TableName,string FieldName,string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			string strGetFields;
            // The caller's table and field list are passed through unchanged, but the rows still
            // go through GetModel(DataRow), so the selected columns must include all five AP5
            // fields.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, TableName, FieldName, pageSize, pageIndex, fldSort, sort, strCondition, "AP5_CODE", false, out pageCount, out count,out strGetFields);

			return GetList(ds);
		}
	

		private Model.AUTOPROP5 GetModel(DataRow r)
		{
			Model.AUTOPROP5 model = new Model.AUTOPROP5();
			model.AP5_CODE = SqlHelper.GetString(r["AP5_CODE"]);
			model.AP5_NAME = SqlHelper.GetString(r["AP5_NAME"]);
			model.AP5_NOTE = SqlHelper.GetString(r["AP5_NOTE"]);
			model.AP5_FIELD1 = SqlHelper.GetString(r["AP5_FIELD1"]);
			model.AP5_FIELD2 = SqlHelper.GetString(r["AP5_FIELD2"]);
            // SX_MC appears only in some result sets. When the column is missing, the DataRow
            // indexer throws and the empty catch leaves SX_MC at its default, so both shapes map.
            try
            {
                model.SX_MC = SqlHelper.GetString(r["SX_MC"]);
            }
            catch
            {
            }
            return model;
		}
		private IList<Model.AUTOPROP5> GetList(DataSet ds)
		{
			List<Model.AUTOPROP5> modelList = new List<Model.AUTOPROP5>();

            // Reads only the first table; an empty table yields an empty list, never null.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                modelList.Add(GetModel(row));
            }

			return modelList;
		}
		#endregion  ExtensionMethod
    }
}
