/*
 * Stores and loads rows of the TB_XSJRD_MJ table for the IDAL.TaoBao.ITB_XSJRD_MJ contract, mostly
 * through stored procedures run by SqlHelper against SqlHelper.LocalSqlServer. Add and Update copy
 * all seventeen model properties into a SqlParameter array, sending null strings and
 * DateTime.MinValue dates as DBNull. Every read gets a DataSet and turns rows of its first table
 * into models through the private GetModel(DataRow), directly or through the private
 * GetList(DataSet). MID is the key for the delete, exists and single-row calls. The class keeps no
 * state between calls, so they can be made in any order.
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
	/// 数据访问类:TB_XSJRD_MJ
	/// </summary>
	public class TB_XSJRD_MJ:IDAL.TaoBao.ITB_XSJRD_MJ
	{
		public TB_XSJRD_MJ()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Model.TaoBao.TB_XSJRD_MJ model)
		{
			// Builds one parameter per column. @MID at index 0 is marked Output so the procedure
			// can write the new key back, and each index used below must match a position in this
			// array.
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int),
					new SqlParameter("@PID", SqlDbType.Int),
					new SqlParameter("@TN_ID", SqlDbType.Int),
					new SqlParameter("@MJ", SqlDbType.VarChar,50),
					new SqlParameter("@SEX", SqlDbType.VarChar,20),
					new SqlParameter("@MJXY", SqlDbType.Decimal),
					new SqlParameter("@buyer_level", SqlDbType.Int),
					new SqlParameter("@buyer_score", SqlDbType.Int),
					new SqlParameter("@seller_level", SqlDbType.Int),
					new SqlParameter("@seller_score", SqlDbType.Int),
					new SqlParameter("@DQ", SqlDbType.VarChar,255),
					new SqlParameter("@SHR", SqlDbType.VarChar,20),
					new SqlParameter("@DZ", SqlDbType.VarChar,255),
					new SqlParameter("@ZCSJ", SqlDbType.DateTime),
					new SqlParameter("@ZJDL", SqlDbType.DateTime),
					new SqlParameter("@field1", SqlDbType.VarChar,255),
					new SqlParameter("@field2", SqlDbType.VarChar,255)};
			parameters[0].Direction = ParameterDirection.Output;
			parameters[0].Value = model.MID;
			parameters[1].Value = model.PID;
			parameters[2].Value = model.TN_ID;
			// A null string is sent as DBNull because ADO.NET treats a parameter whose Value is
			// null as not supplied, whereas DBNull stores SQL NULL.
			if (model.MJ != null)
				parameters[3].Value = model.MJ;
			else
				parameters[3].Value = DBNull.Value;
			if (model.SEX != null)
				parameters[4].Value = model.SEX;
			else
				parameters[4].Value = DBNull.Value;
			// Numeric and decimal columns are sent without any null check.
			parameters[5].Value = model.MJXY;
			parameters[6].Value = model.buyer_level;
			parameters[7].Value = model.buyer_score;
			parameters[8].Value = model.seller_level;
			parameters[9].Value = model.seller_score;
			if (model.DQ != null)
				parameters[10].Value = model.DQ;
			else
				parameters[10].Value = DBNull.Value;
			if (model.SHR != null)
				parameters[11].Value = model.SHR;
			else
				parameters[11].Value = DBNull.Value;
			if (model.DZ != null)
				parameters[12].Value = model.DZ;
			else
				parameters[12].Value = DBNull.Value;
			// DateTime.MinValue stands for "no date" here and is stored as NULL.
			if (model.ZCSJ != DateTime.MinValue)
				parameters[13].Value = model.ZCSJ;
			else
				parameters[13].Value = DBNull.Value;
			if (model.ZJDL != DateTime.MinValue)
				parameters[14].Value = model.ZJDL;
			else
				parameters[14].Value = DBNull.Value;
			if (model.field1 != null)
				parameters[15].Value = model.field1;
			else
				parameters[15].Value = DBNull.Value;
			if (model.field2 != null)
				parameters[16].Value = model.field2;
			else
				parameters[16].Value = DBNull.Value;

			// The out result decides the return. For example, a result of 1 with @MID set to 57
			// returns 57, while a result of 0 or less returns 0, so callers can take 0 to mean
			// nothing was added.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_MJ_ADD",parameters, out result);
			if (result > 0)
				return (int)parameters[0].Value;
			else
				return 0;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.TaoBao.TB_XSJRD_MJ model)
		{
			// Sends the same seventeen columns as Add, but @MID stays an input that selects the
			// row. The method returns true only when RunProcedure's out count is above 0.
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int),
					new SqlParameter("@PID", SqlDbType.Int),
					new SqlParameter("@TN_ID", SqlDbType.Int),
					new SqlParameter("@MJ", SqlDbType.VarChar,50),
					new SqlParameter("@SEX", SqlDbType.VarChar,20),
					new SqlParameter("@MJXY", SqlDbType.Decimal),
					new SqlParameter("@buyer_level", SqlDbType.Int),
					new SqlParameter("@buyer_score", SqlDbType.Int),
					new SqlParameter("@seller_level", SqlDbType.Int),
					new SqlParameter("@seller_score", SqlDbType.Int),
					new SqlParameter("@DQ", SqlDbType.VarChar,255),
					new SqlParameter("@SHR", SqlDbType.VarChar,20),
					new SqlParameter("@DZ", SqlDbType.VarChar,255),
					new SqlParameter("@ZCSJ", SqlDbType.DateTime),
					new SqlParameter("@ZJDL", SqlDbType.DateTime),
					new SqlParameter("@field1", SqlDbType.VarChar,255),
					new SqlParameter("@field2", SqlDbType.VarChar,255)};
			parameters[0].Value = model.MID;
			parameters[1].Value = model.PID;
			parameters[2].Value = model.TN_ID;
			if (model.MJ != null)
				parameters[3].Value = model.MJ;
			else
				parameters[3].Value = DBNull.Value;
			if (model.SEX != null)
				parameters[4].Value = model.SEX;
			else
				parameters[4].Value = DBNull.Value;
			parameters[5].Value = model.MJXY;
			parameters[6].Value = model.buyer_level;
			parameters[7].Value = model.buyer_score;
			parameters[8].Value = model.seller_level;
			parameters[9].Value = model.seller_score;
			if (model.DQ != null)
				parameters[10].Value = model.DQ;
			else
				parameters[10].Value = DBNull.Value;
			if (model.SHR != null)
				parameters[11].Value = model.SHR;
			else
				parameters[11].Value = DBNull.Value;
			if (model.DZ != null)
				parameters[12].Value = model.DZ;
			else
				parameters[12].Value = DBNull.Value;
			if (model.ZCSJ != DateTime.MinValue)
				parameters[13].Value = model.ZCSJ;
			else
				parameters[13].Value = DBNull.Value;
			if (model.ZJDL != DateTime.MinValue)
				parameters[14].Value = model.ZJDL;
			else
				parameters[14].Value = DBNull.Value;
			if (model.field1 != null)
				parameters[15].Value = model.field1;
			else
				parameters[15].Value = DBNull.Value;
			if (model.field2 != null)
				parameters[16].Value = model.field2;
			else
				parameters[16].Value = DBNull.Value;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_MJ_Update",parameters,out result);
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

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_MJ_Delete",parameters,out result);
			return result > 0;
		}

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			// Unlike Update and Delete, this method returns the value RunProcedure itself returns
			// and discards the out result.
			int result;
			SqlParameter[] parameters = {};
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_MJ_GetMaxId",parameters,out result);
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
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_MJ_Exists",parameters,out result)==1;
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.TaoBao.TB_XSJRD_MJ GetModel(int MID)
		{
			// When the first table has no rows the method returns null. When it has several rows,
			// only the first one is mapped.
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;

			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_MJ_GetModel",parameters,"ds");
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
		public IList<Model.TaoBao.TB_XSJRD_MJ> GetList()
		{
			SqlParameter[] parameters = {};

			// A query that finds no rows yields an empty list, not null.
			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_MJ_GetList",parameters,"ds");
			return GetList(ds);
		}
		/// <summary>
		/// 分页获取数据列表 GET PAGE LIST @tablename varchar(200),@pagesize int ,@pageindex int, @fldsort varchar(100), @sort bit,@strCondition varchar(500)
		/// </summary>
        public IList<Model.TaoBao.TB_XSJRD_MJ> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
            // fields is passed as null and is also PageList's out argument, so whatever PageList
            // writes into it is dropped after the call. pageCount and count come straight from
            // PageList, and only the rows of the returned page are mapped.
            string fields = null;
			
			DataSet ds=SqlHelper.PageList(SqlHelper.LocalSqlServer, "[TB_XSJRD_MJ]", fields, pageSize, pageIndex, fldSort, sort, strCondition, "MID", false, out pageCount, out count, out fields);
			return  GetList(ds);
		}
		/// <summary>
        /// 获得一个对象实体
		/// </summary>
        private Model.TaoBao.TB_XSJRD_MJ GetModel(DataRow r)
		{
            // Reads each column by name. DataRow's string indexer throws ArgumentException for an
            // unknown column, so every procedure and the paged query must return all seventeen
            // columns.
            Model.TaoBao.TB_XSJRD_MJ model = new Model.TaoBao.TB_XSJRD_MJ();
            model.MID = SqlHelper.GetInt(r["MID"]);
            model.PID = SqlHelper.GetInt(r["PID"]);
            model.TN_ID = SqlHelper.GetInt(r["TN_ID"]);
			model.MJ = SqlHelper.GetString(r["MJ"]);
			model.SEX = SqlHelper.GetString(r["SEX"]);
            model.MJXY = SqlHelper.GetDecimal(r["MJXY"]);
            model.buyer_level = SqlHelper.GetInt(r["buyer_level"]);
            model.buyer_score = SqlHelper.GetInt(r["buyer_score"]);
            model.seller_level = SqlHelper.GetInt(r["seller_level"]);
            model.seller_score = SqlHelper.GetInt(r["seller_score"]);
			model.DQ = SqlHelper.GetString(r["DQ"]);
			model.SHR = SqlHelper.GetString(r["SHR"]);
			model.DZ = SqlHelper.GetString(r["DZ"]);
            model.ZCSJ = SqlHelper.GetDateTime(r["ZCSJ"]);
            model.ZJDL = SqlHelper.GetDateTime(r["ZJDL"]);
			model.field1 = SqlHelper.GetString(r["field1"]);
			model.field2 = SqlHelper.GetString(r["field2"]);
		
			
			return model;
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
        private IList<Model.TaoBao.TB_XSJRD_MJ> GetList(DataSet ds)
		{
            // Only the first table of the DataSet is read, and rows keep their returned order.
            IList<Model.TaoBao.TB_XSJRD_MJ> list = new List<Model.TaoBao.TB_XSJRD_MJ>();
			foreach (DataRow r in ds.Tables[0].Rows) {
				list.Add(GetModel(r));
			}
			return list;
		}
		#endregion  BasicMethod


	}
}
