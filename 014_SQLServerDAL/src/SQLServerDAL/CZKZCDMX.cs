/*
 * Maps CZKZCDMX rows between the database and Model.CZKZCDMX objects through SqlHelper on the
 * LocalSqlServer connection. The basic methods call stored procedures named sp_CZKZCDMX_*, and the
 * paged GetList uses SqlHelper.PageList on [CZKZCDMX]. The two coupon queries call their own
 * procedures and return raw DataSets. MXBH is the key throughout: Add gets it back as an output
 * parameter, and Delete, Exists and GetModel pass it as their only argument. The class keeps no
 * state between calls, and the private GetModel(DataRow) and GetList(DataSet) helpers turn result
 * rows into model objects.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using DBUtility;//Please add references
using IDAL;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:CZKZCDMX
	/// </summary>
	public class CZKZCDMX:ICZKZCDMX
	{
		public CZKZCDMX()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.CZKZCDMX model)
		{
			int rows;
			// Eighteen parameters in a fixed order that the index-based assignments below rely on,
			// so inserting or reordering one shifts every later index.
			SqlParameter[] parameters = {
					new SqlParameter("@DJBH", SqlDbType.VarChar,20),
					new SqlParameter("@MIBH", SqlDbType.Int),
					new SqlParameter("@MXBH", SqlDbType.Int),
					new SqlParameter("@CZKBH", SqlDbType.VarChar,20),
					new SqlParameter("@BH", SqlDbType.Int),
					new SqlParameter("@STATE", SqlDbType.Char,1),
					new SqlParameter("@TF", SqlDbType.Char,1),
					new SqlParameter("@QS", SqlDbType.Char,1),
					new SqlParameter("@TFQD", SqlDbType.VarChar,6),
					new SqlParameter("@QDDM", SqlDbType.VarChar,6),
					new SqlParameter("@CKDM", SqlDbType.VarChar,6),
					new SqlParameter("@BZ", SqlDbType.VarChar,150),
					new SqlParameter("@BYZD1", SqlDbType.Char,1),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD4", SqlDbType.Int),
					new SqlParameter("@BYZD5", SqlDbType.Decimal),
					new SqlParameter("@BYZD6", SqlDbType.DateTime)};
			parameters[0].Value = model.DJBH;
			parameters[1].Value = model.MIBH;
			// MXBH is the only output parameter and is given no value, and Add returns it after
			// the procedure runs.
			parameters[2].Direction = ParameterDirection.Output;
			parameters[3].Value = model.CZKBH;
			parameters[4].Value = model.BH;
			parameters[5].Value = model.STATE;
			// Nullable string columns become DBNull.Value when null, while DJBH, CZKBH, STATE and
			// TFQD are assigned as they are with no such check.
			if (model.TF != null)
				parameters[6].Value = model.TF;
			else
				parameters[6].Value = DBNull.Value;
			if (model.QS != null)
				parameters[7].Value = model.QS;
			else
				parameters[7].Value = DBNull.Value;
			parameters[8].Value = model.TFQD;
			if (model.QDDM != null)
				parameters[9].Value = model.QDDM;
			else
				parameters[9].Value = DBNull.Value;
			if (model.CKDM != null)
				parameters[10].Value = model.CKDM;
			else
				parameters[10].Value = DBNull.Value;
			if (model.BZ != null)
				parameters[11].Value = model.BZ;
			else
				parameters[11].Value = DBNull.Value;
			if (model.BYZD1 != null)
				parameters[12].Value = model.BYZD1;
			else
				parameters[12].Value = DBNull.Value;
			if (model.BYZD2 != null)
				parameters[13].Value = model.BYZD2;
			else
				parameters[13].Value = DBNull.Value;
			if (model.BYZD3 != null)
				parameters[14].Value = model.BYZD3;
			else
				parameters[14].Value = DBNull.Value;
			// BYZD4 and BYZD5 are assigned directly with no null check.
			parameters[15].Value = model.BYZD4;
			parameters[16].Value = model.BYZD5;
			// DateTime.MinValue lies outside the SQL Server datetime range, so a model whose BYZD6
			// is still at MinValue sends DBNull.Value, and any other date is passed through.
			if (model.BYZD6 != DateTime.MinValue)
				parameters[17].Value = model.BYZD6;
			else
				parameters[17].Value = DBNull.Value;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CZKZCDMX_ADD",parameters,out rows);
			// The output MXBH is read only when rows is positive, and otherwise 0 is returned.
			if (rows > 0)
				return (int)parameters[2].Value;
			else
				return 0;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.CZKZCDMX model)
		{
			int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@DJBH", SqlDbType.VarChar,20),
					new SqlParameter("@MIBH", SqlDbType.Int),
					new SqlParameter("@MXBH", SqlDbType.Int),
					new SqlParameter("@CZKBH", SqlDbType.VarChar,20),
					new SqlParameter("@BH", SqlDbType.Int),
					new SqlParameter("@STATE", SqlDbType.Char,1),
					new SqlParameter("@TF", SqlDbType.Char,1),
					new SqlParameter("@QS", SqlDbType.Char,1),
					new SqlParameter("@TFQD", SqlDbType.VarChar,6),
					new SqlParameter("@QDDM", SqlDbType.VarChar,6),
					new SqlParameter("@CKDM", SqlDbType.VarChar,6),
					new SqlParameter("@BZ", SqlDbType.VarChar,150),
					new SqlParameter("@BYZD1", SqlDbType.Char,1),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD4", SqlDbType.Int),
					new SqlParameter("@BYZD5", SqlDbType.Decimal),
					new SqlParameter("@BYZD6", SqlDbType.DateTime)};
			parameters[0].Value = model.DJBH;
			parameters[1].Value = model.MIBH;
			// Here MXBH is an input value, unlike Add where it is an output, and the same
			// null-to-DBNull and MinValue rules apply, so Update and Add send the same shape.
			parameters[2].Value = model.MXBH;
			parameters[3].Value = model.CZKBH;
			parameters[4].Value = model.BH;
			parameters[5].Value = model.STATE;
			if (model.TF != null)
				parameters[6].Value = model.TF;
			else
				parameters[6].Value = DBNull.Value;
			if (model.QS != null)
				parameters[7].Value = model.QS;
			else
				parameters[7].Value = DBNull.Value;
			parameters[8].Value = model.TFQD;
			if (model.QDDM != null)
				parameters[9].Value = model.QDDM;
			else
				parameters[9].Value = DBNull.Value;
			if (model.CKDM != null)
				parameters[10].Value = model.CKDM;
			else
				parameters[10].Value = DBNull.Value;
			if (model.BZ != null)
				parameters[11].Value = model.BZ;
			else
				parameters[11].Value = DBNull.Value;
			if (model.BYZD1 != null)
				parameters[12].Value = model.BYZD1;
			else
				parameters[12].Value = DBNull.Value;
			if (model.BYZD2 != null)
				parameters[13].Value = model.BYZD2;
			else
				parameters[13].Value = DBNull.Value;
			if (model.BYZD3 != null)
				parameters[14].Value = model.BYZD3;
			else
				parameters[14].Value = DBNull.Value;
			parameters[15].Value = model.BYZD4;
			parameters[16].Value = model.BYZD5;
			if (model.BYZD6 != DateTime.MinValue)
				parameters[17].Value = model.BYZD6;
			else
				parameters[17].Value = DBNull.Value;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CZKZCDMX_Update",parameters,out rows);
			// True only when the procedure reports at least one affected row.
			return rows > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int MXBH)
		{
			int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@MXBH", SqlDbType.Int)			};
			parameters[0].Value = MXBH;

			// Deletes by MXBH alone and returns true only when the reported row count is positive.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CZKZCDMX_Delete",parameters,out rows);
			return rows > 0;
		}

		/// <summary>
		/// 获取最大ID
		/// </summary>
		public int GetMaxId()
		{
			int rows;
			SqlParameter[] parameters = { 
			};
			// Returns RunProcedure's integer result as it is, and the rows count is ignored.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CZKZCDMX_GetMaxId",parameters,out rows);
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int MXBH)
		{
			int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@MXBH", SqlDbType.Int)			};
			parameters[0].Value = MXBH;

			int result = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CZKZCDMX_Exists",parameters,out rows);
			// Only a result of exactly 1 means the MXBH exists, so 0, 2 or any other value gives
			// false.
			if (result == 1)
			{
				return true;
			}
			else
			{
				return false;
			}
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.CZKZCDMX GetModel(int MXBH)
		{
			SqlParameter[] parameters = { new SqlParameter("@MXBH", SqlDbType.Int)			};
			parameters[0].Value = MXBH;

			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CZKZCDMX_GetModel",parameters,"ds");
			// No rows gives null, and with more than one row only the first is mapped.
			if(ds.Tables[0].Rows.Count > 0)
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
		public IList<Model.CZKZCDMX> GetList()
		{
			SqlParameter[] parameters = { 
			};
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CZKZCDMX_GetList",parameters,"ds");
			return GetList(ds);
		}
		
		/// <summary>
		/// 分页查询
		/// </summary>
		public IList<Model.CZKZCDMX> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			string cmdText;
			// MXBH is the column passed with false to PageList, which fills pageCount and count,
			// while cmdText is discarded.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[CZKZCDMX]", null, pageSize, pageIndex,
				fldSort, sort, strCondition,
				"MXBH", false, out pageCount, out count, out cmdText);
			
			return GetList(ds);
		}
		#endregion

		/// <summary>
		/// Every column listed must be in the result set, and BYZD5 uses GetDecimal and BYZD6
		/// GetDateTime, matching the Decimal and DateTime parameters used on write.
		/// </summary>
		private Model.CZKZCDMX GetModel(DataRow r)
		{
			Model.CZKZCDMX model = new Model.CZKZCDMX();
			model.DJBH = SqlHelper.GetString(r["DJBH"]);
			model.MIBH = SqlHelper.GetInt(r["MIBH"]);
			model.MXBH = SqlHelper.GetInt(r["MXBH"]);
			model.CZKBH = SqlHelper.GetString(r["CZKBH"]);
			model.BH = SqlHelper.GetInt(r["BH"]);
			model.STATE = SqlHelper.GetString(r["STATE"]);
			model.TF = SqlHelper.GetString(r["TF"]);
			model.QS = SqlHelper.GetString(r["QS"]);
			model.TFQD = SqlHelper.GetString(r["TFQD"]);
			model.QDDM = SqlHelper.GetString(r["QDDM"]);
			model.CKDM = SqlHelper.GetString(r["CKDM"]);
			model.BZ = SqlHelper.GetString(r["BZ"]);
			model.BYZD1 = SqlHelper.GetString(r["BYZD1"]);
			model.BYZD2 = SqlHelper.GetString(r["BYZD2"]);
			model.BYZD3 = SqlHelper.GetString(r["BYZD3"]);
			model.BYZD4 = SqlHelper.GetInt(r["BYZD4"]);
			model.BYZD5 = SqlHelper.GetDecimal(r["BYZD5"]);
			model.BYZD6 = SqlHelper.GetDateTime(r["BYZD6"]);
			return model;
		}

		private IList<Model.CZKZCDMX> GetList(DataSet ds)
		{
			List<Model.CZKZCDMX> list = new List<Model.CZKZCDMX>();
			// Only the first table is read, and no rows yields an empty list.
			foreach (DataRow dataRow in ds.Tables[0].Rows)
			{
				list.Add(GetModel(dataRow));
			}
			return list;
		}

        /// <summary>
        /// 输入实际消费金额，得到该金额所对应的码。
        /// </summary>
        /// <param name="amount">消费金额</param>
        /// <returns>所对应的码</returns>
        public DataSet GetCouponCodeByAmount(decimal amount, DateTime date)
        {
            // @amount is declared as Decimal with size 9 through MakeInParam, while @date uses the
            // overload without a size, and both are inputs with nothing read back.
            SqlParameter[] parameters = {
                                                                        SqlHelper.MakeInParam("@amount",SqlDbType.Decimal,9,amount),
                                                                        SqlHelper.MakeInParam("@date",SqlDbType.DateTime,date)
                                                        };
            // The result comes back unmapped as a DataSet, with tbl as the name argument.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_czkzcdmx_GetCouponCodeByAmount", parameters, "tbl");
        }

        /// <summary>
        /// 获取可用优惠券，包括折扣和抵扣。
        /// </summary>
        /// <param name="date">开单日期</param>
        /// <returns>数据集</returns>
        public DataSet GetUsableCoupon(DateTime date, string djbh)
        {
            // date and djbh are both inputs, and djbh is sent as VarChar(20), the same width as
            // @DJBH in Add and Update.
            SqlParameter[] parameters = {
                                                            SqlHelper.MakeInParam("@date",SqlDbType.DateTime,date),
                                                            SqlHelper.MakeInParam("@djbh",SqlDbType.VarChar,20,djbh)
                                                        };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_CZKZCDMX_GetUsableCoupon", parameters, "tbl");
        }
	}
}
