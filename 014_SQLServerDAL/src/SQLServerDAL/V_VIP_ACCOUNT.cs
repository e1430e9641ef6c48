/*
 * Reads and writes V_VIP_ACCOUNT records through sp_V_VIP_ACCOUNT_* stored procedures on
 * SqlHelper.LocalSqlServer, keyed by the string DM. Add sends eleven values: DM, the four dates,
 * the five BYZD fields and DQJE_1. Update sends twenty-seven, the same columns GetModel(DataRow)
 * reads, so the other decimal amounts reach the database only through Update. All reads pass their
 * DataSet through the private GetList(DataSet) and GetModel(DataRow). GetBalanceByCustomerId
 * stands apart: it calls its own procedure and returns the raw DataSet instead of models.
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
	///V_VIP_ACCOUNT
	/// </summary>
	public class V_VIP_ACCOUNT:IV_VIP_ACCOUNT
	{
		#region  BasicMethod
		public V_VIP_ACCOUNT()
		{}
		#region  ExtensionMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.V_VIP_ACCOUNT model)
		{
			// RunProcedure fills this through its out argument, and only a value above zero counts
			// as a successful insert.
			int result;
			// The order here differs from Update's list, so an index used in one method does not
			// mean the same parameter in the other. The assignments below depend on this exact
			// order.
			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,20),
					new SqlParameter("@CZRQ_1", SqlDbType.DateTime),
					new SqlParameter("@XFRQ_1", SqlDbType.DateTime),
					new SqlParameter("@CZRQ_2", SqlDbType.DateTime),
					new SqlParameter("@XFRQ_2", SqlDbType.DateTime),
					new SqlParameter("@BYZD1", SqlDbType.Char,1),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD5", SqlDbType.DateTime),
					new SqlParameter("@DQJE_1", SqlDbType.Decimal)};
			// DM is sent as it is, with no null-to-DBNull check.
			parameters[0].Value = model.DM;

			// DateTime.MinValue, the default for an unset date, is sent as SQL NULL. Any other
			// date is passed unchanged.
			if (model.CZRQ_1 != DateTime.MinValue)
				parameters[1].Value = model.CZRQ_1;
			else
				parameters[1].Value = DBNull.Value;
			if (model.XFRQ_1 != DateTime.MinValue)
				parameters[2].Value = model.XFRQ_1;
			else
				parameters[2].Value = DBNull.Value;
			if (model.CZRQ_2 != DateTime.MinValue)
				parameters[3].Value = model.CZRQ_2;
			else
				parameters[3].Value = DBNull.Value;
			if (model.XFRQ_2 != DateTime.MinValue)
				parameters[4].Value = model.XFRQ_2;
			else
				parameters[4].Value = DBNull.Value;
			// A null string becomes DBNull.Value. For example, a model with no BYZD1 sends NULL
			// for @BYZD1.
			if (model.BYZD1 != null)
				parameters[5].Value = model.BYZD1;
			else
				parameters[5].Value = DBNull.Value;
			if (model.BYZD2 != null)
				parameters[6].Value = model.BYZD2;
			else
				parameters[6].Value = DBNull.Value;
			// BYZD3 is an int and has no "unset" marker, so a default model sends 0.
			parameters[7].Value = model.BYZD3;
			if (model.BYZD4 != null)
				parameters[8].Value = model.BYZD4;
			else
				parameters[8].Value = DBNull.Value;
			if (model.BYZD5 != DateTime.MinValue)
				parameters[9].Value = model.BYZD5;
			else
				parameters[9].Value = DBNull.Value;

			// DQJE_1 is a decimal and is always sent, so an unset amount goes out as 0. It is the
			// only amount Add passes. The other decimals in the model are not sent by this method.
			parameters[10].Value = model.DQJE_1;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_VIP_ACCOUNT_ADD", parameters, out result);
			// Success returns the caller's own DM. A count of zero or less returns null.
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
		public bool Update(Model.V_VIP_ACCOUNT model)
		{
			int result;
			// Twenty-seven parameters in the same order as the columns GetModel(DataRow) reads.
			// Indexes 1 to 11 and 16 to 21 are decimals assigned directly below.
			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,20),
					new SqlParameter("@QCJE_1", SqlDbType.Decimal),
					new SqlParameter("@QCFLJE_1", SqlDbType.Decimal),
					new SqlParameter("@CZJE_1", SqlDbType.Decimal),
					new SqlParameter("@CZFLJE_1", SqlDbType.Decimal),
					new SqlParameter("@XFJE_1", SqlDbType.Decimal),
					new SqlParameter("@DQJE_1", SqlDbType.Decimal),
					new SqlParameter("@DQFLJE_1", SqlDbType.Decimal),
					new SqlParameter("@QCJE_2", SqlDbType.Decimal),
					new SqlParameter("@CZJE_2", SqlDbType.Decimal),
					new SqlParameter("@XFJE_2", SqlDbType.Decimal),
					new SqlParameter("@DQJE_2", SqlDbType.Decimal),
					new SqlParameter("@CZRQ_1", SqlDbType.DateTime),
					new SqlParameter("@XFRQ_1", SqlDbType.DateTime),
					new SqlParameter("@CZRQ_2", SqlDbType.DateTime),
					new SqlParameter("@XFRQ_2", SqlDbType.DateTime),
					new SqlParameter("@YSJE", SqlDbType.Decimal),
					new SqlParameter("@JE_1", SqlDbType.Decimal),
					new SqlParameter("@JE_2", SqlDbType.Decimal),
					new SqlParameter("@JE_3", SqlDbType.Decimal),
					new SqlParameter("@JE_4", SqlDbType.Decimal),
					new SqlParameter("@JE_5", SqlDbType.Decimal),
					new SqlParameter("@BYZD1", SqlDbType.Char,1),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD5", SqlDbType.DateTime)};
			parameters[0].Value = model.DM;
			// The eleven amounts at indexes 1 to 11 are value types with no null marker. Each is
			// sent as it is, so an amount never set on the model goes to the procedure as 0.
			parameters[1].Value = model.QCJE_1;
			parameters[2].Value = model.QCFLJE_1;
			parameters[3].Value = model.CZJE_1;
			parameters[4].Value = model.CZFLJE_1;
			parameters[5].Value = model.XFJE_1;
			parameters[6].Value = model.DQJE_1;
			parameters[7].Value = model.DQFLJE_1;
			parameters[8].Value = model.QCJE_2;
			parameters[9].Value = model.CZJE_2;
			parameters[10].Value = model.XFJE_2;
			parameters[11].Value = model.DQJE_2;

			// The four dates use DateTime.MinValue as the marker for SQL NULL, the same as in Add.
			if (model.CZRQ_1 != DateTime.MinValue)
				parameters[12].Value = model.CZRQ_1;
			else
				parameters[12].Value = DBNull.Value;
			if (model.XFRQ_1 != DateTime.MinValue)
				parameters[13].Value = model.XFRQ_1;
			else
				parameters[13].Value = DBNull.Value;
			if (model.CZRQ_2 != DateTime.MinValue)
				parameters[14].Value = model.CZRQ_2;
			else
				parameters[14].Value = DBNull.Value;
			if (model.XFRQ_2 != DateTime.MinValue)
				parameters[15].Value = model.XFRQ_2;
			else
				parameters[15].Value = DBNull.Value;
			// YSJE and JE_1 to JE_5 are decimals and are likewise always sent, with 0 for an unset
			// value.
			parameters[16].Value = model.YSJE;
			parameters[17].Value = model.JE_1;
			parameters[18].Value = model.JE_2;
			parameters[19].Value = model.JE_3;
			parameters[20].Value = model.JE_4;
			parameters[21].Value = model.JE_5;
			if (model.BYZD1 != null)
				parameters[22].Value = model.BYZD1;
			else
				parameters[22].Value = DBNull.Value;
			if (model.BYZD2 != null)
				parameters[23].Value = model.BYZD2;
			else
				parameters[23].Value = DBNull.Value;
			// BYZD3 goes through without a check, so 0 is sent, not NULL.
			parameters[24].Value = model.BYZD3;
			if (model.BYZD4 != null)
				parameters[25].Value = model.BYZD4;
			else
				parameters[25].Value = DBNull.Value;
			if (model.BYZD5 != DateTime.MinValue)
				parameters[26].Value = model.BYZD5;
			else
				parameters[26].Value = DBNull.Value;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_VIP_ACCOUNT_Update", parameters, out result);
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
					new SqlParameter("@DM", SqlDbType.VarChar,20)			};
			parameters[0].Value = DM;

			// Only the key is sent, declared with the same VarChar size of 20 as in Add and
			// Update. Success again means a count above zero.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_VIP_ACCOUNT_Delete", parameters, out result);
			return result > 0;
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string DM)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,20)			};
			parameters[0].Value = DM;

			// This uses RunProcedure's return value, not the out count. Only a return of exactly 1
			// means the record exists.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_VIP_ACCOUNT_Exists", parameters, out result) == 1;
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.V_VIP_ACCOUNT GetModel(string DM)
		{

			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,20)			};
			parameters[0].Value = DM;

			// The DataSet table is named "ds". Tables[0] is read next, so the procedure must
			// return at least one result set.
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_VIP_ACCOUNT_GetModel", parameters, "ds");
			if (ds.Tables[0].Rows.Count > 0)
			{
				// Only the first row is mapped. An empty table returns null.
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
		public IList<Model.V_VIP_ACCOUNT> GetList()
		{
			SqlParameter[] parameters = {
					};

			// No inputs are passed. The returned rows are mapped in order, and an empty result
			// gives an empty list, not null.
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_VIP_ACCOUNT_GetList", parameters, "ds");
			return GetList(ds);
		}

		/// <summary>
		/// 分页
		/// </summary>
		public IList<Model.V_VIP_ACCOUNT> GetList(Int32 pageSize, Int32 pageIndex, string fldSort, Boolean sort, string strCondition, out Int32 pageCount, out Int32 count)
		{
			string strRecTable;
			// SqlHelper.PageList runs the paging against the bracketed view name, with "DM" as the
			// key column. It supplies pageCount and count directly, and strRecTable is dropped.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[V_VIP_ACCOUNT]", null, pageSize, pageIndex, fldSort, sort, strCondition, "DM", false, out pageCount, out count, out strRecTable);
			return GetList(ds);
		}

		#endregion  ExtensionMethod

		#region private method
		/// <summary>
		/// Maps one row into a new model. All twenty-seven column names must be present, because
		/// DataRow's string indexer throws ArgumentException for a missing column. Every procedure
		/// and the paged query feeding this method must return the full column set.
		/// </summary>
		private Model.V_VIP_ACCOUNT GetModel(DataRow r)
		{
			Model.V_VIP_ACCOUNT model = new Model.V_VIP_ACCOUNT();
			model.DM=SqlHelper.GetString(r["DM"]);
			model.QCJE_1=SqlHelper.GetDecimal(r["QCJE_1"]);
			model.QCFLJE_1=SqlHelper.GetDecimal(r["QCFLJE_1"]);
			model.CZJE_1=SqlHelper.GetDecimal(r["CZJE_1"]);
			model.CZFLJE_1=SqlHelper.GetDecimal(r["CZFLJE_1"]);
			model.XFJE_1=SqlHelper.GetDecimal(r["XFJE_1"]);
			model.DQJE_1=SqlHelper.GetDecimal(r["DQJE_1"]);
			model.DQFLJE_1=SqlHelper.GetDecimal(r["DQFLJE_1"]);
			model.QCJE_2=SqlHelper.GetDecimal(r["QCJE_2"]);
			model.CZJE_2=SqlHelper.GetDecimal(r["CZJE_2"]);
			model.XFJE_2=SqlHelper.GetDecimal(r["XFJE_2"]);
			model.DQJE_2=SqlHelper.GetDecimal(r["DQJE_2"]);
			model.CZRQ_1=SqlHelper.GetDateTime(r["CZRQ_1"]);
			model.XFRQ_1=SqlHelper.GetDateTime(r["XFRQ_1"]);
			model.CZRQ_2=SqlHelper.GetDateTime(r["CZRQ_2"]);
			model.XFRQ_2=SqlHelper.GetDateTime(r["XFRQ_2"]);
			model.YSJE=SqlHelper.GetDecimal(r["YSJE"]);
			model.JE_1=SqlHelper.GetDecimal(r["JE_1"]);
			model.JE_2=SqlHelper.GetDecimal(r["JE_2"]);
			model.JE_3=SqlHelper.GetDecimal(r["JE_3"]);
			model.JE_4=SqlHelper.GetDecimal(r["JE_4"]);
			model.JE_5=SqlHelper.GetDecimal(r["JE_5"]);
			model.BYZD1=SqlHelper.GetString(r["BYZD1"]);
			model.BYZD2=SqlHelper.GetString(r["BYZD2"]);
			model.BYZD3=SqlHelper.GetInt(r["BYZD3"]);
			model.BYZD4=SqlHelper.GetString(r["BYZD4"]);
			model.BYZD5=SqlHelper.GetDateTime(r["BYZD5"]);

			return model;
		}


		/// <summary>
		/// Converts each row of Tables[0] in order through GetModel(DataRow). No rows gives an
		/// empty list.
		/// </summary>
		private IList<Model.V_VIP_ACCOUNT> GetList(DataSet ds)
		{
			List<Model.V_VIP_ACCOUNT> result = new List<Model.V_VIP_ACCOUNT>();
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				result.Add(GetModel(r));
			}
			return result;
		}
		 #endregion
		#endregion  BasicMethod

		#region  ExtensionMethod       
		/// <summary>
        /// 根据客户代码得到预付款账户余额
        /// </summary>
        public DataSet GetBalanceByCustomerId(string customerId)
        {
            // Built with SqlHelper.MakeInParam instead of the create-then-set-Value pattern used
            // above. customerId is declared VarChar with size 20.
            SqlParameter[] parameters = new SqlParameter[] { 
				SqlHelper.MakeInParam("@customerId",SqlDbType.VarChar ,20,customerId),
			};

            // Returns the DataSet itself, with its table named "tblBalance", without mapping rows
            // into models.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_VipAccount_GetBalanceByCustomerId", parameters, "tblBalance");
        }
		#endregion  ExtensionMethod
	}
}
