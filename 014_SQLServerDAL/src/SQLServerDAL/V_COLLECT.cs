/*
 * Handles V_COLLECT records keyed by an int ID, mostly through stored procedures named
 * sp_V_COLLECT_* run by SqlHelper.RunProcedure on the LocalSqlServer connection. Add, Update and
 * Delete judge success by the row count from RunProcedure's out parameter. Exists and GetMaxId use
 * the value RunProcedure returns instead. GetModel and GetList load a DataSet and map its rows
 * through the private helpers. Paged reads call SqlHelper.PageList on [V_COLLECT], and
 * GetUserCollect hands a caller-chosen table to SqlHelper.ProductList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using IDAL;
using DBUtility;//Please add references
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:V_COLLECT
	/// </summary>
	public class V_COLLECT:IV_COLLECT
	{
		public V_COLLECT()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.V_COLLECT model)
		{
			// Only UserId, ProductID and AddTime are sent; ID and IsDel are not passed, so their
			// values are left to the procedure and the table.
			int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@UserId", SqlDbType.VarChar,20),
					new SqlParameter("@ProductID", SqlDbType.VarChar,50),
					new SqlParameter("@AddTime", SqlDbType.DateTime)};
			parameters[0].Value = model.UserId;
			if (model.ProductID != null)
			{
				parameters[1].Value = model.ProductID;
			}
			else
			{
				parameters[1].Value = DBNull.Value;
			}
			// An unset AddTime (DateTime.MinValue) is sent as NULL.
			if (model.AddTime != DateTime.MinValue)
			{
				parameters[2].Value = model.AddTime;
			}
			else
			{
				parameters[2].Value = DBNull.Value;
			}

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_V_COLLECT_ADD",parameters,out rows);
			// The affected row count is returned, and any count of zero or less becomes 0.
			if (rows > 0)
			{
				return rows;
			}
			else
			{
				return 0;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.V_COLLECT model)
		{
			// Unlike Add, all five fields are sent, including ID to select the record and IsDel.
			int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int),
					new SqlParameter("@UserId", SqlDbType.VarChar,20),
					new SqlParameter("@ProductID", SqlDbType.VarChar,50),
					new SqlParameter("@AddTime", SqlDbType.DateTime),
					new SqlParameter("@IsDel", SqlDbType.VarChar,1)};
			parameters[0].Value = model.ID;
			parameters[1].Value = model.UserId;
			if (model.ProductID != null)
			{
				parameters[2].Value = model.ProductID;
			}
			else
			{
				parameters[2].Value = DBNull.Value;
			}
			if (model.AddTime != DateTime.MinValue)
			{
				parameters[3].Value = model.AddTime;
			}
			else
			{
				parameters[3].Value = DBNull.Value;
			}
			// IsDel goes as a one-character VarChar, assigned without a null check.
			parameters[4].Value = model.IsDel;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_V_COLLECT_Update",parameters,out rows);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ID)
		{
			int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int)			};
			parameters[0].Value = ID;

			// The outcome rests on the row count: an ID that matches nothing yields false.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_V_COLLECT_Delete",parameters,out rows);
			if(rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// 获得表的最大ID
		/// </summary>
		/// <returns></returns>
		public int GetMaxId()
		{ 
			int rowsAffected;
			SqlParameter[] parameters = new SqlParameter[] {};
			// The procedure's return value is passed straight back as the maximum ID; the row
			// count is ignored.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_V_COLLECT_GetMaxId",parameters,out rowsAffected);
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			int rowsAffected;
		    SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int)			};
			parameters[0].Value = ID;

			int result=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_V_COLLECT_Exists",parameters,out rowsAffected);
			// Only a return value of exactly 1 means the record exists; 0, 2 or any other value
			// gives false.
			if(result==1)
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
		public Model.V_COLLECT GetModel(int ID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int)			};
			parameters[0].Value = ID;
		    
			// "ds" names the table in the returned DataSet; the row is read from Tables[0], and
			// null is returned when it has no rows.
			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_V_COLLECT_GetModel", parameters, "ds");
			if(ds.Tables[0].Rows.Count>0)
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
		public IList<Model.V_COLLECT> GetList()
		{
			SqlParameter[] parameters = new SqlParameter[] {};
	    	
			// Loads every row the procedure returns and maps each one to a model.
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_V_COLLECT_GetList", parameters, "ds");
			return GetList(ds);
		}
		
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		/// <param name="pageSize">每页记录数</param>
		/// <param name="pageIndex">当前页索引，索引值从0开始</param>
		/// <param name="fldSort">排序的字段名称</param>
		/// <param name="sort">false 降序，true 升序</param>
		/// <param name="strCondition">过滤条件，以"Where..."形式</param>
		/// <param name="pageCount">输出参数：总页数</param>
		/// <param name="count">输出参数：总记录数</param>
		/// <returns></returns>
		public IList<Model.V_COLLECT> GetList(int pageSize,int pageIndex, string fldSort,bool sort,string strCondition,out int pageCount,out int count)
		{
			string _qurStr;
            // Pages [V_COLLECT] with ID as the key column; the query text from _qurStr is
            // discarded.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[V_COLLECT]", null, pageSize, pageIndex, fldSort, sort, strCondition, "ID", false, out pageCount, out count, out _qurStr);
            return GetList(ds);
		}
	   
		#endregion  BasicMethod

		#region 辅助方法
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		private Model.V_COLLECT GetModel(DataRow r)
		{
		    Model.V_COLLECT model = new Model.V_COLLECT();
			// Columns are read by name, so any result set mapped here must include ID, UserId,
			// ProductID, AddTime and IsDel.
			model.ID= SqlHelper.GetInt(r["ID"]);
			model.UserId= SqlHelper.GetString(r["UserId"]);
			model.ProductID= SqlHelper.GetString(r["ProductID"]);
			model.AddTime= SqlHelper.GetDateTime(r["AddTime"]);
			model.IsDel= SqlHelper.GetString(r["IsDel"]);
			return model;
		}

		/// <summary>
		/// 得到一个对象列表
		/// </summary>
		private IList<Model.V_COLLECT> GetList(DataSet ds)
		{
		    List<Model.V_COLLECT> lst = new List<Model.V_COLLECT>();
			// An empty first table yields an empty list.
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				lst.Add(GetModel(r));
			}
			return lst;
		}
		#endregion 辅助方法

        /// <summary>
        /// 获取个人收藏的产品数据集
        /// </summary>
        public System.Data.DataSet GetUserCollect(string tablename, string fieldName, int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string _qurStr;
            // The table and field list come from the caller, and the DataSet from ProductList is
            // returned without being mapped to models.
            System.Data.DataSet ds = SqlHelper.ProductList(SqlHelper.LocalSqlServer, tablename, fieldName, pageSize, pageIndex, fldSort, sort, strCondition, "ID", false, out pageCount, out count, out _qurStr);
            return ds;
        }
	}
}
