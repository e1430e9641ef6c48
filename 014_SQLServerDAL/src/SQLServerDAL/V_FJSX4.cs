/*
 * Reads and writes V_FJSX4 records through stored procedures named sp_V_FJSX4_*, all run on
 * SqlHelper.LocalSqlServer and keyed by the string DM. Add and Update build the same thirteen
 * typed parameters. They turn null strings and DateTime.MinValue dates into SQL NULL, and they
 * judge success by the integer RunProcedure writes to its out argument. GetModel(string),
 * GetList() and the paged GetList each hand the returned DataSet to the private GetList(DataSet)
 * and GetModel(DataRow), so every row is converted the same way. The class holds no state between
 * calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.CodeDom;
using DBUtility;//Please add references
using IDAL;
using Model;
namespace SQLServerDAL
{
	/// <summary>
	///V_FJSX4
	/// </summary>
	public class V_FJSX4:IV_FJSX4
	{
		#region  BasicMethod
		public V_FJSX4()
		{}
		#region  ExtensionMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.V_FJSX4 model)
		{
			// RunProcedure fills this through its out argument, and the method counts the insert
			// as done only when the value is above zero.
			int result;
			// The assignments below address parameters by index, so parameters[i] must stay
			// aligned with this list. Inserting a parameter in the middle would shift every later
			// index.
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
			// DM is passed as it is, without the null-to-DBNull check that the other string fields
			// get below.
			parameters[0].Value = model.DM;
			// A null string becomes DBNull.Value so the procedure receives SQL NULL. For example,
			// a model whose MC was never set sends NULL for @MC.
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
			// DateTime cannot be null, so DateTime.MinValue marks "no value". A model whose JDRQ
			// was left at its default sends NULL, and any other date is sent unchanged.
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
			// BYZD3 is an int and gets no check, so an unset value goes to the procedure as 0, not
			// NULL.
			parameters[10].Value = model.BYZD3;
			if (model.BYZD4 != null)
				parameters[11].Value = model.BYZD4;
			else
				parameters[11].Value = DBNull.Value;
			if (model.BYZD5 != DateTime.MinValue)
				parameters[12].Value = model.BYZD5;
			else
				parameters[12].Value = DBNull.Value;

			// Only the out count is read here. The method's own return value is not used.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_FJSX4_ADD", parameters, out result);
			// On success the caller gets back the DM it supplied, not a key produced by the
			// database. A count of zero or less returns null.
			if (result > 0)
				return model.DM;
			else
				{
					return null;
				}
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.V_FJSX4 model)
		{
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

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_FJSX4_Update", parameters, out result);
			// True only when the reported count is above zero.
			return result > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string DM)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,6)			};
			parameters[0].Value = DM;

			// Only the key is sent. The result follows the same rule as Update: true only for a
			// count above zero.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_FJSX4_Delete", parameters, out result);
			return result > 0;
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string DM)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,6)			};
			parameters[0].Value = DM;

			// Unlike Add, Update and Delete, Exists ignores the out count and compares
			// RunProcedure's own return value with 1. Any other value, including one above 1,
			// reads as false.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_FJSX4_Exists", parameters, out result) == 1;
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.V_FJSX4 GetModel(string DM)
		{

			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,6)			};
			parameters[0].Value = DM;

			// This overload fills a DataSet whose table is named "ds". Tables[0] is read next, so
			// the procedure must return at least one result set.
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_FJSX4_GetModel", parameters, "ds");
			if (ds.Tables[0].Rows.Count > 0)
			{
				// Only the first row is mapped. An empty table returns null instead of a model.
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
		public IList<Model.V_FJSX4> GetList()
		{
			SqlParameter[] parameters = {
					};

			// The empty array is passed because the procedure takes no inputs. Whatever rows come
			// back are mapped in order, and no rows yields an empty list, not null.
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_FJSX4_GetList", parameters, "ds");
			return GetList(ds);
		}

		/// <summary>
		/// 分页
		/// </summary>
		public IList<Model.V_FJSX4> GetList(Int32 pageSize, Int32 pageIndex, string fldSort, Boolean sort, string strCondition, out Int32 pageCount, out Int32 count)
		{
			string strRecTable;
			// Paging is handed to SqlHelper.PageList, with the bracketed view name as the source
			// and "DM" as the key column. pageCount and count come straight from it, and the
			// strRecTable output is discarded.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[V_FJSX4]", null, pageSize, pageIndex, fldSort, sort, strCondition, "DM", false, out pageCount, out count, out strRecTable);
			return GetList(ds);
		}

		#endregion  ExtensionMethod

		#region private method
		/// <summary>
		/// The shared row mapper for every read path. DataRow's string indexer throws
		/// ArgumentException for a missing column, so each procedure and the paged query must
		/// return all thirteen column names used here.
		/// </summary>
		private Model.V_FJSX4 GetModel(DataRow r)
		{
			Model.V_FJSX4 model = new Model.V_FJSX4();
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


		/// <summary>
		/// Walks Tables[0] in row order and maps each row through GetModel(DataRow). An empty table
		/// gives an empty list.
		/// </summary>
		private IList<Model.V_FJSX4> GetList(DataSet ds)
		{
			List<Model.V_FJSX4> result = new List<Model.V_FJSX4>();
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				result.Add(GetModel(r));
			}
			return result;
		}
		 #endregion
		#endregion  BasicMethod
	}
}
