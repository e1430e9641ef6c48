/*
 * Reads and writes balance-adjustment records through stored procedures on the LocalSqlServer
 * connection. Add and Update fill a fixed array of typed SqlParameters by position, turn null
 * strings and DateTime.MinValue dates into DBNull, and report success only when the procedure's
 * out result is above zero. Lookups either run a procedure into a DataSet or go through
 * SqlHelper.PageList. Every conversion from a row to a model goes through the private
 * GetModel(DataRow), and GetList(DataSet) applies it to each row of the first table. GetNewID gets
 * a key string from the GETDM procedure under a fixed module code.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using DBUtility;
using IDAL;
using Model;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:BALANCEADJUST
	/// </summary>
	public class BALANCEADJUST:IBALANCEADJUST
	{
		public BALANCEADJUST()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.BALANCEADJUST model)
		{
			// Filled by RunProcedure as an out value, and Add treats any value above zero as a
			// successful insert.
			int result;
			// Values are assigned by index 0 to 9 below, so this list and those indexes must stay
			// in step; adding a parameter means renumbering every later assignment. @BA_CHECK is
			// absent here, so Add never passes the model's BA_CHECK.
			SqlParameter[] parameters = {
					new SqlParameter("@BA_ID", SqlDbType.VarChar,20),
					new SqlParameter("@BA_RID", SqlDbType.VarChar,20),
					new SqlParameter("@BA_TYPE", SqlDbType.VarChar,200),
					new SqlParameter("@BA_CREATER", SqlDbType.VarChar,20),
					new SqlParameter("@BA_CREATEDATE", SqlDbType.DateTime),
					new SqlParameter("@BA_CHECKER", SqlDbType.VarChar,20),
					new SqlParameter("@BA_CHECKDATE", SqlDbType.DateTime),
					new SqlParameter("@BA_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@BA_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@BA_FIELD2", SqlDbType.VarChar,20)};

			// BA_ID, BA_TYPE, BA_CREATER and BA_CREATEDATE are assigned without a null check,
			// unlike the optional columns around them.
			parameters[0].Value = model.BA_ID;
			
			if (model.BA_RID != null)
				parameters[1].Value = model.BA_RID;
			else
				parameters[1].Value = DBNull.Value;

			parameters[2].Value = model.BA_TYPE;
			parameters[3].Value = model.BA_CREATER;
			parameters[4].Value = model.BA_CREATEDATE;
			
			if (model.BA_CHECKER != null)
				parameters[5].Value = model.BA_CHECKER;
			else
				parameters[5].Value = DBNull.Value;
			// A DateTime.MinValue BA_CHECKDATE is read as "no date" and written as DBNull;
			// BA_CREATEDATE gets no such mapping.
			if (model.BA_CHECKDATE != DateTime.MinValue)
				parameters[6].Value = model.BA_CHECKDATE;
			else
				parameters[6].Value = DBNull.Value;

			if (model.BA_NOTE != null)
				parameters[7].Value = model.BA_NOTE;
			else
				parameters[7].Value = DBNull.Value;

			if (model.BA_FIELD1 != null)
				parameters[8].Value = model.BA_FIELD1;
			else
				parameters[8].Value = DBNull.Value;

			if (model.BA_FIELD2 != null)
				parameters[9].Value = model.BA_FIELD2;
			else
				parameters[9].Value = DBNull.Value;

			
				SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_BALANCEADJUST_ADD",parameters,out result);
			
			// On success the caller's own BA_ID is returned, not a value produced by the
			// procedure. For example, a result of 1 returns model.BA_ID, while a result of 0
			// returns null.
			if (result > 0)
			{
				return model.BA_ID ;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.BALANCEADJUST model)
		{
		int result;
			// Same parameters as Add plus @BA_CHECK at index 5, which shifts every later index up
			// by one compared with Add.
			SqlParameter[] parameters = {
					new SqlParameter("@BA_ID", SqlDbType.VarChar,20),
					new SqlParameter("@BA_RID", SqlDbType.VarChar,20),
					new SqlParameter("@BA_TYPE", SqlDbType.VarChar,200),
					new SqlParameter("@BA_CREATER", SqlDbType.VarChar,20),
					new SqlParameter("@BA_CREATEDATE", SqlDbType.DateTime),
					new SqlParameter("@BA_CHECK", SqlDbType.SmallInt),
					new SqlParameter("@BA_CHECKER", SqlDbType.VarChar,20),
					new SqlParameter("@BA_CHECKDATE", SqlDbType.DateTime),
					new SqlParameter("@BA_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@BA_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@BA_FIELD2", SqlDbType.VarChar,20)};
			parameters[0].Value = model.BA_ID;
			
			if (model.BA_RID != null)
				parameters[1].Value = model.BA_RID;
			else
				parameters[1].Value = DBNull.Value;

			parameters[2].Value = model.BA_TYPE;
			parameters[3].Value = model.BA_CREATER;
			parameters[4].Value = model.BA_CREATEDATE;
			// BA_CHECK is sent as the model holds it, with no DBNull mapping.
			parameters[5].Value = model.BA_CHECK;
			
			if (model.BA_CHECKER != null)
				parameters[6].Value = model.BA_CHECKER;
			else
				parameters[6].Value = DBNull.Value;
			if (model.BA_CHECKDATE != DateTime.MinValue)
				parameters[7].Value = model.BA_CHECKDATE;
			else
				parameters[7].Value = DBNull.Value;

			if (model.BA_NOTE != null)
				parameters[8].Value = model.BA_NOTE;
			else
				parameters[8].Value = DBNull.Value;

			if (model.BA_FIELD1 != null)
				parameters[9].Value = model.BA_FIELD1;
			else
				parameters[9].Value = DBNull.Value;

			if (model.BA_FIELD2 != null)
				parameters[10].Value = model.BA_FIELD2;
			else
				parameters[10].Value = DBNull.Value;
			
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_BALANCEADJUST_Update",parameters,out result);
			
			// A result of 0 or less gives false rather than an exception from this method.
			if (result > 0)
			{
				return true ;
			}
			else
			{
				return false;
			}
	}
		
		
		
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string BA_ID)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@BA_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = BA_ID;

					
			// Same success rule as Update: true only when the procedure's out result is positive.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_BALANCEADJUST_Delete",parameters,out result);
			
			if (result > 0)
			{
				return true ;
			}
			else
			{
				return false;
			}	
		}
		
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string BA_ID)
		{
			
			
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@BA_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = BA_ID;

			// Unlike the write methods, this reads RunProcedure's return value and discards the
			// out result. Only exactly 1 counts as existing, so 0, 2 or a negative value all give
			// false.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_BALANCEADJUST_Exists",parameters,out result)==1;

		}
		
		
		
		
		
		
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.BALANCEADJUST GetModel(string BA_ID)
		{

            SqlParameter[] parameters = {
					new SqlParameter("@BA_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = BA_ID;
			// Only the first table and its first row are read. Extra rows are ignored, and an
			// empty table gives null.
			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_BALANCEADJUST_GetModel",parameters,"ds");
		
			if(ds.Tables[0].Rows.Count>0)
			{
				DataRow r=ds.Tables[0].Rows[0];
				return GetModel(r);
			}
			else
			{
				return null;
			}
		}

        /// <summary>
        /// Paged query returning the raw DataSet named tblMain without mapping it to models.
        /// </summary>
        public DataSet GetMain(int startIndex, int pageSize, string where, out int recordCount)
        {
            SqlParameter[] param ={
                                SqlHelper.MakeInParam("@startIndex",SqlDbType.Int,4,startIndex),
                                SqlHelper.MakeInParam("@pageSize",SqlDbType.Int,4,pageSize),
                                SqlHelper.MakeInParam("@where",SqlDbType.VarChar,200,where),
                                SqlHelper.MakeInParam("@recordCount",SqlDbType.Int,4)
                          };
            // MakeInParam builds @recordCount as an input, and switching it to Output here lets
            // the procedure write the count back.
            param[3].Direction = ParameterDirection.Output;
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_Balanceadjust_GetMain", param, "tblMain");
            // Read only after RunProcedure returns, so recordCount is whatever the procedure set,
            // independent of how many rows ds holds.
            recordCount = Convert.ToInt32(param[3].Value);
            return ds;
        
        }

        public DataSet GetMainOfCustomer(int startIndex, int pageSize, string where, out int recordCount)
        {
            SqlParameter[] param ={
                                SqlHelper.MakeInParam("@startIndex",SqlDbType.Int,4,startIndex),
                                SqlHelper.MakeInParam("@pageSize",SqlDbType.Int,4,pageSize),
                                SqlHelper.MakeInParam("@where",SqlDbType.VarChar,200,where),
                                SqlHelper.MakeInParam("@recordCount",SqlDbType.Int,4)
                          };
            param[3].Direction = ParameterDirection.Output;
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_BALANCEADJUST_GetMainOfCustomer", param, "tblMain");
            recordCount = Convert.ToInt32(param[3].Value);
            return ds;
        }
        public DataSet GetById(string id)
        {
            SqlParameter[] param = { 
                                   SqlHelper.MakeInParam("@id", SqlDbType.VarChar,200,id) 
                                   };

            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_BALANCEADJUST_GetById", param, "tblMain");
        
        }
        public DataSet GetMainById(string id)
        {
            SqlParameter[] param = {
                                   SqlHelper.MakeInParam("@id", SqlDbType.VarChar,20,id) 
                                   };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_BALANCEADJUST_GetMainById", param, "tblMain");
        
        }

		public IList<Model.BALANCEADJUST> GetList()
		{
			// An empty parameter array, since the list procedure takes no arguments.
			SqlParameter[] parameters = new SqlParameter[]{};
			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_BALANCEADJUST_GetList", parameters,"ds");
			return GetList(ds);
		}

		
		
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
        public IList<Model.BALANCEADJUST> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			string strWhere;
			// Paging, sorting and filtering are handed to SqlHelper.PageList on the BALANCEADJUST
			// table with BA_ID as the key column. pageCount and count pass straight through to the
			// caller, and the strWhere it outputs is discarded.
			DataSet ds=SqlHelper.PageList(SqlHelper.LocalSqlServer,"[BALANCEADJUST]",null,pageSize,pageIndex,fldSort,sort,strCondition,"BA_ID",false,out pageCount,out count,out strWhere);
			return GetList(ds);

		}
        /// <summary>
        /// Shared by GetModel(string) and GetList(DataSet). Columns are read by name, so the
        /// DataTable must contain all eleven, including BA_CHECK, or the DataRow indexer throws.
        /// </summary>
        private Model.BALANCEADJUST GetModel(DataRow r)
		{
			Model.BALANCEADJUST model=new Model.BALANCEADJUST();
			model.BA_ID=SqlHelper.GetString(r["BA_ID"]);
			model.BA_RID=SqlHelper.GetString(r["BA_RID"]);
            model.BA_TYPE=SqlHelper.GetString(r["BA_TYPE"]);
			model.BA_CREATER=SqlHelper.GetString(r["BA_CREATER"]);
			model.BA_CREATEDATE=SqlHelper.GetDateTime(r["BA_CREATEDATE"]);
			model.BA_CHECK=SqlHelper.GetInt(r["BA_CHECK"]);
			model.BA_CHECKER=SqlHelper.GetString(r["BA_CHECKER"]);
			model.BA_CHECKDATE=SqlHelper.GetDateTime(r["BA_CHECKDATE"]);
			model.BA_NOTE=SqlHelper.GetString(r["BA_NOTE"]);
			model.BA_FIELD1=SqlHelper.GetString(r["BA_FIELD1"]);
			model.BA_FIELD2=SqlHelper.GetString(r["BA_FIELD2"]);
			return model;
		}
		/// <summary>
		/// 获得一个新的主键id
		/// </summary>
		/// <returns></returns>
		public string GetNewID()
		{
			// Fixed module code passed as @m to GETDM. The generated key comes back in @RES.
			const string MODULE_CODE="300400102";
			int res=0;
			SqlParameter[] param ={
								  SqlHelper.MakeInParam("@m",SqlDbType.VarChar,20,MODULE_CODE),
								  SqlHelper.MakeInParam("@RES",SqlDbType.VarChar,20,res)
								  };
			// @RES starts as an input holding 0 and becomes Output so GETDM can write the key. The
			// key is returned in its string form.
			param[1].Direction = ParameterDirection.Output;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"GETDM",param);
			return param[1].Value.ToString();
		}

        private IList<Model.BALANCEADJUST> GetList(DataSet ds)
        {
            // Returns an empty list, not null, when the first table has no rows.
            List<Model.BALANCEADJUST> lst = new List<Model.BALANCEADJUST>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                lst.Add(GetModel(r));
            }

            return lst;

        }
		#endregion  BasicMethod
	}
}
