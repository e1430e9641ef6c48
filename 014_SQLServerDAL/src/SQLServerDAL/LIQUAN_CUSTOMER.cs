/*
 * Reads and writes Model.LIQUAN_CUSTOMER coupon records keyed by CouponCode, mostly through
 * sp_LIQUAN_CUSTOMER_* procedures on SqlHelper.LocalSqlServer. Add sends a reduced set of 14
 * parameters, while Update sends all 22 fields. The read paths map rows by column name through the
 * private GetModel(DataRow) and GetList(DataSet). An extensions region adds a direct SQL query for
 * a customer's current coupons, a coupon-activation procedure, and two lookups that return raw
 * DataSets for an order. Methods share no state, so each call is independent.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using static SQLServerDAL.SqlManager;
using IDAL;
using DBUtility;
using System.Collections.Generic;
using Model;
namespace SQLServerDAL
{
	/// <summary>
	/// LIQUAN_CUSTOMER
	/// </summary>
	public class LIQUAN_CUSTOMER:ILIQUAN_CUSTOMER
	{
		public LIQUAN_CUSTOMER()
		{}
		#region  Method



		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.LIQUAN_CUSTOMER model)
		{
			// Add sends CouponCode, CustomerCode, OrderCode, ActiveDate and BYZD6 to BYZD15 only.
			// Amount, Active, Frozen and BYZD1 to BYZD5 are left to whatever
			// sp_LIQUAN_CUSTOMER_ADD or the table supplies.
			int count;
			SqlParameter[] parameters = {
					new SqlParameter("@CouponCode", SqlDbType.VarChar,20),
					new SqlParameter("@CustomerCode", SqlDbType.VarChar,20),
					new SqlParameter("@OrderCode", SqlDbType.VarChar,20),
					new SqlParameter("@ActiveDate", SqlDbType.DateTime),
					new SqlParameter("@BYZD6", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD7", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD8", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD9", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD10", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD11", SqlDbType.Decimal),
					new SqlParameter("@BYZD12", SqlDbType.Decimal),
					new SqlParameter("@BYZD13", SqlDbType.Decimal),
					new SqlParameter("@BYZD14", SqlDbType.Decimal),
					new SqlParameter("@BYZD15", SqlDbType.Decimal)};
			// CouponCode and CustomerCode get no DBNull mapping. A null leaves Value null, and
			// ADO.NET then does not send the parameter at all.
			parameters[0].Value = model.CouponCode;
			parameters[1].Value = model.CustomerCode;
			if (model.OrderCode != null)
				parameters[2].Value = model.OrderCode;
			else
				parameters[2].Value = DBNull.Value;
			// ActiveDate and the decimal fields BYZD11 to BYZD15 are assigned as they are, with no
			// null-to-DBNull step.
			parameters[3].Value = model.ActiveDate;
			if (model.BYZD6 != null)
				parameters[4].Value = model.BYZD6;
			else
				parameters[4].Value = DBNull.Value;
			if (model.BYZD7 != null)
				parameters[5].Value = model.BYZD7;
			else
				parameters[5].Value = DBNull.Value;
			if (model.BYZD8 != null)
				parameters[6].Value = model.BYZD8;
			else
				parameters[6].Value = DBNull.Value;
			if (model.BYZD9 != null)
				parameters[7].Value = model.BYZD9;
			else
				parameters[7].Value = DBNull.Value;
			if (model.BYZD10 != null)
				parameters[8].Value = model.BYZD10;
			else
				parameters[8].Value = DBNull.Value;
			parameters[9].Value = model.BYZD11;
			parameters[10].Value = model.BYZD12;
			parameters[11].Value = model.BYZD13;
			parameters[12].Value = model.BYZD14;
			parameters[13].Value = model.BYZD15;
			// On success the caller's own CouponCode is returned; when the count is 0 or less,
			// null is returned.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_LIQUAN_CUSTOMER_ADD", parameters, out count);
			if (count > 0)
				return model.CouponCode;
			return null;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.LIQUAN_CUSTOMER model)
		{
			// Update sends 22 parameters, including Amount, Active, Frozen and BYZD1 to BYZD5,
			// which Add omits. Array positions and parameter names must stay in step with the
			// index assignments below.
			int count;
			SqlParameter[] parameters = {
					new SqlParameter("@CouponCode", SqlDbType.VarChar,20),
					new SqlParameter("@CustomerCode", SqlDbType.VarChar,20),
					new SqlParameter("@Amount", SqlDbType.Decimal),
					new SqlParameter("@OrderCode", SqlDbType.VarChar,20),
					new SqlParameter("@Active", SqlDbType.Int),
					new SqlParameter("@ActiveDate", SqlDbType.DateTime),
					new SqlParameter("@Frozen", SqlDbType.Int),
					new SqlParameter("@BYZD1", SqlDbType.Int),
					new SqlParameter("@BYZD2", SqlDbType.Int),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.Int),
					new SqlParameter("@BYZD5", SqlDbType.Int),
					new SqlParameter("@BYZD6", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD7", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD8", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD9", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD10", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD11", SqlDbType.Decimal),
					new SqlParameter("@BYZD12", SqlDbType.Decimal),
					new SqlParameter("@BYZD13", SqlDbType.Decimal),
					new SqlParameter("@BYZD14", SqlDbType.Decimal),
					new SqlParameter("@BYZD15", SqlDbType.Decimal)};
			parameters[0].Value = model.CouponCode;
			parameters[1].Value = model.CustomerCode;
			parameters[2].Value = model.Amount;
			if (model.OrderCode != null)
				parameters[3].Value = model.OrderCode;
			else
				parameters[3].Value = DBNull.Value;
			// Active, Frozen and BYZD1 to BYZD5 are sent as they are, without DBNull mapping.
			parameters[4].Value = model.Active;
			parameters[5].Value = model.ActiveDate;
			parameters[6].Value = model.Frozen;
			parameters[7].Value = model.BYZD1;
			parameters[8].Value = model.BYZD2;
			parameters[9].Value = model.BYZD3;
			parameters[10].Value = model.BYZD4;
			parameters[11].Value = model.BYZD5;
			if (model.BYZD6 != null)
				parameters[12].Value = model.BYZD6;
			else
				parameters[12].Value = DBNull.Value;
			if (model.BYZD7 != null)
				parameters[13].Value = model.BYZD7;
			else
				parameters[13].Value = DBNull.Value;
			if (model.BYZD8 != null)
				parameters[14].Value = model.BYZD8;
			else
				parameters[14].Value = DBNull.Value;
			if (model.BYZD9 != null)
				parameters[15].Value = model.BYZD9;
			else
				parameters[15].Value = DBNull.Value;
			if (model.BYZD10 != null)
				parameters[16].Value = model.BYZD10;
			else
				parameters[16].Value = DBNull.Value;
			parameters[17].Value = model.BYZD11;
			parameters[18].Value = model.BYZD12;
			parameters[19].Value = model.BYZD13;
			parameters[20].Value = model.BYZD14;
			parameters[21].Value = model.BYZD15;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_LIQUAN_CUSTOMER_Update", parameters, out count);
			// The result is true only when at least one row was reported changed.
			return count > 0;
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string CouponCode)
		{
			int count;
			SqlParameter[] parameters = {
					new SqlParameter("@CouponCode", SqlDbType.VarChar,20)			};
			parameters[0].Value = CouponCode;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_LIQUAN_CUSTOMER_Delete", parameters, out count);

			// An unknown CouponCode yields false rather than an exception.
			return count > 0;
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string CouponCode)
		{
			int Result;
			SqlParameter[] parameters = {
					new SqlParameter("@CouponCode", SqlDbType.VarChar,20)			};
			parameters[0].Value = CouponCode;

			// The helper's return value, not the out Result, must equal exactly 1 for true.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_LIQUAN_CUSTOMER_Exists", parameters, out Result) == 1;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.LIQUAN_CUSTOMER GetModel(string CouponCode)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@CouponCode", SqlDbType.VarChar,20)			};
			parameters[0].Value = CouponCode;

			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_LIQUAN_CUSTOMER_GetModel", parameters, "ds");
			// Only the first row of the first table is mapped. No row gives null.
			if (ds.Tables[0].Rows.Count > 0)
			{
				DataRow r = ds.Tables[0].Rows[0];


				return GetModel(r);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.LIQUAN_CUSTOMER> GetList()
		{
			SqlParameter[] parameters = { };
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_LIQUAN_CUSTOMER_GetList", parameters, "ds");
			return GetList(ds);
		}
		/// <summary>
		/// 分页获取数据
		/// </summary>
		public IList<Model.LIQUAN_CUSTOMER> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			string strSQL;
			// PageList works over [LIQUAN_CUSTOMER] with CouponCode as the key column. The
			// generated SQL in strSQL is dropped.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[LIQUAN_CUSTOMER]", null, pageSize, pageIndex, fldSort, sort, strCondition, "CouponCode", false, out pageCount, out count, out strSQL);
			return GetList(ds);
		}


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        private Model.LIQUAN_CUSTOMER GetModel(DataRow r)
        {
            Model.LIQUAN_CUSTOMER model = new Model.LIQUAN_CUSTOMER();

            // All 22 columns are read by name, including those Add never writes. A result set
            // lacking any of them makes the DataRow indexer throw ArgumentException.
            model.CouponCode = SqlHelper.GetString(r["CouponCode"]);
            model.CustomerCode = SqlHelper.GetString(r["CustomerCode"]);
            model.Amount = SqlHelper.GetDecimal(r["Amount"]);
            model.OrderCode = SqlHelper.GetString(r["OrderCode"]);
            model.Active = SqlHelper.GetInt(r["Active"]);
            model.ActiveDate = SqlHelper.GetDateTime(r["ActiveDate"]);
            model.Frozen = SqlHelper.GetInt(r["Frozen"]);
            model.BYZD1 = SqlHelper.GetInt(r["BYZD1"]);
            model.BYZD2 = SqlHelper.GetInt(r["BYZD2"]);
            model.BYZD3 = SqlHelper.GetInt(r["BYZD3"]);
            model.BYZD4 = SqlHelper.GetInt(r["BYZD4"]);
            model.BYZD5 = SqlHelper.GetInt(r["BYZD5"]);
            model.BYZD6 = SqlHelper.GetString(r["BYZD6"]);
            model.BYZD7 = SqlHelper.GetString(r["BYZD7"]);
            model.BYZD8 = SqlHelper.GetString(r["BYZD8"]);
            model.BYZD9 = SqlHelper.GetString(r["BYZD9"]);
            model.BYZD10 = SqlHelper.GetString(r["BYZD10"]);
            model.BYZD11 = SqlHelper.GetDecimal(r["BYZD11"]);
            model.BYZD12 = SqlHelper.GetDecimal(r["BYZD12"]);
            model.BYZD13 = SqlHelper.GetDecimal(r["BYZD13"]);
            model.BYZD14 = SqlHelper.GetDecimal(r["BYZD14"]);
            model.BYZD15 = SqlHelper.GetDecimal(r["BYZD15"]);

            return model;
        }



        /// <summary>
        /// 得到一个泛型集合
        /// </summary>
        private IList<Model.LIQUAN_CUSTOMER> GetList(DataSet ds)
        {
            List<Model.LIQUAN_CUSTOMER> modes = new List<Model.LIQUAN_CUSTOMER>();
            // Only Tables[0] is used. No rows gives an empty list.
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                modes.Add(GetModel(r));
            }
            return modes;
        }


        #region Extesions

        /// <summary>
        /// This returns the coupons of one customer that are active, not frozen, and whose joined
        /// period contains the database server's current time.
        /// </summary>
        public IList<Model.LIQUAN_CUSTOMER> GetList(string UserCode)
        {
            DataSet ds = null;
            // Single quotes are doubled to keep the value inside the literal, so O'Neil becomes
            // O''Neil, and a null UserCode becomes an empty string. Because the YXRQ_S/YXRQ_E test
            // sits in WHERE, coupons without a matching CZKZCDMX/CZKZCD row drop out, since NULL
            // BETWEEN is not true. A coupon matching several detail rows appears once per joined
            // row.
            string strSQL = @"select * from LIQUAN_CUSTOMER 
                                                    left join CZKZCDMX on CZKBH=CouponCode
                                                    left join CZKZCD on CZKZCDMX.DJBH=CZKZCD.DJBH
                                                    where GETDATE() BETWEEN YXRQ_S AND YXRQ_E AND ACTIVE=1 and  Frozen=0 and  CustomerCode='" + (UserCode ?? string.Empty).Replace("'", "''") + "'";
            // This goes through MySqlHelper rather than SqlHelper, and the DataSet arrives through
            // the out argument. Every mapped column name must still resolve in the joined result.
            MySqlHelper.ExecDatasetSql(strSQL, out ds);
            return GetList(ds);
        }

        public bool ActiveCoupon(string UserCode, string CouponCode)
        {

            SqlParameter[] parameters ={
                                              SqlHelper.MakeInParam("@UserCode",SqlDbType.VarChar,20,UserCode),
                                              SqlHelper.MakeInParam("@CouponCode",SqlDbType.VarChar,20,CouponCode),

                                          };

            // Activation succeeds only when P_ActiveCoupon's scalar result is positive. Zero or a
            // negative value gives false.
            int result = SqlHelper.RunProcedureExecuteScalar(SqlHelper.LocalSqlServer, "P_ActiveCoupon", parameters);

            return result > 0;
        }

        /// <summary>
        /// 根据订单号查找可以使用的优惠券
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public DataSet GetCouponCodeByOrderId(string orderId)
        {
            SqlParameter[] parameters ={
                                          SqlHelper.MakeInParam("@orderCode",SqlDbType.VarChar,20,orderId),
                                      };
            // The order code is passed as @orderCode and the raw table is returned unmapped, so
            // the caller reads the procedure's own columns.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_LIQUAN_CUSTOMER_GetCouponCodeByOrderId", parameters, "tbl");
        }

        /// <summary>
        /// 根据会员ID、订单号查找可以使用的优惠券
        /// </summary>
        /// <param name="customerCode"></param>
        /// <param name="orderCode"></param>
        /// <returns></returns>
        public DataSet GetUsableCouponByCustomerCode(string customerCode, string orderCode)
        {
            SqlParameter[] parameters ={
                                                 SqlHelper.MakeInParam("@customerCode",SqlDbType.VarChar,20,customerCode),
                                                 SqlHelper.MakeInParam("@date",SqlDbType.DateTime,DateTime.Now),
                                                 SqlHelper.MakeInParam("@orderid",SqlDbType.VarChar,20,orderCode)
                                             };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_LIQUAN_CUSTOMER_GetUsableCouponByCustomerCode", parameters, "tbl");
        }

        
        #endregion
        #endregion  Method
    }
}
