/*
 * Moves TB_MUBANProps rows between Model.TaoBao.TB_MUBANProps objects and SQL Server. It calls a
 * stored procedure named after the table for add, update, delete, existence, max-key, single-row
 * and full-list work, and uses SqlHelper.PageList for paged reads. Writes fill a nine-slot
 * SqlParameter array whose order and names must match the procedure signatures. Every read goes
 * through the private GetList(DataSet) and GetModel(DataRow) pair, which map the first result
 * table into models column by column. The class keeps no state, so its calls can come in any
 * order.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using DBUtility;//Please add references
namespace SQLServerDAL.TaoBao
{
	/// <summary>
	/// 淘宝模板属性表:TB_MUBANProps
	/// </summary>
	public class TB_MUBANProps:IDAL.TaoBao.ITB_MUBANProps
	{
		#region  ExtensionMethod
        public TB_MUBANProps()
		{}
		#region  BasicMethod

		/// <summary>
		///增加一条数据
		/// </summary>
		public int Add(Model.TaoBao.TB_MUBANProps model)
		{
		    // Receives the procedure's out value, and only a positive number counts as success
		    // below.
		    int result;
			SqlParameter[] parameters = {
			        new SqlParameter("@MID", SqlDbType.Int),			
					            new SqlParameter("@PID", SqlDbType.Int),			
					            new SqlParameter("@TN_ID", SqlDbType.Int),			
					            new SqlParameter("@SXMC", SqlDbType.VarChar,100),			
					            new SqlParameter("@SX_ID", SqlDbType.VarChar,100),			
					            new SqlParameter("@NRMC", SqlDbType.VarChar,100),			
					            new SqlParameter("@NR_ID", SqlDbType.VarChar,100),			
					            new SqlParameter("@field1", SqlDbType.VarChar,255),			
					            new SqlParameter("@field2", SqlDbType.VarChar,255)			};
   			// @MID is output only, so model.MID is never sent. The procedure is expected to write
   			// the new key into this slot, which is read back after the call.
   			parameters[0].Direction=ParameterDirection.Output;	
			parameters[1].Value = model.PID;
			parameters[2].Value = model.TN_ID;
			
			// Each nullable string gets the same test because ADO.NET treats a parameter whose
			// Value is null as not supplied, while DBNull.Value sends an explicit SQL NULL. PID
			// and TN_ID are ints and are sent as they are, so 0 is stored as 0.
			if (model.SXMC != null)
				parameters[3].Value = model.SXMC;
			else
				parameters[3].Value = DBNull.Value;
			if (model.SX_ID != null)
				parameters[4].Value = model.SX_ID;
			else
				parameters[4].Value = DBNull.Value;
			if (model.NRMC != null)
				parameters[5].Value = model.NRMC;
			else
				parameters[5].Value = DBNull.Value;
			if (model.NR_ID != null)
				parameters[6].Value = model.NR_ID;
			else
				parameters[6].Value = DBNull.Value;
			if (model.field1 != null)
				parameters[7].Value = model.field1;
			else
				parameters[7].Value = DBNull.Value;
			if (model.field2 != null)
				parameters[8].Value = model.field2;
			else
				parameters[8].Value = DBNull.Value;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_MUBANProps_ADD",parameters, out result);			
            // When the out value is not positive the caller gets 0 instead of the output
            // parameter. On success the cast relies on the procedure having set @MID to an int.
            if (result > 0)
            {
                return (int)parameters[0].Value;
            }
            else
            {
                return 0;
			}

		}
		/// <summary>
		///更新一条数据
		/// </summary>
		public bool Update(Model.TaoBao.TB_MUBANProps model)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int),			
					new SqlParameter("@PID", SqlDbType.Int),			
					new SqlParameter("@TN_ID", SqlDbType.Int),			
					new SqlParameter("@SXMC", SqlDbType.VarChar,100),			
					new SqlParameter("@SX_ID", SqlDbType.VarChar,100),			
					new SqlParameter("@NRMC", SqlDbType.VarChar,100),			
					new SqlParameter("@NR_ID", SqlDbType.VarChar,100),			
					new SqlParameter("@field1", SqlDbType.VarChar,255),			
					new SqlParameter("@field2", SqlDbType.VarChar,255)			};
			// Unlike in Add, @MID is an input here and picks the row to change. Every other column
			// is overwritten, with null strings stored as NULL.
			parameters[0].Value = model.MID;
			parameters[1].Value = model.PID;
			parameters[2].Value = model.TN_ID;
			
			if (model.SXMC != null)
				parameters[3].Value = model.SXMC;
			else
				parameters[3].Value = DBNull.Value;
			if (model.SX_ID != null)
				parameters[4].Value = model.SX_ID;
			else
				parameters[4].Value = DBNull.Value;
			if (model.NRMC != null)
				parameters[5].Value = model.NRMC;
			else
				parameters[5].Value = DBNull.Value;
			if (model.NR_ID != null)
				parameters[6].Value = model.NR_ID;
			else
				parameters[6].Value = DBNull.Value;
			if (model.field1 != null)
				parameters[7].Value = model.field1;
			else
				parameters[7].Value = DBNull.Value;
			if (model.field2 != null)
				parameters[8].Value = model.field2;
			else
				parameters[8].Value = DBNull.Value;
			int result;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_MUBANProps_Update",parameters, out result);
			return result>0;
		}

		/// <summary>
		///删除一条数据
		/// </summary>
		public bool Delete(int MID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;

			int result;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_MUBANProps_Delete",parameters, out result);
			return result>0;
		}
		
        /// <summary>
        /// 获取最大主键
        /// </summary>
        public Int32 GetMaxId()
        {
			SqlParameter[] parameters = {
					};
            int result;
            // The key is taken from RunProcedure's return value, not from the out value, which
            // goes unused. No parameters are sent.
            Int32 obj = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_MUBANProps_GetMaxId", parameters, out result);
            return obj;
        }  
        
		/// <summary>
		///是否存在该记录
		/// </summary>
		public bool Exists(int MID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;

			int result;
			// result is first filled through the out argument and then overwritten by the return
			// value, so only the return value decides. Exactly 1 means the row exists, and any
			// other number, 0 or 2 alike, gives false.
			result=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_MUBANProps_Exists",parameters,out result);
			return result==1;
		}


		/// <summary>
		///得到一个对象实体
		/// </summary>
		public Model.TaoBao.TB_MUBANProps GetModel(int MID)
		{

			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;

			// Only the first row of the first table is mapped. An empty result gives null rather
			// than an empty model, so callers must check for null.
			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_MUBANProps_GetModel",parameters,"ds");
			if(ds.Tables[0].Rows.Count>0)
			{
				DataRow rows=ds.Tables[0].Rows[0];
				return GetModel(rows);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		///获得数据列表
		/// </summary>
		 public IList<Model.TaoBao.TB_MUBANProps> GetList() 
		{
			SqlParameter[] parameters = {
					};
			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_MUBANProps_GetList",parameters,"ds");
			return GetList(ds);
		}

		///<summary>
		///分页获取数据列表
		///</summary>
		public IList<Model.TaoBao.TB_MUBANProps> GetList(int pageSize,int pageIndex,string fldSort,bool sort,string strCondition,out int pageCount,out int count) 
		{
			string strReturnFields = " * ";
			// strReturnFields is an out argument, so PageList never reads its " * " start value
			// and replaces it on return. MID is passed as the key column, and pageCount and count
			// come back alongside the page's rows.
			DataSet ds=SqlHelper.PageList(SqlHelper.LocalSqlServer,"[TB_MUBANProps]",null,pageSize,pageIndex,fldSort,sort,strCondition,"MID",false,out pageCount,out count,out strReturnFields);
			return GetList(ds);
		}
		
		private Model.TaoBao.TB_MUBANProps GetModel(DataRow r)
		{
			Model.TaoBao.TB_MUBANProps model=new Model.TaoBao.TB_MUBANProps();
			
			// Column names must match those returned by the procedures and by PageList. Ints go
			// through GetInt and strings through GetString, and what a NULL cell becomes is
			// whatever those helpers return for it.
			model.MID= DBUtility.SqlHelper.GetInt(r["MID"]);
			model.PID= DBUtility.SqlHelper.GetInt(r["PID"]);
			model.TN_ID= DBUtility.SqlHelper.GetInt(r["TN_ID"]);
			model.SXMC= DBUtility.SqlHelper.GetString(r["SXMC"]);
			model.SX_ID= DBUtility.SqlHelper.GetString(r["SX_ID"]);
			model.NRMC= DBUtility.SqlHelper.GetString(r["NRMC"]);
			model.NR_ID= DBUtility.SqlHelper.GetString(r["NR_ID"]);
			model.field1= DBUtility.SqlHelper.GetString(r["field1"]);
			model.field2= DBUtility.SqlHelper.GetString(r["field2"]);
			return model;
		}

		private IList<Model.TaoBao.TB_MUBANProps> GetList(DataSet ds)
		{
			var listModel=new List<Model.TaoBao.TB_MUBANProps>();
			// Rows are taken only from Tables[0]. A result with no rows yields an empty list,
			// never null.
			foreach(DataRow row in ds.Tables[0].Rows )
			{
				listModel.Add(GetModel(row));
			}
			return listModel;
		}

		#endregion  BasicMethod
		#endregion  ExtensionMethod
	}
}
