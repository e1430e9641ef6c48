/*
 * Maps the CustomerType table to Model.CustomerType through stored procedures that
 * DBUtility.SqlHelper runs on LocalSqlServer. Add and Update each build a SqlParameter array by
 * position, so the declaration order must match the index assignments; null strings and
 * DateTime.MinValue dates are sent as DBNull. The read methods fetch a DataSet and convert its
 * rows with the private GetModel(DataRow), which GetList(DataSet) applies to every row.
 * GetCustomerTypeByCustomerID returns its DataSet unconverted.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace SQLServerDAL
{
/// <summary>
/// 数据访问类:CustomerType
/// </summary>
	public class CustomerType:IDAL.ICustomerType
	{
		public CustomerType()
		{}
		#region  ICustomerType 成员

		public int Add(Model.CustomerType model)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@CT_ID", SqlDbType.Int),
					new SqlParameter("@CT_CODE", SqlDbType.VarChar,10),
					new SqlParameter("@CT_Name", SqlDbType.VarChar,50),
					new SqlParameter("@CT_Discount", SqlDbType.Decimal),
					new SqlParameter("@CT_LowerLevel", SqlDbType.Decimal),
					new SqlParameter("@BYZD1", SqlDbType.Int),
					new SqlParameter("@BYZD2", SqlDbType.Int),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.Int),
					new SqlParameter("@BYZD5", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD6", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD7", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD8", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD9", SqlDbType.Decimal),
					new SqlParameter("@BYZD10", SqlDbType.Decimal),
					new SqlParameter("@BYZD11", SqlDbType.DateTime),
					new SqlParameter("@BYZD12", SqlDbType.DateTime)};
			// @CT_ID gets no input value. It is an output that the procedure fills with the new
			// row's id.
			parameters[0].Direction = ParameterDirection.Output;
			// Add sends no ISCunKuan or CT_ISDel, so from here on its indexes differ from
			// Update's.
			parameters[1].Value = model.CT_CODE;
			parameters[2].Value = model.CT_Name;
			parameters[3].Value = model.CT_Discount;
			parameters[4].Value = model.CT_LowerLevel;
			// The int and decimal fields are value types, so they are sent as they are with no
			// DBNull case.
			parameters[5].Value = model.BYZD1;
			parameters[6].Value = model.BYZD2;
			parameters[7].Value = model.BYZD3;
			parameters[8].Value = model.BYZD4;
			// A null string is stored as NULL through DBNull.
			if (model.BYZD5 != null)
				parameters[9].Value = model.BYZD5;
			else
				parameters[9].Value = DBNull.Value;
			if (model.BYZD6 != null)
				parameters[10].Value = model.BYZD6;
			else
				parameters[10].Value = DBNull.Value;
			if (model.BYZD7 != null)
				parameters[11].Value = model.BYZD7;
			else
				parameters[11].Value = DBNull.Value;
			if (model.BYZD8 != null)
				parameters[12].Value = model.BYZD8;
			else
				parameters[12].Value = DBNull.Value;
			parameters[13].Value = model.BYZD9;
			parameters[14].Value = model.BYZD10;
			// DateTime.MinValue marks a date as unset and is stored as NULL, since a default
			// DateTime is never sent.
			if (model.BYZD11 != DateTime.MinValue)
				parameters[15].Value = model.BYZD11;
			else
				parameters[15].Value = DBNull.Value;
			if (model.BYZD12 != DateTime.MinValue)
				parameters[16].Value = model.BYZD12;
			else
				parameters[16].Value = DBNull.Value;

			DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_CustomerType_ADD", parameters, out result);
			// The cast needs the procedure to set the output to a non-null int. The new id is
			// returned only when the reported count is above zero, and 0 otherwise.
			if (result > 0)
				return (int)parameters[0].Value;
			else
				return 0;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.CustomerType model)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@CT_ID", SqlDbType.Int),
					new SqlParameter("@CT_CODE", SqlDbType.VarChar,10),
					new SqlParameter("@CT_Name", SqlDbType.VarChar,50),
					new SqlParameter("@CT_Discount", SqlDbType.Decimal),
					new SqlParameter("@ISCunKuan", SqlDbType.Int),
					new SqlParameter("@CT_LowerLevel", SqlDbType.Decimal),
					new SqlParameter("@CT_ISDel", SqlDbType.Int),
					new SqlParameter("@BYZD1", SqlDbType.Int),
					new SqlParameter("@BYZD2", SqlDbType.Int),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.Int),
					new SqlParameter("@BYZD5", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD6", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD7", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD8", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD9", SqlDbType.Decimal),
					new SqlParameter("@BYZD10", SqlDbType.Decimal),
					new SqlParameter("@BYZD11", SqlDbType.DateTime),
					new SqlParameter("@BYZD12", SqlDbType.DateTime)};
			// Here CT_ID is an input that picks the row. ISCunKuan at index 4 and CT_ISDel at
			// index 6 shift later fields by two compared with Add: BYZD5 is index 9 in Add but 11
			// here.
			parameters[0].Value = model.CT_ID;
			parameters[1].Value = model.CT_CODE;
			parameters[2].Value = model.CT_Name;
			parameters[3].Value = model.CT_Discount;
			parameters[4].Value = model.ISCunKuan;
			parameters[5].Value = model.CT_LowerLevel;
			parameters[6].Value = model.CT_ISDel;
			parameters[7].Value = model.BYZD1;
			parameters[8].Value = model.BYZD2;
			parameters[9].Value = model.BYZD3;
			parameters[10].Value = model.BYZD4;
			if (model.BYZD5 != null)
				parameters[11].Value = model.BYZD5;
			else
				parameters[11].Value = DBNull.Value;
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
			parameters[15].Value = model.BYZD9;
			parameters[16].Value = model.BYZD10;
			// Same MinValue-to-NULL rule as Add, so an update can clear a stored date by sending
			// DateTime.MinValue.
			if (model.BYZD11 != DateTime.MinValue)
				parameters[17].Value = model.BYZD11;
			else
				parameters[17].Value = DBNull.Value;
			if (model.BYZD12 != DateTime.MinValue)
				parameters[18].Value = model.BYZD12;
			else
				parameters[18].Value = DBNull.Value;

			DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_CustomerType_Update", parameters,out result);
			// True only when the procedure reports a count above zero.
			return result>0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int CT_ID)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@CT_ID", SqlDbType.Int)			};
			parameters[0].Value = CT_ID;

			// Success means a reported count above zero, so deleting an unknown id returns false.
			DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_CustomerType_Delete", parameters,out result);
			return result>0;
		}

		/// <summary>
		/// 获取最大的ID
		/// </summary>
		public int GetMaxId()
		{
            int result;
			SqlParameter[] parameters = {};
			// The value returned by RunProcedure itself is used as the id, and the out count is
			// ignored.
			return DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_CustomerType_GetMaxId", parameters,out result);
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int CT_ID)
		{
            int result;
			SqlParameter[] parameters = {
					new SqlParameter("@CT_ID", SqlDbType.Int)			};
			parameters[0].Value = CT_ID;

			// Existence is true only when RunProcedure's return value is exactly 1.
			return DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_CustomerType_Exists", parameters,out result) == 1;
		}

		public Model.CustomerType GetModel(int CT_ID)
		{
            SqlParameter[] parameters = {
					new SqlParameter("@CT_ID", SqlDbType.Int)			};
			parameters[0].Value = CT_ID;

            DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_CustomerType_GetModel", parameters, "ds");
			// The first row is converted if any row comes back; otherwise the method returns null.
			if (ds.Tables[0].Rows.Count > 0)
			{
				DataRow dr = ds.Tables[0].Rows[0];
				return GetModel(dr);
			}
			else
				return null;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.CustomerType> GetList()
		{
			SqlParameter[] parameters = {};
			DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_CustomerType_GetList", parameters, "ds");
			return GetList(ds);
		}

		/// <summary>
		/// 分页获得数据列表
		/// </summary>
		public IList<Model.CustomerType> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
            string result;
            // Paging runs on the CustomerType table with CT_ID as the key column. The status
            // string is not checked, and pageCount and count are passed back unchanged.
            DataSet ds = DBUtility.SqlHelper.PageList(DBUtility.SqlHelper.LocalSqlServer,"[CustomerType]", null, pageSize, pageIndex, fldSort, sort, strCondition,"CT_ID",false, out pageCount, out count, out result);
			return GetList(ds);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		private Model.CustomerType GetModel(DataRow r)
		{
			Model.CustomerType model=new Model.CustomerType();
			// All 19 columns are read by name through SqlHelper's typed getters, so the procedures
			// must return every one of them.
			model.CT_ID = DBUtility.SqlHelper.GetInt(r["CT_ID"]);
			model.CT_CODE = DBUtility.SqlHelper.GetString(r["CT_CODE"]);
			model.CT_Name = DBUtility.SqlHelper.GetString(r["CT_Name"]);
			model.CT_Discount = DBUtility.SqlHelper.GetDecimal(r["CT_Discount"]);
			model.ISCunKuan = DBUtility.SqlHelper.GetInt(r["ISCunKuan"]);
			model.CT_LowerLevel = DBUtility.SqlHelper.GetDecimal(r["CT_LowerLevel"]);
			model.CT_ISDel = DBUtility.SqlHelper.GetInt(r["CT_ISDel"]);
			model.BYZD1 = DBUtility.SqlHelper.GetInt(r["BYZD1"]);
			model.BYZD2 = DBUtility.SqlHelper.GetInt(r["BYZD2"]);
			model.BYZD3 = DBUtility.SqlHelper.GetInt(r["BYZD3"]);
			model.BYZD4 = DBUtility.SqlHelper.GetInt(r["BYZD4"]);
			model.BYZD5 = DBUtility.SqlHelper.GetString(r["BYZD5"]);
			model.BYZD6 = DBUtility.SqlHelper.GetString(r["BYZD6"]);
			model.BYZD7 = DBUtility.SqlHelper.GetString(r["BYZD7"]);
			model.BYZD8 = DBUtility.SqlHelper.GetString(r["BYZD8"]);
			model.BYZD9 = DBUtility.SqlHelper.GetDecimal(r["BYZD9"]);
			model.BYZD10 = DBUtility.SqlHelper.GetDecimal(r["BYZD10"]);
			model.BYZD11 = DBUtility.SqlHelper.GetDateTime(r["BYZD11"]);
			model.BYZD12 = DBUtility.SqlHelper.GetDateTime(r["BYZD12"]);
			return model;
		}
		/// <summary>
		/// 得到对象实体列表
		/// </summary>
		private IList<Model.CustomerType> GetList(DataSet ds)
		{
			// Every row of the first table becomes a model, and an empty table gives an empty list
			// rather than null.
			IList<Model.CustomerType> l=new List<Model.CustomerType>();

			foreach (DataRow r in ds.Tables[0].Rows)
			{
				l.Add(GetModel(r));
			}
			return l;
		}


        public DataSet GetCustomerTypeByCustomerID(string customerId)
        {
           // customerId is bound as the input parameter @customerCode with VarChar length 20.
           SqlParameter[] parameters = {
                                              DBUtility.SqlHelper.MakeInParam("@customerCode", SqlDbType.VarChar,20, customerId)
					};
           // The result table is named tblCustomerType, and callers can look it up in the DataSet
           // by that name.
           return DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "SP_CustomerAuto_GetCustomerTypeByCustomerID", parameters, "tblCustomerType");

        }

        #endregion
    }
}
