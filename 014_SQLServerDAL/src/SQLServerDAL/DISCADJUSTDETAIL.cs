/*
 * Data access for DISCADJUSTDETAIL rows, implementing IDISCADJUSTDETAIL through stored procedures
 * run by SqlHelper on LocalSqlServer. Add and Update copy a Model.DISCADJUSTDETAIL into
 * SqlParameter arrays addressed by index, send DBNull for the null note and spare fields, and
 * report success from the affected-row count. Exists reads the helper's return value instead. The
 * readers map each row of the first result table through one private GetModel. The two detail
 * queries return their DataSet unmapped, in a table named tblDetails.
 */
using System.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using DBUtility;
using IDAL;

namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类DISCADJUSTDETAIL。
	/// </summary>
	public class DISCADJUSTDETAIL: IDISCADJUSTDETAIL
	{
		public DISCADJUSTDETAIL()
		{}


		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.DISCADJUSTDETAIL model)
		{
			int affectNum;
			// Parameter order differs from Update, with both discounts last here. Each index is
			// therefore only valid within its own method.
			SqlParameter[] parameters = {
					new SqlParameter("@DAD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@DAD_DETAILCODE", SqlDbType.VarChar,20),
					new SqlParameter("@DAD_CUSTOMERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@DAD_CUSTOMERLEVEL", SqlDbType.VarChar,20),
					new SqlParameter("@DAD_ALEVEL", SqlDbType.VarChar,20),
					new SqlParameter("@DAD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@DAD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@DAD_FIELD2", SqlDbType.VarChar,20),
					new SqlParameter("@DAD_CUSTOMERDISC", SqlDbType.Decimal),
					new SqlParameter("@DAD_ADISC", SqlDbType.Decimal)};
			parameters[0].Value = model.DAD_ID;
			parameters[1].Value = model.DAD_DETAILCODE;
			parameters[2].Value = model.DAD_CUSTOMERCODE;
			parameters[3].Value = model.DAD_CUSTOMERLEVEL;
			parameters[4].Value = model.DAD_ALEVEL;
			// The two decimal discounts are copied as they are, with no DBNull case, before the
			// nullable strings are handled.
			parameters[8].Value = model.DAD_CUSTOMERDISC;
			parameters[9].Value = model.DAD_ADISC;
			if( model.DAD_NOTE != null )
				parameters[5].Value = model.DAD_NOTE;
			else
				parameters[5].Value = DBNull.Value;
			if( model.DAD_FIELD1 != null )
				parameters[6].Value = model.DAD_FIELD1;
			else
				parameters[6].Value = DBNull.Value;
			if( model.DAD_FIELD2 != null )
				parameters[7].Value = model.DAD_FIELD2;
			else
				parameters[7].Value = DBNull.Value;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_DISCADJUSTDETAIL_ADD", parameters, out affectNum);
			// Returns the DAD_ID the caller supplied, or null when the procedure reports no
			// affected row.
			if (affectNum > 0)
				return model.DAD_ID;
			else
				return null;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.DISCADJUSTDETAIL model)
		{
			int affectNum;
			// Here each discount sits right after its level, at indices 4 and 6, so these
			// assignments cannot be copied from Add.
			SqlParameter[] parameters = {
					new SqlParameter("@DAD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@DAD_DETAILCODE", SqlDbType.VarChar,20),
					new SqlParameter("@DAD_CUSTOMERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@DAD_CUSTOMERLEVEL", SqlDbType.VarChar,20),
					new SqlParameter("@DAD_CUSTOMERDISC", SqlDbType.Decimal),
					new SqlParameter("@DAD_ALEVEL", SqlDbType.VarChar,20),
					new SqlParameter("@DAD_ADISC", SqlDbType.Decimal),
					new SqlParameter("@DAD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@DAD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@DAD_FIELD2", SqlDbType.VarChar,20)};
			parameters[0].Value = model.DAD_ID;
			parameters[1].Value = model.DAD_DETAILCODE;
			parameters[2].Value = model.DAD_CUSTOMERCODE;
			parameters[3].Value = model.DAD_CUSTOMERLEVEL;
			parameters[4].Value = model.DAD_CUSTOMERDISC;
			parameters[5].Value = model.DAD_ALEVEL;
			parameters[6].Value = model.DAD_ADISC;
			if( model.DAD_NOTE != null )
				parameters[7].Value = model.DAD_NOTE;
			else
				parameters[7].Value = DBNull.Value;
			if( model.DAD_FIELD1 != null )
				parameters[8].Value = model.DAD_FIELD1;
			else
				parameters[8].Value = DBNull.Value;
			if( model.DAD_FIELD2 != null )
				parameters[9].Value = model.DAD_FIELD2;
			else
				parameters[9].Value = DBNull.Value;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_DISCADJUSTDETAIL_Update", parameters, out affectNum);
			// False when no row was changed, for example for an unknown DAD_ID.
			return affectNum>0;
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string DAD_ID)
		{
			int affectNum;
			SqlParameter[] parameters = {
					new SqlParameter("@DAD_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = DAD_ID;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_DISCADJUSTDETAIL_Delete", parameters, out affectNum);
			// False when nothing was removed.
			return affectNum>0;
		}
		
		
		/// <summary>
		/// 是否存在记录
		/// </summary>
		public bool Exists(string DAD_ID)
		{
			int affectNum;
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@DAD_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = DAD_ID;

            // The answer comes from RunProcedure's return value; affectNum is filled but not used.
            result = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_DISCADJUSTDETAIL_Exists", parameters, out affectNum);
			// Only a result of exactly 1 counts as existing; any other value, including a larger
			// count, gives false.
			return result==1;
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.DISCADJUSTDETAIL GetModel(string DAD_ID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@DAD_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = DAD_ID;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_DISCADJUSTDETAIL_GetModel", parameters, "ds");
			// Null when the key matches nothing; any rows after the first are ignored.
			if (ds.Tables[0].Rows.Count>0)
			{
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
		public IList<Model.DISCADJUSTDETAIL> GetList()
		{
			SqlParameter[] parameters = {			};

            // An empty parameter array is passed because the procedure takes no arguments.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_DISCADJUSTDETAIL_GetList", parameters, "ds");
			return GetList(ds);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IList<Model.DISCADJUSTDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			string strExcept;
            // Pages over the table alone, keyed on DAD_ID, so the plain GetModel mapping applies.
            // strExcept from PageList is discarded.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[DISCADJUSTDETAIL]", null, pageSize, pageIndex, fldSort, sort, strCondition, "DAD_ID", false, out pageCount, out count, out strExcept);
			return GetList(ds);
		}


		/// <summary>
		/// 对象实体绑定数据
		/// </summary>
		private Model.DISCADJUSTDETAIL GetModel(DataRow r)
		{
			Model.DISCADJUSTDETAIL model=new Model.DISCADJUSTDETAIL();
			model.DAD_ID=SqlHelper.GetString(r["DAD_ID"]);
			model.DAD_DETAILCODE=SqlHelper.GetString(r["DAD_DETAILCODE"]);
			model.DAD_CUSTOMERCODE=SqlHelper.GetString(r["DAD_CUSTOMERCODE"]);
			model.DAD_CUSTOMERLEVEL=SqlHelper.GetString(r["DAD_CUSTOMERLEVEL"]);
            // The discount columns go through GetDecimal, matching the Decimal parameters used
            // when writing.
            model.DAD_CUSTOMERDISC = SqlHelper.GetDecimal(r["DAD_CUSTOMERDISC"]);
			model.DAD_ALEVEL=SqlHelper.GetString(r["DAD_ALEVEL"]);
            model.DAD_ADISC = SqlHelper.GetDecimal(r["DAD_ADISC"]);
			model.DAD_NOTE=SqlHelper.GetString(r["DAD_NOTE"]);
			model.DAD_FIELD1=SqlHelper.GetString(r["DAD_FIELD1"]);
			model.DAD_FIELD2=SqlHelper.GetString(r["DAD_FIELD2"]);
			return model;
		}

		/// <summary>
		/// 由DataSet得到对象实体
		/// </summary>
		private IList<Model.DISCADJUSTDETAIL> GetList(DataSet ds)
		{
			// An empty result table gives an empty list, never null.
			var list = new System.Collections.Generic.List<Model.DISCADJUSTDETAIL>();
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				list.Add(GetModel(r));
			}
			return list;
		}
        #endregion

        public DataSet GetDetailsById(string id)
        {
            SqlParameter[] parameters ={
                DBUtility.SqlHelper.MakeInParam("@id",SqlDbType.VarChar,20,id)
                                      };

            return DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "SP_DISCADJUSTDETAIL_GetDetailsById", parameters, "tblDetails");

        }

        /// <summary>
        /// Same parameter and table name as GetDetailsById; only the procedure called differs.
        /// </summary>
        public DataSet GetDetails(string id)
        {
            SqlParameter[] parameters ={
              DBUtility.SqlHelper.MakeInParam("@id",SqlDbType.VarChar,20,id)
                                      };

            return DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "SP_DISCADJUSTDETAIL_GetDetails", parameters, "tblDetails");

        }
        
	}
}
