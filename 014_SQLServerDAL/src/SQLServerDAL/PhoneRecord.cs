/*
 * Moves PhoneRecord rows between the database and Model.PhoneRecord objects by calling stored
 * procedures through SqlHelper on the LocalSqlServer connection. Add and Update each build a
 * positional SqlParameter array, replace null strings with DBNull, run a procedure and judge
 * success by the affected-row count. Reads go through a procedure or SqlHelper.PageList into a
 * DataSet, and the private GetModel(DataRow) and GetList(DataSet) turn rows into models. No state
 * is kept between calls.
 */
namespace SQLServerDAL
{
	using System;
	using System.Data;
	using System.Collections;
	using System.Collections.Generic;
	using System.Data.SqlClient;
	using DBUtility;
	
	/// <summary>
	/// Stateless: each method creates its parameters locally, so calls do not depend on one another
	/// or on their order.
	/// </summary>
	public class PhoneRecord : IDAL.IPhoneRecord
	{
		#region  BasicMethod
	
		public PhoneRecord()
		{}
		
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.PhoneRecord model)
		{
			// Twenty-one parameters with no @TD_TIME; indexes below must line up with this order,
			// so adding or moving one shifts every later index.
			SqlParameter[] parameters = {
					new SqlParameter("@RD_ID", SqlDbType.Int),
					new SqlParameter("@RD_TYPE", SqlDbType.Int),
					new SqlParameter("@RD_USERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@RD_NAME", SqlDbType.VarChar,16),
					new SqlParameter("@Email", SqlDbType.VarChar,255),
					new SqlParameter("@CallPhone", SqlDbType.VarChar,50),
					new SqlParameter("@CallPositionNo", SqlDbType.VarChar,50),
					new SqlParameter("@CallOrderId", SqlDbType.VarChar,50),
					new SqlParameter("@Tel", SqlDbType.VarChar,50),
					new SqlParameter("@MobilePhone", SqlDbType.VarChar,50),
					new SqlParameter("@Address", SqlDbType.VarChar,255),
					new SqlParameter("@RD_OPERATE", SqlDbType.VarChar,16),
					new SqlParameter("@BYZD1", SqlDbType.Int),
					new SqlParameter("@BYZD2", SqlDbType.Int),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD5", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD6", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD7", SqlDbType.VarChar,100),
					new SqlParameter("@BYZD8", SqlDbType.VarChar,100),
					new SqlParameter("@BYZD9", SqlDbType.VarChar,100)};
			// RD_ID is output only: the procedure fills in the new key, which is read back after
			// the call.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.RD_TYPE;
			// ADO.NET treats a null parameter Value as not supplied, so every nullable string
			// follows this pattern to send SQL NULL instead.
			if (model.RD_USERCODE != null)
			{
			    parameters[2].Value = model.RD_USERCODE;
			}
			else
			{
				parameters[2].Value = Convert.DBNull;
			}
			if (model.RD_NAME != null)
			{
			    parameters[3].Value = model.RD_NAME;
			}
			else
			{
				parameters[3].Value = Convert.DBNull;
			}
			if (model.Email != null)
			{
			    parameters[4].Value = model.Email;
			}
			else
			{
				parameters[4].Value = Convert.DBNull;
			}
			if (model.CallPhone != null)
			{
			    parameters[5].Value = model.CallPhone;
			}
			else
			{
				parameters[5].Value = Convert.DBNull;
			}
			if (model.CallPositionNo != null)
			{
			    parameters[6].Value = model.CallPositionNo;
			}
			else
			{
				parameters[6].Value = Convert.DBNull;
			}
			if (model.CallOrderId != null)
			{
			    parameters[7].Value = model.CallOrderId;
			}
			else
			{
				parameters[7].Value = Convert.DBNull;
			}
			if (model.Tel != null)
			{
			    parameters[8].Value = model.Tel;
			}
			else
			{
				parameters[8].Value = Convert.DBNull;
			}
			if (model.MobilePhone != null)
			{
			    parameters[9].Value = model.MobilePhone;
			}
			else
			{
				parameters[9].Value = Convert.DBNull;
			}
			if (model.Address != null)
			{
			    parameters[10].Value = model.Address;
			}
			else
			{
				parameters[10].Value = Convert.DBNull;
			}
			if (model.RD_OPERATE != null)
			{
			    parameters[11].Value = model.RD_OPERATE;
			}
			else
			{
				parameters[11].Value = Convert.DBNull;
			}
			// BYZD1 and BYZD2 are Int parameters and are assigned directly with no DBNull branch.
			parameters[12].Value = model.BYZD1;
			parameters[13].Value = model.BYZD2;
			if (model.BYZD3 != null)
			{
			    parameters[14].Value = model.BYZD3;
			}
			else
			{
				parameters[14].Value = Convert.DBNull;
			}
			if (model.BYZD4 != null)
			{
			    parameters[15].Value = model.BYZD4;
			}
			else
			{
				parameters[15].Value = Convert.DBNull;
			}
			if (model.BYZD5 != null)
			{
			    parameters[16].Value = model.BYZD5;
			}
			else
			{
				parameters[16].Value = Convert.DBNull;
			}
			if (model.BYZD6 != null)
			{
			    parameters[17].Value = model.BYZD6;
			}
			else
			{
				parameters[17].Value = Convert.DBNull;
			}
			if (model.BYZD7 != null)
			{
			    parameters[18].Value = model.BYZD7;
			}
			else
			{
				parameters[18].Value = Convert.DBNull;
			}
			if (model.BYZD8 != null)
			{
			    parameters[19].Value = model.BYZD8;
			}
			else
			{
				parameters[19].Value = Convert.DBNull;
			}
			if (model.BYZD9 != null)
			{
			    parameters[20].Value = model.BYZD9;
			}
			else
			{
				parameters[20].Value = Convert.DBNull;
			}
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PhoneRecord_ADD", parameters, out int rowsAffected);
			// A positive affected-row count means the insert ran, and the output RD_ID is cast to
			// int; for example, 1 row with RD_ID 1042 returns 1042, and 0 rows returns 0.
			if (rowsAffected>0)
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
		public bool Update(Model.PhoneRecord model)
		{
			// Twenty-two parameters: this list adds @TD_TIME at index 2, so every later field sits
			// one index higher than in Add, for example RD_USERCODE is 2 in Add but 3 here.
			SqlParameter[] parameters = {
					new SqlParameter("@RD_ID", SqlDbType.Int),
					new SqlParameter("@RD_TYPE", SqlDbType.Int),
					new SqlParameter("@TD_TIME", SqlDbType.DateTime),
					new SqlParameter("@RD_USERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@RD_NAME", SqlDbType.VarChar,16),
					new SqlParameter("@Email", SqlDbType.VarChar,255),
					new SqlParameter("@CallPhone", SqlDbType.VarChar,50),
					new SqlParameter("@CallPositionNo", SqlDbType.VarChar,50),
					new SqlParameter("@CallOrderId", SqlDbType.VarChar,50),
					new SqlParameter("@Tel", SqlDbType.VarChar,50),
					new SqlParameter("@MobilePhone", SqlDbType.VarChar,50),
					new SqlParameter("@Address", SqlDbType.VarChar,255),
					new SqlParameter("@RD_OPERATE", SqlDbType.VarChar,16),
					new SqlParameter("@BYZD1", SqlDbType.Int),
					new SqlParameter("@BYZD2", SqlDbType.Int),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD5", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD6", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD7", SqlDbType.VarChar,100),
					new SqlParameter("@BYZD8", SqlDbType.VarChar,100),
					new SqlParameter("@BYZD9", SqlDbType.VarChar,100)};
			// Here RD_ID is an input that selects the row to update, not an output.
			parameters[0].Value = model.RD_ID;
			parameters[1].Value = model.RD_TYPE;
			// TD_TIME is sent only by Update; Add passes no time value, though GetModel reads the
			// TD_TIME column back.
			parameters[2].Value = model.TD_TIME;
			if (model.RD_USERCODE != null)
			{
			    parameters[3].Value = model.RD_USERCODE;
			}
			else
			{
				parameters[3].Value = Convert.DBNull;
			}
			if (model.RD_NAME != null)
			{
			    parameters[4].Value = model.RD_NAME;
			}
			else
			{
				parameters[4].Value = Convert.DBNull;
			}
			if (model.Email != null)
			{
			    parameters[5].Value = model.Email;
			}
			else
			{
				parameters[5].Value = Convert.DBNull;
			}
			if (model.CallPhone != null)
			{
			    parameters[6].Value = model.CallPhone;
			}
			else
			{
				parameters[6].Value = Convert.DBNull;
			}
			if (model.CallPositionNo != null)
			{
			    parameters[7].Value = model.CallPositionNo;
			}
			else
			{
				parameters[7].Value = Convert.DBNull;
			}
			if (model.CallOrderId != null)
			{
			    parameters[8].Value = model.CallOrderId;
			}
			else
			{
				parameters[8].Value = Convert.DBNull;
			}
			if (model.Tel != null)
			{
			    parameters[9].Value = model.Tel;
			}
			else
			{
				parameters[9].Value = Convert.DBNull;
			}
			if (model.MobilePhone != null)
			{
			    parameters[10].Value = model.MobilePhone;
			}
			else
			{
				parameters[10].Value = Convert.DBNull;
			}
			if (model.Address != null)
			{
			    parameters[11].Value = model.Address;
			}
			else
			{
				parameters[11].Value = Convert.DBNull;
			}
			if (model.RD_OPERATE != null)
			{
			    parameters[12].Value = model.RD_OPERATE;
			}
			else
			{
				parameters[12].Value = Convert.DBNull;
			}
			// BYZD1 and BYZD2 are at 13 and 14 here, against 12 and 13 in Add, because of the
			// extra TD_TIME entry.
			parameters[13].Value = model.BYZD1;
			parameters[14].Value = model.BYZD2;
			if (model.BYZD3 != null)
			{
			    parameters[15].Value = model.BYZD3;
			}
			else
			{
				parameters[15].Value = Convert.DBNull;
			}
			if (model.BYZD4 != null)
			{
			    parameters[16].Value = model.BYZD4;
			}
			else
			{
				parameters[16].Value = Convert.DBNull;
			}
			if (model.BYZD5 != null)
			{
			    parameters[17].Value = model.BYZD5;
			}
			else
			{
				parameters[17].Value = Convert.DBNull;
			}
			if (model.BYZD6 != null)
			{
			    parameters[18].Value = model.BYZD6;
			}
			else
			{
				parameters[18].Value = Convert.DBNull;
			}
			if (model.BYZD7 != null)
			{
			    parameters[19].Value = model.BYZD7;
			}
			else
			{
				parameters[19].Value = Convert.DBNull;
			}
			if (model.BYZD8 != null)
			{
			    parameters[20].Value = model.BYZD8;
			}
			else
			{
				parameters[20].Value = Convert.DBNull;
			}
			if (model.BYZD9 != null)
			{
			    parameters[21].Value = model.BYZD9;
			}
			else
			{
				parameters[21].Value = Convert.DBNull;
			}
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PhoneRecord_Update", parameters, out int rowsAffected);
			// True when at least one row was changed; an RD_ID with no matching row gives false.
			return rowsAffected > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(Int32 RD_ID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@RD_ID", SqlDbType.Int)		};
			parameters[0].Value = RD_ID;

			// Success is judged only by the affected-row count, so deleting an RD_ID that does not
			// exist returns false.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PhoneRecord_Delete", parameters, out int rowsAffected);
			return rowsAffected > 0;
		}
		
        /// <summary>
        /// 得到一个表中最大id的值
        /// </summary>
        public int GetMaxId()
		{
			SqlParameter[] parameters = { };
			// Returns the integer produced by this RunProcedure overload; the affected-row count
			// is not used.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PhoneRecord_GetMaxId", parameters, out int rowsAffected);
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int RD_ID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@RD_ID", SqlDbType.Int)			};
			parameters[0].Value = RD_ID;

			int result = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PhoneRecord_Exists", parameters, out int rowsAffected);
			// Only a result of exactly 1 counts as present; 0 or any other number gives false.
			return result == 1;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.PhoneRecord GetModel(Int32 RD_ID)
		{

			SqlParameter[] parameters = {
					new SqlParameter("@RD_ID", SqlDbType.Int)			};
			parameters[0].Value = RD_ID;

			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PhoneRecord_GetModel", parameters, "ds");
			// Uses only the first row of the first table and returns null when the procedure
			// yields no rows.
			if (ds.Tables[0].Rows.Count>0)
			{
				DataRow row = ds.Tables[0].Rows[0];
				return GetModel(row);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.PhoneRecord> GetList()
		{
			SqlParameter[] parameters = {};
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PhoneRecord_GetList", parameters, "ds");
			return GetList(ds);
		}

		#endregion  BasicMethod		
		#region  ExtensionMethod
 
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IList<Model.PhoneRecord> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			// pageCount and count are passed straight back from PageList, which queries the
			// bracketed table with RD_ID as the key column; its trailing string output is
			// discarded.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[PhoneRecord]", null, pageSize, pageIndex, fldSort, sort, strCondition, "RD_ID", false, out pageCount, out count, out string _);
			return GetList(ds);
		}

		/// <summary>
		/// 从DataRow得到model
		/// </summary>
		private Model.PhoneRecord GetModel(DataRow r)
		{
			Model.PhoneRecord model=new Model.PhoneRecord();
			// Every column named here must be present in the row, or the DataRow indexer throws;
			// this list includes TD_TIME, which Add never sends.
			model.RD_ID = SqlHelper.GetInt(r["RD_ID"]);
			model.RD_TYPE  = SqlHelper.GetInt(r["RD_TYPE"]);
			model.TD_TIME  = SqlHelper.GetDateTime(r["TD_TIME"]);
			model.RD_USERCODE  = SqlHelper.GetString(r["RD_USERCODE"]);
			model.RD_NAME  = SqlHelper.GetString(r["RD_NAME"]);
			model.Email  = SqlHelper.GetString(r["Email"]);
			model.CallPhone  = SqlHelper.GetString(r["CallPhone"]);
			model.CallPositionNo  = SqlHelper.GetString(r["CallPositionNo"]);
			model.CallOrderId  = SqlHelper.GetString(r["CallOrderId"]);
			model.Tel  = SqlHelper.GetString(r["Tel"]);
			model.MobilePhone  = SqlHelper.GetString(r["MobilePhone"]);
			model.Address  = SqlHelper.GetString(r["Address"]);
			model.RD_OPERATE  = SqlHelper.GetString(r["RD_OPERATE"]);
			// The two BYZD integer columns use GetInt, while BYZD3 to BYZD9 use GetString,
			// matching their parameter types in Add and Update.
			model.BYZD1  = SqlHelper.GetInt(r["BYZD1"]);
			model.BYZD2  = SqlHelper.GetInt(r["BYZD2"]);
			model.BYZD3  = SqlHelper.GetString(r["BYZD3"]);
			model.BYZD4  = SqlHelper.GetString(r["BYZD4"]);
			model.BYZD5  = SqlHelper.GetString(r["BYZD5"]);
			model.BYZD6  = SqlHelper.GetString(r["BYZD6"]);
			model.BYZD7  = SqlHelper.GetString(r["BYZD7"]);
			model.BYZD8  = SqlHelper.GetString(r["BYZD8"]);
			model.BYZD9  = SqlHelper.GetString(r["BYZD9"]);
			return model;
		}
		/// <summary>
		/// 从DataSet得到model列表
		/// </summary>
		private IList<Model.PhoneRecord> GetList(DataSet ds)
		{
			IList<Model.PhoneRecord> models = new List<Model.PhoneRecord>();
			// Maps each row of the first table in order; a result with no rows gives an empty
			// list.
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				models.Add(GetModel(r));
			}
			return models;
		}
		#endregion  ExtensionMethod
	}
}
