/*
 * Stores and loads rows of the TB_XSJRD_SP table for the IDAL.TaoBao.ITB_XSJRD_SP contract, mostly
 * through stored procedures run by SqlHelper against SqlHelper.LocalSqlServer. Add and Update copy
 * the model's columns into a SqlParameter array, sending null strings as DBNull. The two methods
 * order that array differently, so each one's index assignments only fit its own array. Every read
 * gets a DataSet, and rows of its first table become models through the private GetModel(DataRow),
 * either one at a time or through the private GetList(DataSet). MID is the key for the delete,
 * exists and single-row calls, and the class holds no state between calls.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using DBUtility;
using System.Data.SqlClient;
using Model.TaoBao;

namespace SQLServerDAL.TaoBao
{
	/// <summary>
	/// 数据访问类:TB_XSJRD_SP
	/// </summary>
	public class TB_XSJRD_SP:IDAL.TaoBao.ITB_XSJRD_SP
	{
		public TB_XSJRD_SP()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Model.TaoBao.TB_XSJRD_SP model)
		{
			int result;
			// In this array PID and TN_ID sit last, at indices 19 and 20. Every other column
			// therefore sits one place earlier than in Update's array, where @MID, PID and TN_ID
			// come first.
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int),
					new SqlParameter("@BB_ID", SqlDbType.VarChar,200),
					new SqlParameter("@SP_ID", SqlDbType.Int),
					new SqlParameter("@SPDM", SqlDbType.VarChar,50),
					new SqlParameter("@SPMC", SqlDbType.VarChar,100),
					new SqlParameter("@GG1_ID", SqlDbType.Int),
					new SqlParameter("@GG1DM", SqlDbType.VarChar,50),
					new SqlParameter("@GG1MC", SqlDbType.VarChar,50),
					new SqlParameter("@GG2_ID", SqlDbType.Int),
					new SqlParameter("@GG2DM", SqlDbType.VarChar,50),
					new SqlParameter("@GG2MC", SqlDbType.VarChar,50),
					new SqlParameter("@SL", SqlDbType.Int),
					new SqlParameter("@DJ", SqlDbType.Decimal),
					new SqlParameter("@JE", SqlDbType.Decimal),
					new SqlParameter("@MS", SqlDbType.VarChar,255),
					new SqlParameter("@BZ", SqlDbType.VarChar,255),
					new SqlParameter("@PICPATH", SqlDbType.VarChar,255),
					new SqlParameter("@field1", SqlDbType.VarChar,255),
					new SqlParameter("@field2", SqlDbType.VarChar,255),
					new SqlParameter("@PID", SqlDbType.Int),
					new SqlParameter("@TN_ID", SqlDbType.Int)};
			// @MID is only an output slot for the new key. No model value is put into it, so
			// model.MID plays no part in an insert.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[19].Value = model.PID;
			parameters[20].Value = model.TN_ID;
			// A null string is sent as DBNull, because ADO.NET treats a parameter whose Value is
			// null as not supplied.
			if (model.BB_ID != null)
				parameters[1].Value = model.BB_ID;
			else
				parameters[1].Value = DBNull.Value;
			// The ID columns, SL, DJ and JE are sent without a null check. JE is taken from the
			// model as given and is not worked out from SL and DJ here.
			parameters[2].Value = model.SP_ID;
			if (model.SPDM != null)
				parameters[3].Value = model.SPDM;
			else
				parameters[3].Value = DBNull.Value;
			if (model.SPMC != null)
				parameters[4].Value = model.SPMC;
			else
				parameters[4].Value = DBNull.Value;
			parameters[5].Value = model.GG1_ID;
			if (model.GG1DM != null)
				parameters[6].Value = model.GG1DM;
			else
				parameters[6].Value = DBNull.Value;
			if (model.GG1MC != null)
				parameters[7].Value = model.GG1MC;
			else
				parameters[7].Value = DBNull.Value;
			parameters[8].Value = model.GG2_ID;
			if (model.GG2DM != null)
				parameters[9].Value = model.GG2DM;
			else
				parameters[9].Value = DBNull.Value;
			if (model.GG2MC != null)
				parameters[10].Value = model.GG2MC;
			else
				parameters[10].Value = DBNull.Value;
			parameters[11].Value = model.SL;
			parameters[12].Value = model.DJ;
			parameters[13].Value = model.JE;
			if (model.MS != null)
				parameters[14].Value = model.MS;
			else
				parameters[14].Value = DBNull.Value;
			if (model.BZ != null)
				parameters[15].Value = model.BZ;
			else
				parameters[15].Value = DBNull.Value;
			if (model.PICPATH != null)
				parameters[16].Value = model.PICPATH;
			else
				parameters[16].Value = DBNull.Value;
			if (model.field1 != null)
				parameters[17].Value = model.field1;
			else
				parameters[17].Value = DBNull.Value;
			if (model.field2 != null)
				parameters[18].Value = model.field2;
			else
				parameters[18].Value = DBNull.Value;

			// The out result decides the return. For example, a result of 1 with @MID set to 12
			// returns 12, while a result of 0 or less returns 0.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_SP_ADD",parameters, out result);
			if (result > 0)
				return (int)parameters[0].Value;
			else
				return 0;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.TaoBao.TB_XSJRD_SP model)
		{
			int result;
			// Here @MID is an input that selects the row, and PID and TN_ID follow at 1 and 2.
			// Because of this, every later column sits one index higher than in Add.
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int),
					new SqlParameter("@PID", SqlDbType.Int),
					new SqlParameter("@TN_ID", SqlDbType.Int),
					new SqlParameter("@BB_ID", SqlDbType.VarChar,200),
					new SqlParameter("@SP_ID", SqlDbType.Int),
					new SqlParameter("@SPDM", SqlDbType.VarChar,50),
					new SqlParameter("@SPMC", SqlDbType.VarChar,100),
					new SqlParameter("@GG1_ID", SqlDbType.Int),
					new SqlParameter("@GG1DM", SqlDbType.VarChar,50),
					new SqlParameter("@GG1MC", SqlDbType.VarChar,50),
					new SqlParameter("@GG2_ID", SqlDbType.Int),
					new SqlParameter("@GG2DM", SqlDbType.VarChar,50),
					new SqlParameter("@GG2MC", SqlDbType.VarChar,50),
					new SqlParameter("@SL", SqlDbType.Int),
					new SqlParameter("@DJ", SqlDbType.Decimal),
					new SqlParameter("@JE", SqlDbType.Decimal),
					new SqlParameter("@MS", SqlDbType.VarChar,255),
					new SqlParameter("@BZ", SqlDbType.VarChar,255),
					new SqlParameter("@PICPATH", SqlDbType.VarChar,255),
					new SqlParameter("@field1", SqlDbType.VarChar,255),
					new SqlParameter("@field2", SqlDbType.VarChar,255)};
			// Unlike Add, this method sends model.MID, since the procedure needs it to find the
			// row to change.
			parameters[0].Value = model.MID;
			parameters[1].Value = model.PID;
			parameters[2].Value = model.TN_ID;
			if (model.BB_ID != null)
				parameters[3].Value = model.BB_ID;
			else
				parameters[3].Value = DBNull.Value;
			parameters[4].Value = model.SP_ID;
			if (model.SPDM != null)
				parameters[5].Value = model.SPDM;
			else
				parameters[5].Value = DBNull.Value;
			if (model.SPMC != null)
				parameters[6].Value = model.SPMC;
			else
				parameters[6].Value = DBNull.Value;
			parameters[7].Value = model.GG1_ID;
			if (model.GG1DM != null)
				parameters[8].Value = model.GG1DM;
			else
				parameters[8].Value = DBNull.Value;
			if (model.GG1MC != null)
				parameters[9].Value = model.GG1MC;
			else
				parameters[9].Value = DBNull.Value;
			parameters[10].Value = model.GG2_ID;
			if (model.GG2DM != null)
				parameters[11].Value = model.GG2DM;
			else
				parameters[11].Value = DBNull.Value;
			if (model.GG2MC != null)
				parameters[12].Value = model.GG2MC;
			else
				parameters[12].Value = DBNull.Value;
			parameters[13].Value = model.SL;
			parameters[14].Value = model.DJ;
			parameters[15].Value = model.JE;
			if (model.MS != null)
				parameters[16].Value = model.MS;
			else
				parameters[16].Value = DBNull.Value;
			if (model.BZ != null)
				parameters[17].Value = model.BZ;
			else
				parameters[17].Value = DBNull.Value;
			if (model.PICPATH != null)
				parameters[18].Value = model.PICPATH;
			else
				parameters[18].Value = DBNull.Value;
			// field1 and field2 use indices 19 and 20 here, the same slots that Add uses for PID
			// and TN_ID.
			if (model.field1 != null)
				parameters[19].Value = model.field1;
			else
				parameters[19].Value = DBNull.Value;
			if (model.field2 != null)
				parameters[20].Value = model.field2;
			else
				parameters[20].Value = DBNull.Value;

			// The method returns true only when RunProcedure's out count is above 0.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_SP_Update",parameters,out result);
			return result > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int MID)
		{
			
			// Deletes by key. The method returns true for an out count above 0 and false for 0 or
			// a negative count.
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_SP_Delete",parameters,out result);
			return result > 0;
		}

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			// The value RunProcedure returns is passed straight back, and the out result is
			// discarded.
			int result;
			SqlParameter[] parameters = {};
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_SP_GetMaxId",parameters,out result);
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int MID)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;

			// Only a return of exactly 1 counts as existing, so a return of 0, or of 2, gives
			// false.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_SP_Exists",parameters,out result)==1;
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.TaoBao.TB_XSJRD_SP GetModel(int MID)
		{
			// When the first table has no rows the method returns null. When it has several rows,
			// only the first one is mapped.
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;

			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_SP_GetModel",parameters,"ds");
			if(ds.Tables[0].Rows.Count>0)
			{
				DataRow row=ds.Tables[0].Rows[0];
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
		public IList<Model.TaoBao.TB_XSJRD_SP> GetList()
		{
			SqlParameter[] parameters = {};

			// A query that finds no rows yields an empty list, not null.
			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_SP_GetList",parameters,"ds");
			return GetList(ds);
		}
		/// <summary>
		/// 分页获取数据列表 GET PAGE LIST @tablename varchar(200),@pagesize int ,@pageindex int, @fldsort varchar(100), @sort bit,@strCondition varchar(500)
		/// </summary>
        public IList<Model.TaoBao.TB_XSJRD_SP> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
            // fields is passed as null and is also PageList's out argument, so whatever PageList
            // writes into it is dropped after the call. pageCount and count are filled by
            // PageList, and only the rows of the requested page are mapped.
            string fields = null;
			
			DataSet ds=SqlHelper.PageList(SqlHelper.LocalSqlServer, "[TB_XSJRD_SP]", fields, pageSize, pageIndex, fldSort, sort, strCondition, "MID", false, out pageCount, out count, out fields);
			return  GetList(ds);
		}
		/// <summary>
        /// 获得一个对象实体
		/// </summary>
        private Model.TaoBao.TB_XSJRD_SP GetModel(DataRow r)
		{
            // Reads all twenty-one columns by name. DataRow's string indexer throws
            // ArgumentException for a missing column, so each procedure and the paged query must
            // return every column read here.
            Model.TaoBao.TB_XSJRD_SP model = new Model.TaoBao.TB_XSJRD_SP();
            model.MID = SqlHelper.GetInt(r["MID"]);
            model.PID = SqlHelper.GetInt(r["PID"]);
            model.TN_ID = SqlHelper.GetInt(r["TN_ID"]);
			model.BB_ID = SqlHelper.GetString(r["BB_ID"]);
            model.SP_ID = SqlHelper.GetInt(r["SP_ID"]);
			model.SPDM = SqlHelper.GetString(r["SPDM"]);
			model.SPMC = SqlHelper.GetString(r["SPMC"]);
            model.GG1_ID = SqlHelper.GetInt(r["GG1_ID"]);
			model.GG1DM = SqlHelper.GetString(r["GG1DM"]);
			model.GG1MC = SqlHelper.GetString(r["GG1MC"]);
            model.GG2_ID = SqlHelper.GetInt(r["GG2_ID"]);
			model.GG2DM = SqlHelper.GetString(r["GG2DM"]);
			model.GG2MC = SqlHelper.GetString(r["GG2MC"]);
            model.SL = SqlHelper.GetInt(r["SL"]);
            model.DJ = SqlHelper.GetDecimal(r["DJ"]);
            model.JE = SqlHelper.GetDecimal(r["JE"]);
			model.MS = SqlHelper.GetString(r["MS"]);
			model.BZ = SqlHelper.GetString(r["BZ"]);
			model.PICPATH = SqlHelper.GetString(r["PICPATH"]);
			model.field1 = SqlHelper.GetString(r["field1"]);
			model.field2 = SqlHelper.GetString(r["field2"]);
		
			
			return model;
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
        private IList<Model.TaoBao.TB_XSJRD_SP> GetList(DataSet ds)
		{
            // Only the first table of the DataSet is read, and rows keep their returned order.
            IList<Model.TaoBao.TB_XSJRD_SP> list = new List<Model.TaoBao.TB_XSJRD_SP>();
			foreach (DataRow r in ds.Tables[0].Rows) {
				list.Add(GetModel(r));
			}
			return list;
		}
		#endregion  BasicMethod


	}
}
