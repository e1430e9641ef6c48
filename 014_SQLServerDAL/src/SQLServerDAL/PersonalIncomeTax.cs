/*
 * Stores the bands of a personal income tax table: lower and upper limit, rate, deductible amount
 * and standard deduction, keyed by a database-generated ID. Each method wraps one stored procedure
 * on SqlHelper.LocalSqlServer. Single and list reads are mapped through the private
 * GetModel(DataRow) and GetList(DataSet). GetAllTax calls the same list procedure but returns the
 * raw DataTable instead of models. GetMaxId and Exists rely on the integer that RunProcedure
 * returns.
 */
using System;
using System.Data;
using System.Collections.Generic;
using IDAL;
using DBUtility;
using System.Data.SqlClient;
namespace SQLServerDAL
{
	/// <summary>
	/// PersonalIncomeTax
	/// </summary>
	public class PersonalIncomeTax:IPersonalIncomeTax
	{
		public PersonalIncomeTax()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.PersonalIncomeTax model)
		{
			int outRowsAffected;
			// @ID comes first and is an output parameter in Add, so the procedure assigns the new
			// key. The five numeric band values follow in fixed positions.
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int),
					new SqlParameter("@LowerLimit", SqlDbType.Decimal),
					new SqlParameter("@UpperLimit", SqlDbType.Decimal),
					new SqlParameter("@Rate", SqlDbType.Decimal),
					new SqlParameter("@DeductibleAmount", SqlDbType.Decimal),
					new SqlParameter("@StandardDeduction", SqlDbType.Decimal)};
			// No input value is set for @ID, because its Direction makes the procedure write it
			// back after the call.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.LowerLimit;
			parameters[2].Value = model.UpperLimit;
			parameters[3].Value = model.Rate;
			parameters[4].Value = model.DeductibleAmount;
			parameters[5].Value = model.StandardDeduction;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PersonalIncomeTax_ADD", parameters, out outRowsAffected);
			if (outRowsAffected > 0)
			{
				// The key is read from the output parameter after execution. For example, if the
				// procedure inserts one row and sets @ID to 7, Add returns 7. Zero affected rows
				// returns 0 instead.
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
		public bool Update(Model.PersonalIncomeTax model)
		{
			int outRowsAffected;
			SqlParameter[] parameters = {					
					new SqlParameter("@ID", SqlDbType.Int),
					new SqlParameter("@LowerLimit", SqlDbType.Decimal),
					new SqlParameter("@UpperLimit", SqlDbType.Decimal),
					new SqlParameter("@Rate", SqlDbType.Decimal),
					new SqlParameter("@DeductibleAmount", SqlDbType.Decimal),
					new SqlParameter("@StandardDeduction", SqlDbType.Decimal)};
			// Unlike Add, @ID is an input here. It names the band to overwrite with the other five
			// values.
			parameters[0].Value = model.ID;
			parameters[1].Value = model.LowerLimit;
			parameters[2].Value = model.UpperLimit;
			parameters[3].Value = model.Rate;
			parameters[4].Value = model.DeductibleAmount;
			parameters[5].Value = model.StandardDeduction;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PersonalIncomeTax_Update", parameters,out outRowsAffected);
			// False when no band has this ID.
			return outRowsAffected > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ID)
		{
			int outRowsAffected;
			SqlParameter[] parameters = {					
					new SqlParameter("@ID", SqlDbType.Int)			};
			parameters[0].Value = ID;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PersonalIncomeTax_Delete", parameters,out outRowsAffected);
			// True only if at least one row was removed.
			return outRowsAffected > 0;
		}
		/// <summary>
		/// 获取最大编号
		/// </summary>
		public int GetMaxId()
		{
			int outRowsAffected;
			SqlParameter[] parameters = {};
			// The method returns the integer that RunProcedure gives back for this procedure,
			// unchanged.
			int result = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PersonalIncomeTax_GetMaxId", parameters,out outRowsAffected);
			return result;
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			int outRowsAffected;
			SqlParameter[] parameters = {					
					new SqlParameter("@ID", SqlDbType.Int)			};
			parameters[0].Value = ID;

			// Exists is true only when that integer is exactly 1.
			int result = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PersonalIncomeTax_Exists", parameters, out outRowsAffected);
			return result==1;
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.PersonalIncomeTax GetModel(int ID)
		{
			SqlParameter[] parameters = {					
					new SqlParameter("@ID", SqlDbType.Int)			};
			parameters[0].Value = ID;

			DataSet dataSet = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PersonalIncomeTax_GetModel", parameters, "ds");
			
			// Only the first row is mapped. A missing ID gives null.
			if (dataSet.Tables[0].Rows.Count > 0)
			{
				DataRow row = dataSet.Tables[0].Rows[0];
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
		public IList<Model.PersonalIncomeTax> GetList()
		{
            SqlParameter[] parameters = { };
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PersonalIncomeTax_GetList", parameters, "ds");
            return GetList(ds);
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
        public IList<Model.PersonalIncomeTax> GetList(int pageSize, int pageIndex, string fldSort, bool sort,string strCondition, out int pageCount, out int count)
		{
			string strSql;
			// Pages over [PersonalIncomeTax] with ID as the key column, passing strCondition
			// through unchanged.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[PersonalIncomeTax]"
				,null,pageSize,pageIndex
				,fldSort,sort,strCondition,"ID",false,out pageCount,out count,out strSql);
			return GetList(ds);
		}

		#endregion  BasicMethod
		#region  ExtensionMethod
        /// <summary>
        /// All six columns must be in the result set. ID goes through GetInt, and the money and
        /// rate values go through GetDecimal.
        /// </summary>
        private Model.PersonalIncomeTax GetModel(DataRow r)
		{
			Model.PersonalIncomeTax model = new Model.PersonalIncomeTax();
			model.ID = SqlHelper.GetInt(r["ID"]);
			model.LowerLimit = SqlHelper.GetDecimal(r["LowerLimit"]);
			model.UpperLimit = SqlHelper.GetDecimal(r["UpperLimit"]);
			model.Rate = SqlHelper.GetDecimal(r["Rate"]);
			model.DeductibleAmount = SqlHelper.GetDecimal(r["DeductibleAmount"]);
			model.StandardDeduction = SqlHelper.GetDecimal(r["StandardDeduction"]);

			return model;
		}

        private IList<Model.PersonalIncomeTax> GetList(DataSet ds)
		{
			List<Model.PersonalIncomeTax> l = new List<Model.PersonalIncomeTax>();

			// Keeps the order the procedure returned. If the caller needs bands sorted by limit,
			// the procedure has to sort them.
			foreach (DataRow dataRow in ds.Tables[0].Rows)
			{
				l.Add(GetModel(dataRow));
			}

			return l;
		}
        /// <summary>
        /// 获取全部税率
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllTax() { 
            // Uses the RunProcedure overload without parameters and passes "table" as the table
            // name. It returns the first table as is, without mapping rows to models.
            DataSet dataSet = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PersonalIncomeTax_GetList", "table");
            
            return dataSet.Tables[0];
        }
		#endregion  ExtensionMethod
	}
}
