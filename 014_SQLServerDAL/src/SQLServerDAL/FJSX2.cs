/*
 * Reads and writes the [FJSX2] attribute records through stored procedures and SqlHelper.PageList,
 * mapping between rows and Model.FJSX2. Add and Update send the same seven parameters by position,
 * and success depends on the affected-row count. Every read path ends in the private
 * GetList(DataSet), which calls GetModel(DataRow) for each row. GetModel also tries to read an
 * SX_MC column, which only some result sets may carry. One paged overload lets the caller choose
 * the table and the field list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using IDAL;
using DBUtility;//Please add references
using System.Data.SqlClient;
namespace SQLServerDAL
{
	/// <summary>
	/// 属性
	/// </summary>
	public class FJSX2:IFJSX2
	{
		public FJSX2()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.FJSX2 model)
		{
			int outRowsAffected;
			// The key column SXDM is limited to six characters here, matching the parameter size
			// used by Delete, Exists and GetModel.
			SqlParameter[] parameters = {
					new SqlParameter("@SXDM", SqlDbType.VarChar,6),
					new SqlParameter("@SXMC", SqlDbType.VarChar,50),
					new SqlParameter("@XTMR", SqlDbType.VarChar,1),
					new SqlParameter("@BYZD1", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.Decimal)};
			// SXDM is passed as given. The four optional strings below are converted to
			// DBNull.Value when null, because a null Value would leave the parameter unsupplied.
			parameters[0].Value = model.SXDM;
			if(model.SXMC!=null)
				parameters[1].Value = model.SXMC;
			else
				parameters[1].Value = System.DBNull.Value;
			if(model.XTMR!=null)
				parameters[2].Value = model.XTMR;
			else
				parameters[2].Value = System.DBNull.Value;
			if(model.BYZD1!=null)
				parameters[3].Value = model.BYZD1;
			else
				parameters[3].Value = System.DBNull.Value;
			if(model.BYZD2!=null)
				parameters[4].Value = model.BYZD2;
			else
				parameters[4].Value = System.DBNull.Value;
			// The integer and decimal fields are assigned directly with no null handling, unlike
			// the strings above.
			parameters[5].Value = model.BYZD3;
			parameters[6].Value = model.BYZD4;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_FJSX2_ADD", parameters, out outRowsAffected);
			// On success the caller's own SXDM is returned. If no row was inserted the result is
			// null.
			if (outRowsAffected > 0)
			{
				return model.SXDM;		
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.FJSX2 model)
		{
			int outRowsAffected;
			SqlParameter[] parameters = {					
					new SqlParameter("@SXDM", SqlDbType.VarChar,6),
					new SqlParameter("@SXMC", SqlDbType.VarChar,50),
					new SqlParameter("@XTMR", SqlDbType.VarChar,1),
					new SqlParameter("@BYZD1", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.Decimal)};
			// Positions must match the array above, in the same order as Add. SXDM chooses the row
			// to overwrite.
			parameters[0].Value = model.SXDM;
			if(model.SXMC!=null)
				parameters[1].Value = model.SXMC;
			else
				parameters[1].Value = System.DBNull.Value;
			if(model.XTMR!=null)
				parameters[2].Value = model.XTMR;
			else
				parameters[2].Value = System.DBNull.Value;
			if(model.BYZD1!=null)
				parameters[3].Value = model.BYZD1;
			else
				parameters[3].Value = System.DBNull.Value;
			if(model.BYZD2!=null)
				parameters[4].Value = model.BYZD2;
			else
				parameters[4].Value = System.DBNull.Value;
			parameters[5].Value = model.BYZD3;
			parameters[6].Value = model.BYZD4;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_FJSX2_Update", parameters,out outRowsAffected);
			// True only when the procedure changed at least one row.
			return outRowsAffected > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string SXDM)
		{
			int outRowsAffected;
			SqlParameter[] parameters = {					
					new SqlParameter("@SXDM", SqlDbType.VarChar,6)			};
			parameters[0].Value = SXDM;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_FJSX2_Delete", parameters,out outRowsAffected);
			// False when no row with this SXDM existed.
			return outRowsAffected > 0;
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string SXDM)
		{
			int outRowsAffected;
			SqlParameter[] parameters = {					
					new SqlParameter("@SXDM", SqlDbType.VarChar,6)			};
			parameters[0].Value = SXDM;

			// Only a return value of exactly 1 from RunProcedure means the record exists. Any
			// other value, including a count above 1, gives false.
			int result = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_FJSX2_Exists", parameters, out outRowsAffected);
			return result==1;
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.FJSX2 GetModel(string SXDM)
		{
			SqlParameter[] parameters = {					
					new SqlParameter("@SXDM", SqlDbType.VarChar,6)			};
			parameters[0].Value = SXDM;

			DataSet dataSet = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_FJSX2_GetModel", parameters, "ds");
			
			// An SXDM with no row gives null. Otherwise only the first row is mapped.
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
		public IList<Model.FJSX2> GetList()
		{
            SqlParameter[] parameters = { };
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_FJSX2_GetList", parameters, "ds");
            return GetList(ds);
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IList<Model.FJSX2> GetList(int pageSize, int pageIndex, string fldSort, bool sort,string strCondition, out int pageCount, out int count)
		{
			string strSql;
			// Pages over [FJSX2] with SXDM as the key column. A null field list is passed, and the
			// page count and total count come back through the out parameters.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[FJSX2]"
				,null,pageSize,pageIndex
				,fldSort,sort,strCondition,"SXDM",false,out pageCount,out count,out strSql);
			return GetList(ds);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
        public IList<Model.FJSX2> GetList(int pageSize, int pageIndex, string TableName,string FieldName, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			string strSql;
			// Same paging as the overload above, except that the table expression and field list
			// come from the caller. The mapped rows must still supply every column that GetModel
			// reads.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, TableName
				,FieldName, pageSize, pageIndex
                , fldSort, sort, strCondition, "SXDM", false, out pageCount, out count, out strSql);

			return GetList(ds);
		}
		#endregion  BasicMethod
		#region  ExtensionMethod
        /// <summary>
        /// The seven base columns are read by name and must be present in the result. Each value is
        /// converted with GetString, GetInt or GetDecimal.
        /// </summary>
        private Model.FJSX2 GetModel(DataRow r)
		{
			Model.FJSX2 model = new Model.FJSX2();
			model.SXDM = SqlHelper.GetString(r["SXDM"]);
			model.SXMC = SqlHelper.GetString(r["SXMC"]);
			model.XTMR = SqlHelper.GetString(r["XTMR"]);
			model.BYZD1 = SqlHelper.GetString(r["BYZD1"]);
			model.BYZD2 = SqlHelper.GetString(r["BYZD2"]);
			model.BYZD3 = SqlHelper.GetInt(r["BYZD3"]);
			model.BYZD4 = SqlHelper.GetDecimal(r["BYZD4"]);
            
            // DataRow's indexer throws when a column name is not in the table. The empty catch
            // swallows that, so result sets without SX_MC still map, and SX_MC keeps its default.
            try
            {
                model.SX_MC = SqlHelper.GetString(r["SX_MC"]);
            }
            catch
            {
                
            }

			return model;
		}

        private IList<Model.FJSX2> GetList(DataSet ds)
		{
			List<Model.FJSX2> l = new List<Model.FJSX2>();

			// The list keeps the query order. No rows gives an empty list.
			foreach (DataRow dataRow in ds.Tables[0].Rows)
			{
				l.Add(GetModel(dataRow));
			}

			return l;
		}

		#endregion  ExtensionMethod
	}
}
