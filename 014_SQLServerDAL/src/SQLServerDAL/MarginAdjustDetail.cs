/*
 * Moves MarginAdjustDetail records between Model objects and SQL Server, mostly through stored
 * procedures run by SqlHelper on the LocalSqlServer connection. Add and Update fill
 * position-indexed SqlParameter arrays from the model and read the procedure's out result to
 * report success. Reads come back as DataSets, and GetModel(DataRow) turns one row into a model
 * while GetList(DataSet) applies it to every row of the first table, so the single-record,
 * full-list and paged queries share one column mapping. The detail and customer-type lookups
 * return raw DataSets instead, and the last one runs inline SQL rather than a procedure.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using IDAL;
using DBUtility;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:MarginAdjustDetail
	/// </summary>
	public class MarginAdjustDetail:IMarginAdjustDetail
	{
		public MarginAdjustDetail()
		{}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.MarginAdjustDetail model)
		{
			int result;
			// The index in each assignment below must match its position in this array; here
			// MAD_AMT is last at index 14, while Update's array puts it at index 3, so moving a
			// parameter means renumbering every assignment after it.
			SqlParameter[] parameters = {
					new SqlParameter("@MA_ID", SqlDbType.VarChar,20),
					new SqlParameter("@MAD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@MAD_CustomerID", SqlDbType.VarChar,20),
					new SqlParameter("@MAD_Note", SqlDbType.VarChar,1000),
					new SqlParameter("@BYZD1", SqlDbType.Int),
					new SqlParameter("@BYZD2", SqlDbType.Int),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD5", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD6", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD7", SqlDbType.Decimal),
					new SqlParameter("@BYZD8", SqlDbType.Decimal),
					new SqlParameter("@BYZD9", SqlDbType.DateTime),
					new SqlParameter("@BYZD10", SqlDbType.DateTime),
					new SqlParameter("@MAD_AMT", SqlDbType.Decimal)
			};

			parameters[0].Value = model.MA_ID;
			parameters[1].Value = model.MAD_ID;
			parameters[2].Value = model.MAD_CustomerID;
			// A null string is sent as DBNull.Value so the column is written as SQL NULL.
			if (model.MAD_Note != null)
				parameters[3].Value = model.MAD_Note;
			else
				parameters[3].Value = DBNull.Value;
			// Int and decimal fields are value types and never null, so they are assigned without
			// a check and an unset field is stored as 0.
			parameters[4].Value = model.BYZD1;
			parameters[5].Value = model.BYZD2;
			if (model.BYZD3 != null)
				parameters[6].Value = model.BYZD3;
			else
				parameters[6].Value = DBNull.Value;
			if (model.BYZD4 != null)
				parameters[7].Value = model.BYZD4;
			else
				parameters[7].Value = DBNull.Value;
			if (model.BYZD5 != null)
				parameters[8].Value = model.BYZD5;
			else
				parameters[8].Value = DBNull.Value;
			if (model.BYZD6 != null)
				parameters[9].Value = model.BYZD6;
			else
				parameters[9].Value = DBNull.Value;
			parameters[10].Value = model.BYZD7;
			parameters[11].Value = model.BYZD8;
			// DateTime.MinValue is treated as no date and sent as NULL; SQL Server datetime starts
			// in 1753, so passing year 1 as is would be rejected.
			if (model.BYZD9 != DateTime.MinValue)
				parameters[12].Value = model.BYZD9;
			else
				parameters[12].Value = DBNull.Value;
			if (model.BYZD10 != DateTime.MinValue)
				parameters[13].Value = model.BYZD10;
			else
				parameters[13].Value = DBNull.Value;

			parameters[14].Value = model.MAD_AMT;

			// Success is read from the out result, not from the call's return value; on success
			// the caller gets MA_ID back, not MAD_ID, and null otherwise.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_MarginAdjustDetail_ADD", parameters, out result);
			if (result > 0)
				return model.MA_ID;
			else
				return null;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.MarginAdjustDetail model)
		{
			int result;

			SqlParameter[] parameters = {
					new SqlParameter("@MA_ID", SqlDbType.VarChar,20),
					new SqlParameter("@MAD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@MAD_CustomerID", SqlDbType.VarChar,20),
					new SqlParameter("@MAD_AMT", SqlDbType.Decimal),
					new SqlParameter("@MAD_Note", SqlDbType.VarChar,1000),
					new SqlParameter("@BYZD1", SqlDbType.Int),
					new SqlParameter("@BYZD2", SqlDbType.Int),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD5", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD6", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD7", SqlDbType.Decimal),
					new SqlParameter("@BYZD8", SqlDbType.Decimal),
					new SqlParameter("@BYZD9", SqlDbType.DateTime),
					new SqlParameter("@BYZD10", SqlDbType.DateTime)
};
			// The null and MinValue rules match Add, but every index is shifted because MAD_AMT
			// sits at position 3 in this array.
			parameters[0].Value = model.MA_ID;
			parameters[1].Value = model.MAD_ID;
			parameters[2].Value = model.MAD_CustomerID;
			parameters[3].Value = model.MAD_AMT;
			if (model.MAD_Note != null)
				parameters[4].Value = model.MAD_Note;
			else
				parameters[4].Value = DBNull.Value;
			parameters[5].Value = model.BYZD1;
			parameters[6].Value = model.BYZD2;
			if (model.BYZD3 != null)
				parameters[7].Value = model.BYZD3;
			else
				parameters[7].Value = DBNull.Value;
			if (model.BYZD4 != null)
				parameters[8].Value = model.BYZD4;
			else
				parameters[8].Value = DBNull.Value;
			if (model.BYZD5 != null)
				parameters[9].Value = model.BYZD5;
			else
				parameters[9].Value = DBNull.Value;
			if (model.BYZD6 != null)
				parameters[10].Value = model.BYZD6;
			else
				parameters[10].Value = DBNull.Value;
			parameters[11].Value = model.BYZD7;
			parameters[12].Value = model.BYZD8;
			if (model.BYZD9 != DateTime.MinValue)
				parameters[13].Value = model.BYZD9;
			else
				parameters[13].Value = DBNull.Value;
			if (model.BYZD10 != DateTime.MinValue)
				parameters[14].Value = model.BYZD10;
			else
				parameters[14].Value = DBNull.Value;

			// Returns true only when the out result is above zero, the same test Add uses.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_MarginAdjustDetail_Update", parameters, out result);
			return result > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string MA_ID)
		{

			int result;

			SqlParameter[] parameters = {
					new SqlParameter("@MA_ID", SqlDbType.VarChar,20)			};
			// The only key sent is MA_ID; MAD_ID plays no part in choosing what is deleted.
			parameters[0].Value = MA_ID;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_MarginAdjustDetail_Delete", parameters, out result);
			return result > 0;
		}


		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string MA_ID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@MA_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = MA_ID;

			int result;
			// Unlike Add, Update and Delete, this test uses RunProcedure's return value and
			// ignores the out result; it is true only when that value is exactly 1, so 0 or 2 both
			// give false.
			int cmdresult = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_MarginAdjustDetail_Exists", parameters, out result);
			return cmdresult == 1;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.MarginAdjustDetail GetModel(string MA_ID)
		{

			SqlParameter[] parameters = {
					new SqlParameter("@MA_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = MA_ID;


			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_MarginAdjustDetail_GetModel", parameters, "ds");
			// If several rows come back, only the first is mapped; an empty table gives null
			// rather than an empty model.
			if (ds.Tables[0].Rows.Count > 0)
			{
				DataRow r = ds.Tables[0].Rows[0];
				return GetModel(r);
			}
			else
				return null;
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.MarginAdjustDetail> GetList()
		{
			// The procedure takes no arguments, so an empty array is passed instead of null.
			SqlParameter[] parameters = new SqlParameter[0];

			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_MarginAdjustDetail_GetList", parameters, "ds");

			return GetList(ds);
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IList<Model.MarginAdjustDetail> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{

			string primaryKey;
			// Pages over the MarginAdjustDetail table with MA_ID as the key column and
			// strCondition passed straight through; pageCount and count come back through the out
			// parameters, and the primaryKey output is discarded.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[MarginAdjustDetail]", null, pageSize, pageIndex, fldSort, sort, strCondition, "MA_ID", false, out pageCount, out count, out primaryKey);

			return GetList(ds);
		}
		/// <summary>
		/// 从数据行读取实体
		/// </summary>
		private Model.MarginAdjustDetail GetModel(DataRow r)
		{
			// Columns are read by name, so every row passed in, including rows from the paging
			// query, must carry all of these columns; a missing one makes the DataRow indexer
			// throw ArgumentException.
			Model.MarginAdjustDetail model = new Model.MarginAdjustDetail();
			model.MA_ID = SqlHelper.GetString(r["MA_ID"]);
			model.MAD_ID = SqlHelper.GetString(r["MAD_ID"]);
			model.MAD_CustomerID = SqlHelper.GetString(r["MAD_CustomerID"]);
			model.MAD_AMT = SqlHelper.GetDecimal(r["MAD_AMT"]);
			model.MAD_Note = SqlHelper.GetString(r["MAD_Note"]);
			model.BYZD1 = SqlHelper.GetInt(r["BYZD1"]);
			model.BYZD2 = SqlHelper.GetInt(r["BYZD2"]);
			model.BYZD3 = SqlHelper.GetString(r["BYZD3"]);
			model.BYZD4 = SqlHelper.GetString(r["BYZD4"]);
			model.BYZD5 = SqlHelper.GetString(r["BYZD5"]);
			model.BYZD6 = SqlHelper.GetString(r["BYZD6"]);
			model.BYZD7 = SqlHelper.GetDecimal(r["BYZD7"]);
			model.BYZD8 = SqlHelper.GetDecimal(r["BYZD8"]);
			model.BYZD9 = SqlHelper.GetDateTime(r["BYZD9"]);
			model.BYZD10 = SqlHelper.GetDateTime(r["BYZD10"]);

			return model;
		}

		/// <summary>
		/// 从数据集读取实体
		/// </summary>
		private IList<Model.MarginAdjustDetail> GetList(DataSet ds)
		{
			List<Model.MarginAdjustDetail> result = new List<Model.MarginAdjustDetail>();
			// An empty first table yields an empty list, never null.
			foreach (DataRow r in ds.Tables[0].Rows)
				result.Add(GetModel(r));
			return result;
		}
        #region 调差审批信息


        /// <summary>
        /// 根据商户ID获得调差详情
        /// </summary>
        public DataSet GetDetailsById(string id)
        {
            // Builds a single VarChar(20) input parameter; the result table is named tblDetails.
            SqlParameter[] arParams ={

                                        SqlHelper.MakeInParam("@id",          SqlDbType.VarChar,     20,id)
                                    };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_MarginAdjustDetail_GetDetailsById", arParams, "tblDetails");
        }


        /// <summary>
        /// Same parameter shape and table name as GetDetailsById, but it calls a different
        /// procedure.
        /// </summary>
        public DataSet GetDetails(string id)
        {
            SqlParameter[] arParams ={

                                        SqlHelper.MakeInParam("@id",          SqlDbType.VarChar,     20,id)
                                    };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_MarginAdjustDetail_GetDetails", arParams, "tblDetails");
        }
        #endregion


        #region 获取会员类型

        public DataSet GetCustomerTypeByCustomerId(string customerId)
        {
            // The using block disposes the connection; Fill opens and closes it on its own, and
            // the DataSet it fills stays usable after the connection is gone.
            using (SqlConnection conn = new SqlConnection(SqlHelper.LocalSqlServer))
            {
                // The left join keeps a customer whose BYZD9 matches no CT_CODE, and ISNULL then
                // puts the fixed Chinese text meaning no member type in CT_NAME; an unknown
                // customer code returns no rows at all.
                SqlDataAdapter da = new SqlDataAdapter(@"select ISNULL(CT_NAME,'没有会员类型') as CT_NAME from v_customer_auto
                                                                                                            left join customertype on v_customer_auto.BYZD9=CT_CODE where VC_CODE=@customerId", conn);
                // A null customerId is replaced by an empty string, so the query still runs and
                // matches only rows whose VC_CODE is empty.
                da.SelectCommand.Parameters.Add("@customerId", SqlDbType.VarChar, 20).Value = customerId ?? string.Empty;
                DataSet ds = new DataSet();
                da.Fill(ds);
                return ds;
            }
        }

        #endregion

    }
}
