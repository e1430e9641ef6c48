/*
 * Maps COMMODITY_EVAL rows between the database and Model.COMMODITY_EVAL objects, and every call
 * goes through SqlHelper on the LocalSqlServer connection. Add, Update, Delete, GetMaxId, Exists,
 * GetModel and the unpaged GetList call stored procedures named sp_COMMODITY_EVAL_*. The paged
 * GetList goes through SqlHelper.PageList on the [COMMODITY_EVAL] table. Each method builds its
 * own SqlParameter array, so the class keeps no state and calls need no particular order. The
 * private GetModel(DataRow) and GetList(DataSet) helpers turn rows into model objects, while the
 * product, user and comment queries return the raw DataSet.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using DBUtility;//Please add references
using IDAL;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:COMMODITY_EVAL
	/// </summary>
	public class COMMODITY_EVAL:ICOMMODITY_EVAL
	{
		public COMMODITY_EVAL()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.COMMODITY_EVAL model)
		{
			int rows;
			// The array order must stay in step with the index-based assignments below, and @CE_ID
			// gets no value because it is switched to an output parameter to carry back what Add
			// returns.
			SqlParameter[] parameters = {
					new SqlParameter("@CE_ID", SqlDbType.Int),
					new SqlParameter("@CE_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@CE_USER", SqlDbType.VarChar,20),
					new SqlParameter("@CE_LEVEL", SqlDbType.VarChar,20),
					new SqlParameter("@CE_TIME", SqlDbType.DateTime),
					new SqlParameter("@CE_EVAL", SqlDbType.Text),
					new SqlParameter("@CE_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@CE_FIELD20", SqlDbType.VarChar,20)};
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.CE_CODE;
			parameters[2].Value = model.CE_USER;
			parameters[3].Value = model.CE_LEVEL;
			parameters[4].Value = model.CE_TIME;
			// Optional text columns are sent as DBNull.Value when the model property is null,
			// while CE_CODE, CE_USER, CE_LEVEL and CE_TIME above are assigned as they are.
			if (model.CE_EVAL != null)
				parameters[5].Value = model.CE_EVAL;
			else
				parameters[5].Value = DBNull.Value;
			if (model.CE_FIELD1 != null)
				parameters[6].Value = model.CE_FIELD1;
			else
				parameters[6].Value = DBNull.Value;
			if (model.CE_FIELD20 != null)
				parameters[7].Value = model.CE_FIELD20;
			else
				parameters[7].Value = DBNull.Value;

			// rows receives the count reported for the procedure call, and the output @CE_ID is
			// read only when that count is positive, so a call that affects nothing returns 0.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_COMMODITY_EVAL_ADD",parameters,out rows);
			if (rows > 0)
				return (int)parameters[0].Value;
			else
				return 0;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.COMMODITY_EVAL model)
		{
			int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@CE_ID", SqlDbType.Int),
					new SqlParameter("@CE_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@CE_USER", SqlDbType.VarChar,20),
					new SqlParameter("@CE_LEVEL", SqlDbType.VarChar,20),
					new SqlParameter("@CE_TIME", SqlDbType.DateTime),
					new SqlParameter("@CE_EVAL", SqlDbType.Text),
					new SqlParameter("@CE_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@CE_FIELD20", SqlDbType.VarChar,20)};
			// Unlike Add, @CE_ID is sent here as an input value, and the same null-to-DBNull rules
			// as Add apply to the optional columns.
			parameters[0].Value = model.CE_ID;
			parameters[1].Value = model.CE_CODE;
			parameters[2].Value = model.CE_USER;
			parameters[3].Value = model.CE_LEVEL;
			parameters[4].Value = model.CE_TIME;
			if (model.CE_EVAL != null)
				parameters[5].Value = model.CE_EVAL;
			else
				parameters[5].Value = DBNull.Value;
			if (model.CE_FIELD1 != null)
				parameters[6].Value = model.CE_FIELD1;
			else
				parameters[6].Value = DBNull.Value;
			if (model.CE_FIELD20 != null)
				parameters[7].Value = model.CE_FIELD20;
			else
				parameters[7].Value = DBNull.Value;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_COMMODITY_EVAL_Update",parameters,out rows);
			// True only when the reported row count is above zero.
			return rows > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int CE_ID)
		{
			int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@CE_ID", SqlDbType.Int)			};
			parameters[0].Value = CE_ID;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_COMMODITY_EVAL_Delete",parameters,out rows);
			return rows > 0;
		}

		/// <summary>
		/// 获取最大ID
		/// </summary>
		public int GetMaxId()
		{
			int rows;
			SqlParameter[] parameters = { 
			};
			// The empty parameter array is still passed, and the method returns
			// SqlHelper.RunProcedure's integer result directly while ignoring rows.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_COMMODITY_EVAL_GetMaxId",parameters,out rows);
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int CE_ID)
		{
			int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@CE_ID", SqlDbType.Int)			};
			parameters[0].Value = CE_ID;

			int result = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_COMMODITY_EVAL_Exists",parameters,out rows);
			// Only a result of exactly 1 counts as existing, so 0, 2 or any other value gives
			// false.
			if (result == 1)
			{
				return true;
			}
			else
			{
				return false;
			}
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.COMMODITY_EVAL GetModel(int CE_ID)
		{
			SqlParameter[] parameters = { new SqlParameter("@CE_ID", SqlDbType.Int)			};
			parameters[0].Value = CE_ID;

			// Only the first row of the first result table is mapped, and with no rows the method
			// returns null, so callers must check for null.
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_COMMODITY_EVAL_GetModel",parameters,"ds");
			if(ds.Tables[0].Rows.Count > 0)
			{
				DataRow dataRow = ds.Tables[0].Rows[0];
				// Delegates to the private DataRow overload so single-row and list reads map
				// columns the same way.
				return GetModel(dataRow);
			}
			else
			{
				return null;
			}
		}


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.COMMODITY_EVAL> GetList()
		{
			SqlParameter[] parameters = { 
			};
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_COMMODITY_EVAL_GetList",parameters,"ds");
			// Shares GetList(DataSet) with the paged overload, so both produce the same model
			// mapping.
			return GetList(ds);
		}
		
		/// <summary>
		/// 分页查询
		/// </summary>
		public IList<Model.COMMODITY_EVAL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			string cmdText;
			// The bracketed table name and the CE_ID column are passed together with null and
			// false, and PageList fills pageCount and count, while the cmdText it returns is not
			// used here.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[COMMODITY_EVAL]", null, pageSize, pageIndex,
				fldSort, sort, strCondition,
				"CE_ID", false, out pageCount, out count, out cmdText);
			
			return GetList(ds);
		}
		#endregion

		/// <summary>
		/// Every column read here must be present in each result set passed in, whether it comes
		/// from sp_COMMODITY_EVAL_GetModel, sp_COMMODITY_EVAL_GetList or the paged query, and
		/// SqlHelper's GetInt, GetString and GetDateTime convert each value.
		/// </summary>
		private Model.COMMODITY_EVAL GetModel(DataRow r)
		{
			Model.COMMODITY_EVAL model = new Model.COMMODITY_EVAL();
			model.CE_ID = SqlHelper.GetInt(r["CE_ID"]);
			model.CE_CODE = SqlHelper.GetString(r["CE_CODE"]);
			model.CE_USER = SqlHelper.GetString(r["CE_USER"]);
			model.CE_LEVEL = SqlHelper.GetString(r["CE_LEVEL"]);
			model.CE_TIME = SqlHelper.GetDateTime(r["CE_TIME"]);
			model.CE_EVAL = SqlHelper.GetString(r["CE_EVAL"]);
			model.CE_FIELD1 = SqlHelper.GetString(r["CE_FIELD1"]);
			model.CE_FIELD20 = SqlHelper.GetString(r["CE_FIELD20"]);
			return model;
		}

		/// <summary>
		/// Reads only Tables[0] and keeps row order, and an empty table gives an empty list rather
		/// than null.
		/// </summary>
		private IList<Model.COMMODITY_EVAL> GetList(DataSet ds)
		{
			List<Model.COMMODITY_EVAL> list = new List<Model.COMMODITY_EVAL>();
			foreach (DataRow dataRow in ds.Tables[0].Rows)
			{
				list.Add(GetModel(dataRow));
			}
			return list;
		}

        /// <summary>
        /// 获取所有商品编号和名称
        /// </summary>
        public DataSet GetProductCodeAndNameOfCOMMODITY_EVAL(string tableName)
        {
            // Uses the RunProcedure overload without a parameter array, hands tableName straight
            // to it and returns the DataSet unmapped.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_COMMODITY_EVAL_GetProductCodeAndName", tableName);
        }

        /// <summary>
        /// 获取所有用户
        /// </summary>
        public DataSet GetUserOfCOMMODITY_EVAL(string tableName)
        {
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_COMMODITY_EVAL_GetUser", tableName);
        }

        /// <summary>
        /// 获取所有评论统计
        /// </summary>
        public DataSet GetAllCommentStatistics(int startIndex, int pageSize, string where, out int recordCount)
        {
            SqlParameter[] parameters = 
            {
                                           SqlHelper.MakeInParam("@startIndex",SqlDbType.Int,4,startIndex),
                                           SqlHelper.MakeInParam("@pageSize",SqlDbType.Int,4,pageSize),
                                           SqlHelper.MakeInParam("@where",SqlDbType.VarChar,2000,where),
                                           SqlHelper.MakeInParam("@recordCount",SqlDbType.Int,(object)4)
            };
            // @recordCount is built with MakeInParam and then turned into an output parameter, and
            // its value is read only after RunProcedure returns, because the procedure sets it
            // during the call.
            parameters[3].Direction = ParameterDirection.Output;
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_COMMODITY_EVAL_GetCommentStatistics", parameters, "tblCommentStatistics");
            recordCount = Convert.ToInt32(parameters[3].Value);
            return ds;
        }

        /// <summary>
        /// 根据商品编号和评论等级获取评论筛选
        /// </summary>
        /// <param name="startIndex">开始索引</param>
        /// <param name="pageSize">页容量</param>
        /// <param name="productId">产品编号</param>
        /// <param name="level">等级</param>
        /// <param name="rowCount">行数</param>
        public DataSet GetCommentStatisticsByProductIdAndCommentLevel(int startIndex, int pageSize, string productId, string level, out int rowCount)
        {
            SqlParameter[] parameters =
                                                {
                                                    SqlHelper.MakeInParam("@startIndex",SqlDbType.Int,4,startIndex),
                                                    SqlHelper.MakeInParam("@pageSize",SqlDbType.Int,4,pageSize),
                                                    SqlHelper.MakeInParam("@productId",SqlDbType.VarChar,20,productId),
                                                    SqlHelper.MakeInParam("@level",SqlDbType.VarChar,100,level),
                                                    SqlHelper.MakeInParam("@rowCount",SqlDbType.Int,(object)4)
                                                    
                                                };
            parameters[4].Direction = ParameterDirection.Output;
            // Follows the same output pattern as GetAllCommentStatistics, with rowCount taken from
            // the fifth parameter after the call, though this procedure name has no sp_ prefix.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "GetStatisticsByProductIdAndCommentLevel", parameters, "tblComment");
            rowCount = Convert.ToInt32(parameters[4].Value);
            return ds;

        }

        /// <summary>
        /// 获取热门评论
        /// </summary>
        /// <param name="top">统计前几项 </param>
        public DataSet GetHotComment(string top)
        {
            // top is sent as a VarChar(20) string rather than an int, so the caller passes the
            // count as text, for example "10".
            SqlParameter[] parameters ={ SqlHelper.MakeInParam("@Top",SqlDbType.VarChar,20,top) };
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_GetHotCommentList", parameters, "tblComment");
            return ds;
        }
	}
}
