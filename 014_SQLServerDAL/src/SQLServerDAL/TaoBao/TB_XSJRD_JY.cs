/*
 * Maps TB_XSJRD_JY records between Model.TaoBao.TB_XSJRD_JY objects and SQL Server through stored
 * procedures that SqlHelper runs on the LocalSqlServer connection. Records are keyed by the int
 * MID. Add reads MID back from an output parameter after the insert procedure runs, while Update,
 * Delete, Exists and GetModel send it as input. The write methods copy model fields into a
 * positional parameter array, sending null strings and DateTime.MinValue as DBNull, and treat an
 * out result above zero as success. The read methods pass the first table of a DataSet to the
 * private GetList(DataSet), which builds one model per row through the private GetModel(DataRow).
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;//Please add references
namespace SQLServerDAL.TaoBao
{
	/// <summary>
	/// 数据访问类:TB_XSJRD_JY
	/// </summary>
	public class TB_XSJRD_JY:IDAL.TaoBao.ITB_XSJRD_JY
	{
		public TB_XSJRD_JY()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.TaoBao.TB_XSJRD_JY model)
		{
			// RunProcedure fills this value. Add returns the new key only when it is above zero.
			int result;
			// Values are assigned by position below, so the order here must stay in step with
			// every index used in this method.
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int),
					new SqlParameter("@PID", SqlDbType.Int),
					new SqlParameter("@TN_ID", SqlDbType.Int),
					new SqlParameter("@alipay_no", SqlDbType.VarChar,50),
					new SqlParameter("@payment", SqlDbType.VarChar,50),
					new SqlParameter("@status", SqlDbType.VarChar,50),
					new SqlParameter("@type", SqlDbType.VarChar,50),
					new SqlParameter("@created", SqlDbType.DateTime),
					new SqlParameter("@seller_rate", SqlDbType.Int),
					new SqlParameter("@buyer_rate", SqlDbType.Int),
					new SqlParameter("@seller_rate_content", SqlDbType.Text),
					new SqlParameter("@buyer_rate_content", SqlDbType.Text),
					new SqlParameter("@field1", SqlDbType.VarChar,255),
					new SqlParameter("@field2", SqlDbType.VarChar,255)};
			// Making @MID an output parameter lets the insert procedure hand back the key it
			// assigned. Add reads that key from parameters[0] after the call.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[0].Value = model.MID;
			parameters[1].Value = model.PID;
			parameters[2].Value = model.TN_ID;
			// A null string is sent as DBNull.Value so the column is stored as SQL NULL.
			if (model.alipay_no != null)
				parameters[3].Value = model.alipay_no;
			else
				parameters[3].Value = DBNull.Value;
			if (model.payment != null)
				parameters[4].Value = model.payment;
			else
				parameters[4].Value = DBNull.Value;
			if (model.status != null)
				parameters[5].Value = model.status;
			else
				parameters[5].Value = DBNull.Value;
			if (model.type != null)
				parameters[6].Value = model.type;
			else
				parameters[6].Value = DBNull.Value;
			// A DateTime cannot be null, so DateTime.MinValue marks an unset date and is sent as
			// DBNull. That value also lies below the range of the SQL datetime type.
			if (model.created != DateTime.MinValue)
				parameters[7].Value = model.created;
			else
				parameters[7].Value = DBNull.Value;
			// The two rating ints, like MID, PID and TN_ID, are assigned directly with no DBNull
			// substitution.
			parameters[8].Value = model.seller_rate;
			parameters[9].Value = model.buyer_rate;
			if (model.seller_rate_content != null)
				parameters[10].Value = model.seller_rate_content;
			else
				parameters[10].Value = DBNull.Value;
			if (model.buyer_rate_content != null)
				parameters[11].Value = model.buyer_rate_content;
			else
				parameters[11].Value = DBNull.Value;
			if (model.field1 != null)
				parameters[12].Value = model.field1;
			else
				parameters[12].Value = DBNull.Value;
			if (model.field2 != null)
				parameters[13].Value = model.field2;
			else
				parameters[13].Value = DBNull.Value;

			// For example, if the procedure reports a result of 1 and sets @MID to 57, Add returns
			// 57. A result of 0 or below returns 0, so 0 means the insert was not confirmed.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_JY_ADD", parameters, out result);
			if (result > 0)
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
		public bool Update(Model.TaoBao.TB_XSJRD_JY model)
		{
			int result;
			// The layout matches Add, but @MID stays an input parameter here and carries the key
			// of the row to change.
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int),
					new SqlParameter("@PID", SqlDbType.Int),
					new SqlParameter("@TN_ID", SqlDbType.Int),
					new SqlParameter("@alipay_no", SqlDbType.VarChar,50),
					new SqlParameter("@payment", SqlDbType.VarChar,50),
					new SqlParameter("@status", SqlDbType.VarChar,50),
					new SqlParameter("@type", SqlDbType.VarChar,50),
					new SqlParameter("@created", SqlDbType.DateTime),
					new SqlParameter("@seller_rate", SqlDbType.Int),
					new SqlParameter("@buyer_rate", SqlDbType.Int),
					new SqlParameter("@seller_rate_content", SqlDbType.Text),
					new SqlParameter("@buyer_rate_content", SqlDbType.Text),
					new SqlParameter("@field1", SqlDbType.VarChar,255),
					new SqlParameter("@field2", SqlDbType.VarChar,255)};
			parameters[0].Value = model.MID;
			parameters[1].Value = model.PID;
			parameters[2].Value = model.TN_ID;
			if (model.alipay_no != null)
				parameters[3].Value = model.alipay_no;
			else
				parameters[3].Value = DBNull.Value;
			if (model.payment != null)
				parameters[4].Value = model.payment;
			else
				parameters[4].Value = DBNull.Value;
			if (model.status != null)
				parameters[5].Value = model.status;
			else
				parameters[5].Value = DBNull.Value;
			if (model.type != null)
				parameters[6].Value = model.type;
			else
				parameters[6].Value = DBNull.Value;
			// Same rule as Add: DateTime.MinValue is sent as NULL rather than as a date.
			if (model.created != DateTime.MinValue)
				parameters[7].Value = model.created;
			else
				parameters[7].Value = DBNull.Value;
			parameters[8].Value = model.seller_rate;
			parameters[9].Value = model.buyer_rate;
			if (model.seller_rate_content != null)
				parameters[10].Value = model.seller_rate_content;
			else
				parameters[10].Value = DBNull.Value;
			if (model.buyer_rate_content != null)
				parameters[11].Value = model.buyer_rate_content;
			else
				parameters[11].Value = DBNull.Value;
			if (model.field1 != null)
				parameters[12].Value = model.field1;
			else
				parameters[12].Value = DBNull.Value;
			if (model.field2 != null)
				parameters[13].Value = model.field2;
			else
				parameters[13].Value = DBNull.Value;

			// The method returns true only when the reported result is above zero.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_JY_Update", parameters, out result);
			return result > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int MID)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;

			// The row is chosen by MID alone, and the same above-zero rule gives the boolean.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_JY_Delete", parameters, out result);
			return result > 0;
		}

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			int result; 
			SqlParameter[] parameters = {};
			// No parameters are sent, and RunProcedure's return value is handed back directly as
			// the maximum ID. The out result plays no part.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_JY_GetMaxId", parameters, out result);
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int MID)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;

			// Exists reads RunProcedure's return value rather than the out result, and only an
			// exact 1 means the record exists.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_JY_Exists", parameters, out result) == 1;
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.TaoBao.TB_XSJRD_JY GetModel(int MID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;


			// Only the first table is read. An empty table gives null, and only the first row is
			// mapped if more come back.
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_XSJRD_JY_GetModel", parameters, "ds");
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
		public System.Collections.Generic.IList<Model.TaoBao.TB_XSJRD_JY>  GetList()
		{
			SqlParameter[] parameters = {}; 
			// The procedure decides which rows come back and in what order. Each row becomes a
			// model through GetList(DataSet).
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_XSJRD_JY_GetList", parameters,"ds");
			return GetList(ds);
		}

		/// <summary>
		/// 分页器
		/// </summary>
		public System.Collections.Generic.IList<Model.TaoBao.TB_XSJRD_JY> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition,
																out int pageCount, out int count)
		{
            string strFieldKeys;
			 // Paging and counting are done by SqlHelper.PageList over the [TB_XSJRD_JY] table,
			 // with MID as the key column. It fills pageCount and count, and the field-key string
			 // it returns is not read.
			 DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[TB_XSJRD_JY]", null, pageSize, pageIndex, fldSort, sort, strCondition, 
			"MID", false, out pageCount, out  count,out strFieldKeys);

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
		private Model.TaoBao.TB_XSJRD_JY GetModel(DataRow r)

		{
			// All fourteen columns are read by name, so the procedures that feed this method must
			// return every one of them. The created column goes through GetDateTime and the ints
			// through GetInt, matching the model's types.
			Model.TaoBao.TB_XSJRD_JY model = new Model.TaoBao.TB_XSJRD_JY();
			model.MID = SqlHelper.GetInt(r["MID"]);
			model.PID = SqlHelper.GetInt(r["PID"]);
			model.TN_ID = SqlHelper.GetInt(r["TN_ID"]);
			model.alipay_no = SqlHelper.GetString(r["alipay_no"]);
			model.payment = SqlHelper.GetString(r["payment"]);
			model.status = SqlHelper.GetString(r["status"]);
			model.type = SqlHelper.GetString(r["type"]);
			model.created = SqlHelper.GetDateTime(r["created"]);
			model.seller_rate = SqlHelper.GetInt(r["seller_rate"]);
			model.buyer_rate = SqlHelper.GetInt(r["buyer_rate"]);
			model.seller_rate_content = SqlHelper.GetString(r["seller_rate_content"]);
			model.buyer_rate_content = SqlHelper.GetString(r["buyer_rate_content"]);
			model.field1 = SqlHelper.GetString(r["field1"]);
			model.field2 = SqlHelper.GetString(r["field2"]);
			return model;
		}
		#endregion

		#region 对象集绑定数据
		/// <summary>
		/// 对象集绑定数据
		/// </summary>
		/// <param name="ds">集合</param>
		/// <returns></returns>
		private System.Collections.Generic.IList<Model.TaoBao.TB_XSJRD_JY> GetList(DataSet ds)

		{
			System.Collections.Generic.List<Model.TaoBao.TB_XSJRD_JY> list = new System.Collections.Generic.List<Model.TaoBao.TB_XSJRD_JY>();
			// Only the first table is used. No rows produces an empty list, not null, so callers
			// can iterate without a null check.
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
