/*
 * Stores and reads TB_MOBANProps rows, turning Model.TaoBao.TB_MOBANProps objects into parameters
 * for sp_TB_MOBANProps_* stored procedures and mapping result rows back into models. All calls go
 * through SqlHelper against SqlHelper.LocalSqlServer. The key MID is an int: Add gets it back
 * through an output parameter, and the other methods pass it in. Writes send null strings as
 * DBNull and count a positive out value as success. Reads map DataSet rows by column name through
 * the private GetModel(DataRow) and GetList(DataSet). The class holds no state.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using IDAL.TaoBao;//Please add references
namespace SQLServerDAL.TaoBao
{
	/// <summary>
	/// 数据访问类:TB_MOBANProps
	/// </summary>
	public class TB_MOBANProps:ITB_MOBANProps
	{
		public TB_MOBANProps(){}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.TaoBao.TB_MOBANProps model)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int),
					new SqlParameter("@PID", SqlDbType.Int),
					new SqlParameter("@TN_ID", SqlDbType.Int),
					new SqlParameter("@SXMC", SqlDbType.VarChar,100),
					new SqlParameter("@SX_ID", SqlDbType.VarChar,100),
					new SqlParameter("@NRMC", SqlDbType.VarChar,100),
					new SqlParameter("@NR_ID", SqlDbType.VarChar,100),
					new SqlParameter("@field1", SqlDbType.VarChar,255),
					new SqlParameter("@field2", SqlDbType.VarChar,255)};
			// @MID is output only: no value is sent, and after the call its Value holds whatever
			// the procedure wrote there.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.PID;
			parameters[2].Value = model.TN_ID;
			// A null string goes to the procedure as DBNull.Value, the same rule as in Update. PID
			// and TN_ID are ints and are sent without a null check.
			if (model.SXMC != null)
				parameters[3].Value = model.SXMC;
			else
				parameters[3].Value = DBNull.Value;
			if (model.SX_ID != null)
				parameters[4].Value = model.SX_ID;
			else
				parameters[4].Value = DBNull.Value;
			if (model.NRMC != null)
				parameters[5].Value = model.NRMC;
			else
				parameters[5].Value = DBNull.Value;
			if (model.NR_ID != null)
				parameters[6].Value = model.NR_ID;
			else
				parameters[6].Value = DBNull.Value;
			if (model.field1 != null)
				parameters[7].Value = model.field1;
			else
				parameters[7].Value = DBNull.Value;
			if (model.field2 != null)
				parameters[8].Value = model.field2;
			else
				parameters[8].Value = DBNull.Value;

			int result;
			// Success is judged only by the out value, not by @MID or by RunProcedure's return
			// value.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_MOBANProps_ADD", parameters,out result);
			bool ok = result > 0;
			if (ok)
			{
				// When the procedure reports success, the new MID is read from the output
				// parameter. Otherwise 0 is returned instead of a key.
				return (int)parameters[0].Value;
			}
			return 0;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.TaoBao.TB_MOBANProps model)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int),
					new SqlParameter("@PID", SqlDbType.Int),
					new SqlParameter("@TN_ID", SqlDbType.Int),
					new SqlParameter("@SXMC", SqlDbType.VarChar,100),
					new SqlParameter("@SX_ID", SqlDbType.VarChar,100),
					new SqlParameter("@NRMC", SqlDbType.VarChar,100),
					new SqlParameter("@NR_ID", SqlDbType.VarChar,100),
					new SqlParameter("@field1", SqlDbType.VarChar,255),
					new SqlParameter("@field2", SqlDbType.VarChar,255)};
			// The same slot that Add marks as output is an ordinary input here, and it selects the
			// row to update.
			parameters[0].Value = model.MID;
			parameters[1].Value = model.PID;
			parameters[2].Value = model.TN_ID;
			if (model.SXMC != null)
				parameters[3].Value = model.SXMC;
			else
				parameters[3].Value = DBNull.Value;
			if (model.SX_ID != null)
				parameters[4].Value = model.SX_ID;
			else
				parameters[4].Value = DBNull.Value;
			if (model.NRMC != null)
				parameters[5].Value = model.NRMC;
			else
				parameters[5].Value = DBNull.Value;
			if (model.NR_ID != null)
				parameters[6].Value = model.NR_ID;
			else
				parameters[6].Value = DBNull.Value;
			if (model.field1 != null)
				parameters[7].Value = model.field1;
			else
				parameters[7].Value = DBNull.Value;
			if (model.field2 != null)
				parameters[8].Value = model.field2;
			else
				parameters[8].Value = DBNull.Value;
			int result;

			// The result is true only when the out value is positive.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_MOBANProps_Update",parameters,out result);
			bool ok = result > 0;
			if (ok)
			{
				return true;
			}
			return false; ;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int MID)
		{

			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;
			int result;

			// The row to delete is chosen by MID alone, and the result follows the same
			// positive-out-value rule as Update.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_MOBANProps_Delete",parameters,out result);
			bool ok = result>0;
			if (ok)
			{
				return true;
			}
			return false;;
		}
		
		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			SqlParameter[] parameters = {
			};
			int result;

			// The caller gets k, RunProcedure's return value, rather than the out value, so
			// whatever integer the procedure returns is passed straight through.
			int k = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_MOBANProps_GetMaxId",parameters,out result);
			return k;
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int MID)
		{

			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;
			int result;
			// Exactly 1 as the return value means the record exists; any other value, 0 included,
			// gives false.
			int k = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_MOBANProps_Exists",parameters,out result);
			bool ok = k == 1;
			return ok;
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.TaoBao.TB_MOBANProps GetModel(int MID)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_MOBANProps_GetModel",parameters,"ds");
			// Only the first row is mapped, and an empty table gives null.
			if (ds.Tables[0].Rows.Count > 0)
			{
				DataRow info=ds.Tables[0].Rows[0];
				return GetModel(info);
			}
			else
			{
				return null;
			}
		}


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public System.Collections.Generic.IList<Model.TaoBao.TB_MOBANProps> GetList()
		{

			SqlParameter[] parameters = {
			};
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_MOBANProps_GetList", parameters,"ds");
			return GetList(ds);
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public System.Collections.Generic.IList<Model.TaoBao.TB_MOBANProps> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			string strKey;
			// Paging is delegated to SqlHelper.PageList over the table [TB_MOBANProps], keyed on
			// MID.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[TB_MOBANProps]", null, pageSize, pageIndex, fldSort, sort, strCondition, "MID", false, out pageCount, out count, out strKey);


			return GetList(ds);
		}

		#endregion  BasicMethod

		#region  ExtensionMethod
		private Model.TaoBao.TB_MOBANProps GetModel(DataRow r)
		    {

				Model.TaoBao.TB_MOBANProps model=new Model.TaoBao.TB_MOBANProps();
				// The three int columns go through GetInt and the six text columns through
				// GetString. Each one is read by name, so every reading procedure must return
				// these columns.
				model.MID=SqlHelper.GetInt(r["MID"]);
				model.PID=SqlHelper.GetInt(r["PID"]);
				model.TN_ID=SqlHelper.GetInt(r["TN_ID"]);
				model.SXMC=SqlHelper.GetString(r["SXMC"]);
				model.SX_ID=SqlHelper.GetString(r["SX_ID"]);
				model.NRMC=SqlHelper.GetString(r["NRMC"]);
				model.NR_ID=SqlHelper.GetString(r["NR_ID"]);
				model.field1=SqlHelper.GetString(r["field1"]);
				model.field2=SqlHelper.GetString(r["field2"]);



				return model;
			}

				private System.Collections.Generic.IList<Model.TaoBao.TB_MOBANProps> GetList(DataSet ds)
		    {

				System.Collections.Generic.List<Model.TaoBao.TB_MOBANProps> li = new System.Collections.Generic.List<Model.TaoBao.TB_MOBANProps>();
				// Row order is kept from the table, and an empty table gives an empty list.
				foreach (DataRow r in ds.Tables[0].Rows)
				{
					li.Add(GetModel(r));
				}
				return li;
		    }
		#endregion  ExtensionMethod
	}
}
