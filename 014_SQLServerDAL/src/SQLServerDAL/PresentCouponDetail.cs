/*
 * Maps rows of the PresentCouponDetail data onto Model.PresentCouponDetail objects and back,
 * implementing IPresentCouponDetail. Every call goes through SqlHelper against
 * SqlHelper.LocalSqlServer: writes, deletes, existence checks and single or full reads use named
 * stored procedures, and paging uses SqlHelper.PageList. Write methods fill a parameter array from
 * the model and judge success by the out result of RunProcedure. Read methods turn the first table
 * of the returned DataSet into models through the private GetModel(DataRow) and GetList(DataSet).
 * GetDetailsById returns its DataSet unconverted.
 */
using IDAL;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using DBUtility;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:PresentCouponDetail
	/// </summary>
	public class PresentCouponDetail:IPresentCouponDetail
	{
		public PresentCouponDetail()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.PresentCouponDetail model)
		{
			// The nine parameters are matched to model properties by array index below, so adding
			// or reordering one here means updating every index assignment that follows.
			SqlParameter[] parameters = {
					new SqlParameter("@PC_MainId", SqlDbType.VarChar,20),
					new SqlParameter("@PC_DetailId", SqlDbType.VarChar,20),
					new SqlParameter("@PC_DetailCustomerCode", SqlDbType.VarChar,20),
					new SqlParameter("@PC_DetailCouponCode", SqlDbType.VarChar,20),
					new SqlParameter("@PC_DetailCouponAmount", SqlDbType.VarChar,20),
					new SqlParameter("@PC_DetailNote", SqlDbType.VarChar,200),
					new SqlParameter("@PC_DetailField1", SqlDbType.Int),
					new SqlParameter("@PC_DetailField2", SqlDbType.Decimal),
					new SqlParameter("@PC_DetailField3", SqlDbType.VarChar,20)};
			parameters[0].Value = model.PC_MainId;
			parameters[1].Value = model.PC_DetailId;
			parameters[2].Value = model.PC_DetailCustomerCode;
			parameters[3].Value = model.PC_DetailCouponCode;
			parameters[4].Value = model.PC_DetailCouponAmount;
			// Only the note and PC_DetailField3 are swapped for DBNull.Value when null; the other
			// values are passed exactly as the model holds them.
			if (model.PC_DetailNote != null)
				parameters[5].Value = model.PC_DetailNote;
			else
				parameters[5].Value = DBNull.Value;
			parameters[6].Value = model.PC_DetailField1;
			parameters[7].Value = model.PC_DetailField2;
			if (model.PC_DetailField3 != null)
				parameters[8].Value = model.PC_DetailField3;
			else
				parameters[8].Value = DBNull.Value;
			int   result;
				SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_PresentCouponDetail_ADD", parameters, out result);
            // On success the method returns the model's PC_MainId, not PC_DetailId; a result of 0
            // or less yields null, so callers test for null rather than catching an exception.
            if (result > 0)
                return model.PC_MainId;
            else return null;
}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.PresentCouponDetail model)
		{
			// Same parameter layout and null handling as Add, so both methods must change together
			// if a column is added.
			SqlParameter[] parameters = {
					new SqlParameter("@PC_MainId", SqlDbType.VarChar,20),
					new SqlParameter("@PC_DetailId", SqlDbType.VarChar,20),
					new SqlParameter("@PC_DetailCustomerCode", SqlDbType.VarChar,20),
					new SqlParameter("@PC_DetailCouponCode", SqlDbType.VarChar,20),
					new SqlParameter("@PC_DetailCouponAmount", SqlDbType.VarChar,20),
					new SqlParameter("@PC_DetailNote", SqlDbType.VarChar,200),
					new SqlParameter("@PC_DetailField1", SqlDbType.Int),
					new SqlParameter("@PC_DetailField2", SqlDbType.Decimal),
					new SqlParameter("@PC_DetailField3", SqlDbType.VarChar,20)};
			parameters[0].Value = model.PC_MainId;
			parameters[1].Value = model.PC_DetailId;
			parameters[2].Value = model.PC_DetailCustomerCode;
			parameters[3].Value = model.PC_DetailCouponCode;
			parameters[4].Value = model.PC_DetailCouponAmount;
			if (model.PC_DetailNote != null)
				parameters[5].Value = model.PC_DetailNote;
			else
				parameters[5].Value = DBNull.Value;
			parameters[6].Value = model.PC_DetailField1;
			parameters[7].Value = model.PC_DetailField2;
			if (model.PC_DetailField3 != null)
				parameters[8].Value = model.PC_DetailField3;
			else
				parameters[8].Value = DBNull.Value;
			int result;
				SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_PresentCouponDetail_Update", parameters, out result);
			// Success depends only on the out result being positive; the int that RunProcedure
			// returns is ignored here.
			return result > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string PC_MainId)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@PC_MainId", SqlDbType.VarChar,20)			};
			parameters[0].Value = PC_MainId;
			int result;
				// The row is matched by PC_MainId alone, and true means the out result was
				// positive.
				SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_PresentCouponDetail_Delete", parameters, out result);
			return result > 0;
		}
		
		public bool Exists(string PC_MainId)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@PC_MainId", SqlDbType.VarChar,20)			};
			parameters[0].Value = PC_MainId;
			int result;
				// Unlike the other write methods, this one ignores the out result and tests the
				// int returned by RunProcedure, answering true only when it equals exactly 1.
				int rows = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_PresentCouponDetail_Exists", parameters, out result);
			return rows == 1;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.PresentCouponDetail GetModel(string PC_MainId)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@PC_MainId", SqlDbType.VarChar,20)			};
			parameters[0].Value = PC_MainId;

			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_PresentCouponDetail_GetModel",parameters,"ds");
			// Reads Tables[0] without checking that a table exists; with no rows it returns null,
			// and with several rows only the first becomes a model.
			if(ds.Tables[0].Rows.Count>0)
			{
				DataRow irow = ds.Tables[0].Rows[0];
				return GetModel(irow);
			}
			else
			{
				return null;
			}
		}


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.PresentCouponDetail> GetList()
		{
			
			// An empty parameter array is still passed, since this RunProcedure overload takes
			// one.
			SqlParameter[] parameters = {};
			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_PresentCouponDetail_GetList", parameters,"ds");
			return GetList(ds);
		}
		/// <summary>
		/// 获得数据分页列表
		/// </summary>
		public IList<Model.PresentCouponDetail> GetList(int pageSize,int pageIndex,string fldSort,bool sort, string strCondition, out int pageCount, out int count)
		{
			string strSQL;
			// The table name and PC_MainId are passed to SqlHelper.PageList; pageCount and count
			// are set by that call, and strSQL is received but not used.
			DataSet ds= SqlHelper.PageList(SqlHelper.LocalSqlServer,"[PresentCouponDetail]",null, pageSize, pageIndex, fldSort, sort, strCondition, "PC_MainId", false, out pageCount, out count, out strSQL);
			return GetList(ds);
		}

		//get a  model
		private Model.PresentCouponDetail GetModel(DataRow r)
		{
				// Column names must match the result sets of both the GetModel and GetList
				// procedures and the paged table, because every reader goes through this mapping.
				Model.PresentCouponDetail model=new Model.PresentCouponDetail();
				model.PC_MainId=SqlHelper.GetString(r["PC_MainId"]);
				model.PC_DetailId=SqlHelper.GetString(r["PC_DetailId"]);
				model.PC_DetailCustomerCode=SqlHelper.GetString(r["PC_DetailCustomerCode"]);
				model.PC_DetailCouponCode=SqlHelper.GetString(r["PC_DetailCouponCode"]);
				model.PC_DetailCouponAmount=SqlHelper.GetString(r["PC_DetailCouponAmount"]);
				model.PC_DetailNote=SqlHelper.GetString(r["PC_DetailNote"]);
				// Only PC_DetailField1 and PC_DetailField2 go through the int and decimal
				// converters; the other seven columns are read as strings.
				model.PC_DetailField1=SqlHelper.GetInt(r["PC_DetailField1"]);
				model.PC_DetailField2=SqlHelper.GetDecimal(r["PC_DetailField2"]);
				model.PC_DetailField3=SqlHelper.GetString(r["PC_DetailField3"]);
				return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		private IList<Model.PresentCouponDetail> GetList(DataSet ds)
		{
			IList<Model.PresentCouponDetail> list=new List<Model.PresentCouponDetail>();
				// Uses only the first table; an empty table yields an empty list, not null.
				foreach(DataRow r in ds.Tables[0].Rows)
					list.Add(GetModel(r));
			return list;
		}

		#endregion  BasicMethod

        public DataSet GetDetailsById(string id)
        {
            SqlParameter[] parameters = { 
                SqlHelper.MakeInParam("@id",SqlDbType.VarChar,20,id)
            };
            // The result table is named tblDetails, and the DataSet is handed back as is, without
            // being mapped to models.
            return DBUtility.SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_PresentCouponDetail_GetDetailsById", parameters, "tblDetails");
        }


    }
}
