/*
 * Maps TRANER records between Model.TRANER objects and SQL Server through stored procedures that
 * SqlHelper runs on the LocalSqlServer connection. Add, Update and Delete each build a typed
 * parameter array and copy model fields into it, sending null strings as DBNull. They judge
 * success by whether the out value reported by RunProcedure is above zero. The read methods get a
 * DataSet either from a procedure or from SqlHelper.PageList. They pass its first table to the
 * private GetList(DataSet), which turns each row into a model through the private
 * GetModel(DataRow). Records are keyed by the string TRANER_CODE, which the caller supplies.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;//Please add references
using Model;

namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:TRANER
	/// </summary>
	public class TRANER:IDAL.ITRANER
	{
		public TRANER()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.TRANER model)
		{
			// RunProcedure fills this value, and only whether it is above zero decides between
			// returning the caller's code and returning null.
			int result;
			// Every assignment below reaches a parameter by its position in this array, so adding
			// or moving a parameter means renumbering every later index.
			SqlParameter[] parameters = {
					new SqlParameter("@TRANER_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@TRANER_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@TRANER_CONTACTER", SqlDbType.VarChar,100),
					new SqlParameter("@TRANER_PHONE1", SqlDbType.VarChar,100),
					new SqlParameter("@TRANER_PHONE2", SqlDbType.VarChar,100),
					new SqlParameter("@TRANER_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@TRANER_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@TRANER_FIELD2", SqlDbType.VarChar,20),
					new SqlParameter("@Img_Width", SqlDbType.Decimal),
					new SqlParameter("@Img_Heigth", SqlDbType.Decimal),
					new SqlParameter("@Image", SqlDbType.VarChar,50),
					new SqlParameter("@TRANER_AFTER", SqlDbType.Int),
					new SqlParameter("@TRANER_STOP", SqlDbType.Int)};
			// Code and name are passed as they are. They do not get the null-to-DBNull swap that
			// the optional text fields below receive.
			parameters[0].Value = model.TRANER_CODE;
			parameters[1].Value = model.TRANER_NAME;
			// An optional string that is null is sent as DBNull.Value, so the column is stored as
			// SQL NULL instead of the parameter being left without a value.
			if (model.TRANER_CONTACTER != null)
				parameters[2].Value = model.TRANER_CONTACTER;
			else
				parameters[2].Value = DBNull.Value;
			if (model.TRANER_PHONE1 != null)
				parameters[3].Value = model.TRANER_PHONE1;
			else
				parameters[3].Value = DBNull.Value;
			if (model.TRANER_PHONE2 != null)
				parameters[4].Value = model.TRANER_PHONE2;
			else
				parameters[4].Value = DBNull.Value;
			if (model.TRANER_NOTE != null)
				parameters[5].Value = model.TRANER_NOTE;
			else
				parameters[5].Value = DBNull.Value;
			if (model.TRANER_FIELD1 != null)
				parameters[6].Value = model.TRANER_FIELD1;
			else
				parameters[6].Value = DBNull.Value;
			if (model.TRANER_FIELD2 != null)
				parameters[7].Value = model.TRANER_FIELD2;
			else
				parameters[7].Value = DBNull.Value;
			// Width, height and the two int fields are assigned directly, with no DBNull
			// substitution, so the model's current values are always sent.
			parameters[8].Value = model.Img_Width;
			parameters[9].Value = model.Img_Heigth;
			if (model.Image != null)
				parameters[10].Value = model.Image;
			else
				parameters[10].Value = DBNull.Value;
			parameters[11].Value = model.TRANER_AFTER;
			parameters[12].Value = model.TRANER_STOP;	

			// For example, a reported result of 1 returns the caller's own TRANER_CODE, while 0 or
			// a negative value returns null. Callers should therefore test the return for null.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TRANER_ADD", parameters, out result);
			if (result > 0)
			{
				return model.TRANER_CODE;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.TRANER model)
		{
			int result;
			// The positions here differ from Add: TRANER_STOP sits at index 5, so the indexes in
			// this method cannot be copied from Add or the values would land in the wrong
			// parameters.
			SqlParameter[] parameters = {
					new SqlParameter("@TRANER_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@TRANER_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@TRANER_CONTACTER", SqlDbType.VarChar,100),
					new SqlParameter("@TRANER_PHONE1", SqlDbType.VarChar,100),
					new SqlParameter("@TRANER_PHONE2", SqlDbType.VarChar,100),
					new SqlParameter("@TRANER_STOP", SqlDbType.Int),
					new SqlParameter("@TRANER_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@TRANER_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@TRANER_FIELD2", SqlDbType.VarChar,20),
					new SqlParameter("@Img_Width", SqlDbType.Decimal),
					new SqlParameter("@Img_Heigth", SqlDbType.Decimal),
					new SqlParameter("@Image", SqlDbType.VarChar,50),
					new SqlParameter("@TRANER_AFTER", SqlDbType.Int)};
			parameters[0].Value = model.TRANER_CODE;
			parameters[1].Value = model.TRANER_NAME;
			if (model.TRANER_CONTACTER != null)
				parameters[2].Value = model.TRANER_CONTACTER;
			else
				parameters[2].Value = DBNull.Value;
			if (model.TRANER_PHONE1 != null)
				parameters[3].Value = model.TRANER_PHONE1;
			else
				parameters[3].Value = DBNull.Value;
			if (model.TRANER_PHONE2 != null)
				parameters[4].Value = model.TRANER_PHONE2;
			else
				parameters[4].Value = DBNull.Value;
				// TRANER_STOP is always sent. The if/else blocks around it only decide between a
				// string and DBNull for the text fields.
				parameters[5].Value = model.TRANER_STOP;
			if (model.TRANER_NOTE != null)
				parameters[6].Value = model.TRANER_NOTE;
			else
				parameters[6].Value = DBNull.Value;
			if (model.TRANER_FIELD1 != null)
				parameters[7].Value = model.TRANER_FIELD1;
			else
				parameters[7].Value = DBNull.Value;
			if (model.TRANER_FIELD2 != null)
				parameters[8].Value = model.TRANER_FIELD2;
			else
				parameters[8].Value = DBNull.Value;
			parameters[9].Value = model.Img_Width;
			parameters[10].Value = model.Img_Heigth;
			if (model.Image != null)
				parameters[11].Value = model.Image;
			else
				parameters[11].Value = DBNull.Value;
			parameters[12].Value = model.TRANER_AFTER;	

			// The method returns true only when the reported result is above zero, so a reported 0
			// gives false.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TRANER_Update", parameters, out  result);

			if (result > 0)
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
		public bool Delete(string TRANER_CODE)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@TRANER_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = TRANER_CODE;

			// Delete uses the same success rule as Update: true only for a result above zero.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TRANER_Delete", parameters, out result);
			return result > 0;
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string TRANER_CODE)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@TRANER_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = TRANER_CODE;

			// Unlike the write methods, Exists reads the answer from RunProcedure's return value,
			// and only an exact 1 counts as found. The out result is not consulted.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TRANER_Exists", parameters, out result) == 1;
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.TRANER GetModel(string TRANER_CODE)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@TRANER_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = TRANER_CODE;


			// Only the first table is read. An empty table gives null, and if several rows come
			// back only the first is mapped.
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TRANER_GetModel", parameters, "ds");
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
		/// 得到所有的列表
		/// </summary>
		public System.Collections.Generic.IList<Model.TRANER>  GetList()
		{
			SqlParameter[] parameters = {}; 
			// The procedure decides the row set and its order. The rows are mapped through the
			// shared GetList(DataSet).
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TRANER_GetList", parameters,"ds");
			return GetList(ds);
		}

        /// <summary>
        /// 得到有效的列表
        /// </summary>
        public System.Collections.Generic.IList<Model.TRANER> GetList(bool yx)
        {
            SqlParameter[] parameters = {};
            // This overload differs from GetList() only in calling sp_TRANER_GetList_YX, so which
            // rows count as valid is decided by that procedure.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TRANER_GetList_YX", parameters, "ds");
            return GetList(ds);
        }

		/// <summary>
		/// 分页器
		/// </summary>
		public System.Collections.Generic.IList<Model.TRANER> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition,
																out int pageCount, out int count)
		{
            string strFieldKeys;
			 // Paging and counting are left to SqlHelper.PageList over the [TRANER] table, with
			 // TRANER_CODE as the key column. It fills pageCount and count, and the field-key
			 // string it also returns is not read here.
			 DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[TRANER]", null, pageSize, pageIndex, fldSort, sort, strCondition, 
			"TRANER_CODE", false, out pageCount, out  count,out strFieldKeys);

			return GetList(ds);
		}

		#endregion  BasicMethod

		#region 扩展方法

		#region 对象实体绑定数据
		/// <summary>
		/// 对象实体绑定数据
		/// </summary>
		/// <param name="r">r</param>
		/// <returns></returns>
		private Model.TRANER GetModel(DataRow r)

		{
			// Every column is read by name through the SqlHelper converter for its model type. The
			// row must therefore contain all thirteen columns named here, or the DataRow indexer
			// throws.
			Model.TRANER model = new Model.TRANER();
			model.TRANER_CODE = SqlHelper.GetString(r["TRANER_CODE"]);
			model.TRANER_NAME = SqlHelper.GetString(r["TRANER_NAME"]);
			model.TRANER_CONTACTER = SqlHelper.GetString(r["TRANER_CONTACTER"]);
			model.TRANER_PHONE1 = SqlHelper.GetString(r["TRANER_PHONE1"]);
			model.TRANER_PHONE2 = SqlHelper.GetString(r["TRANER_PHONE2"]);
			model.TRANER_STOP = SqlHelper.GetInt(r["TRANER_STOP"]);
			model.TRANER_NOTE = SqlHelper.GetString(r["TRANER_NOTE"]);
			model.TRANER_FIELD1 = SqlHelper.GetString(r["TRANER_FIELD1"]);
			model.TRANER_FIELD2 = SqlHelper.GetString(r["TRANER_FIELD2"]);
			model.Img_Width = SqlHelper.GetDecimal(r["Img_Width"]);
			model.Img_Heigth = SqlHelper.GetDecimal(r["Img_Heigth"]);
			model.Image = SqlHelper.GetString(r["Image"]);
			model.TRANER_AFTER = SqlHelper.GetInt(r["TRANER_AFTER"]);
			return model;
		}
		#endregion

		#region 对象集绑定数据
		/// <summary>
		/// 对象集绑定数据
		/// </summary>
		/// <param name="ds">集合</param>
		/// <returns></returns>
		private System.Collections.Generic.IList<Model.TRANER> GetList(DataSet ds)

		{
			System.Collections.Generic.List<Model.TRANER> list = new System.Collections.Generic.List<Model.TRANER>();
			// Only the first table of the DataSet is used. An empty table yields an empty list,
			// not null.
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				list.Add(GetModel(r));
			}
			return list;
		}
		#endregion
		#endregion
	}
}
