/*
 * Reads and writes news records through SQL Server stored procedures run by SqlHelper on
 * SqlHelper.LocalSqlServer, keyed by the integer NEW_ID. Add has the procedure assign NEW_ID and
 * reads it back through an output parameter, while Update sends the caller's NEW_ID and
 * NEW_ADDTIME. Lookups and lists fill a DataSet whose first table is mapped row by row by
 * GetModel(DataRow), which GetList(DataSet) wraps for the list methods. GetNewsIndexData and
 * GetChildTypeNew return the raw DataSet instead, leaving column handling to the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using IDAL;
using DBUtility;//Please add references
using System.Collections.Generic;
using Model;


namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:NEWS
	/// </summary>
	public class NEWS:INEWS
	{
		public NEWS()
		{}
		#region  BasicMethod

		#region  ExtensionMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.NEWS model)
		{
			int result;
			// This array has no @NEW_ADDTIME entry, unlike Update, so the insert procedure has to
			// fill that column itself; values are set by index below, so positions matter.
			SqlParameter[] parameters = {
					new SqlParameter("@NEW_ID", SqlDbType.Int),
					new SqlParameter("@NEW_TYPE", SqlDbType.Int),
					new SqlParameter("@NEW_TYPENAME", SqlDbType.VarChar,50),
					new SqlParameter("@NEW_TITLE", SqlDbType.VarChar,200),
					new SqlParameter("@NEW_CONTENT", SqlDbType.Text),
					new SqlParameter("@NEW_ISTOP", SqlDbType.Char,1),
					new SqlParameter("@NEW_ISINDEX", SqlDbType.Char,1),
					new SqlParameter("@NEW_ISDEL", SqlDbType.Char,1),
					new SqlParameter("@NEW_ORDER", SqlDbType.Int)};
			// Output direction lets the procedure write the new key into this parameter, which is
			// why no input value is assigned to it.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.NEW_TYPE;
			// Null strings are sent as DBNull.Value so the procedure receives SQL NULL; a
			// parameter left with a null Value would not be sent.
			if (model.NEW_TYPENAME != null)
				parameters[2].Value = model.NEW_TYPENAME;
			else
				parameters[2].Value = DBNull.Value;
			parameters[3].Value = model.NEW_TITLE;
			if (model.NEW_CONTENT != null)
				parameters[4].Value = model.NEW_CONTENT;
			else
				parameters[4].Value = DBNull.Value;
			if (model.NEW_ISTOP != null)
				parameters[5].Value = model.NEW_ISTOP;
			else
				parameters[5].Value = DBNull.Value;
			if (model.NEW_ISINDEX != null)
				parameters[6].Value = model.NEW_ISINDEX;
			else
				parameters[6].Value = DBNull.Value;

			if (model.NEW_ISDEL != null)
				parameters[7].Value = model.NEW_ISDEL;
			else
				parameters[7].Value = DBNull.Value;

			if (model.NEW_ORDER != null) 
                parameters[8].Value = model.NEW_ORDER;
            else
                parameters[8].Value = DBNull.Value;
			
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_NEWS_ADD",parameters,out result);
			// The new key is read from the output parameter only when the out count is positive;
			// for example a count of 1 with @NEW_ID set to 42 returns 42, and a count of 0 returns
			// 0 without reading it.
			return result>0? (int) parameters[0].Value : 0;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.NEWS model)
		{
			int result;
			// Ten parameters in this order: NEW_ADDTIME at index 7 moves NEW_ISDEL and NEW_ORDER
			// to indexes 8 and 9, one place later than in Add.
			SqlParameter[] parameters = {
					new SqlParameter("@NEW_ID", SqlDbType.Int),
					new SqlParameter("@NEW_TYPE", SqlDbType.Int),
					new SqlParameter("@NEW_TYPENAME", SqlDbType.VarChar,50),
					new SqlParameter("@NEW_TITLE", SqlDbType.VarChar,200),
					new SqlParameter("@NEW_CONTENT", SqlDbType.Text),
					new SqlParameter("@NEW_ISTOP", SqlDbType.Char,1),
					new SqlParameter("@NEW_ISINDEX", SqlDbType.Char,1),
					new SqlParameter("@NEW_ADDTIME", SqlDbType.DateTime),
					new SqlParameter("@NEW_ISDEL", SqlDbType.Char,1),
					new SqlParameter("@NEW_ORDER", SqlDbType.Int)};
			parameters[0].Value = model.NEW_ID;
			parameters[1].Value = model.NEW_TYPE;
			if (model.NEW_TYPENAME != null)
				parameters[2].Value = model.NEW_TYPENAME;
			else
				parameters[2].Value = DBNull.Value;
			parameters[3].Value = model.NEW_TITLE;
			if (model.NEW_CONTENT != null)
				parameters[4].Value = model.NEW_CONTENT;
			else
				parameters[4].Value = DBNull.Value;
			if (model.NEW_ISTOP != null)
				parameters[5].Value = model.NEW_ISTOP;
			else
				parameters[5].Value = DBNull.Value;
			if (model.NEW_ISINDEX != null)
				parameters[6].Value = model.NEW_ISINDEX;
			else
				parameters[6].Value = DBNull.Value;
			parameters[7].Value = model.NEW_ADDTIME;
			if (model.NEW_ISDEL != null)
				parameters[8].Value = model.NEW_ISDEL;
			else
				parameters[8].Value = DBNull.Value;
			
			if (model.NEW_ORDER != null)
                parameters[9].Value = model.NEW_ORDER;
            else
                parameters[9].Value = DBNull.Value;
			
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_NEWS_Update",parameters,out result);
			return result>0;
		}
		/// <summary>
		/// 根据条件删除一条数据
		/// </summary>
		public bool Delete(int NEW_ID)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@NEW_ID", SqlDbType.Int)			};
			parameters[0].Value = NEW_ID;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_NEWS_Delete",parameters,out result);
			return result>0;
		}

        public int GetMaxId()
        {
            SqlParameter[] parameters = { };
            // Returns RunProcedure's return value directly and ignores the out count, whereas Add,
            // Update and Delete judge their result by that count.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_NEWS_GetMaxId", parameters, out int result);
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int NEW_ID)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@NEW_ID", SqlDbType.Int)			};
			parameters[0].Value = NEW_ID;

			// Existence is taken from the return value, and only exactly 1 means found.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_NEWS_Exists",parameters,out result)==1;
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.NEWS GetModel(int NEW_ID)
		{

			SqlParameter[] parameters = {
					new SqlParameter("@NEW_ID", SqlDbType.Int)			};
			parameters[0].Value = NEW_ID;

			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_NEWS_GetModel",parameters,"ds");
            // Only the first row is mapped, and an empty result set gives null.
            if (ds.Tables[0].Rows.Count>0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                return GetModel(dr);
            }
            return null;
		}
	
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public IList<Model.NEWS> GetList(string top)
		{
			// @Top is sent as a string of up to 10 characters to sp_news_index_list, and its rows
			// are mapped by the same GetList(DataSet) as the other lists.
			SqlParameter[] parameters = {
					new SqlParameter("@Top", SqlDbType.VarChar,10)};
			parameters[0].Value = top;

			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_news_index_list",parameters,"ds");
			return GetList(ds);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
        public IList<Model.NEWS> GetList()
        {
            SqlParameter[] parameters = { };
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_NEWS_GetList", parameters, "ds");
            return GetList(ds);
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public IList<Model.NEWS> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition,out int pageCount,out int count)
        {
            string error;
            // Unlike the JIJIE and Province paging, fldSort is also passed in the key-column
            // position, so the sort column is the one PageList receives as key; the error text
            // PageList reports is not returned.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[NEWS]", null, pageSize, pageIndex, fldSort, sort, strCondition, fldSort, false, out pageCount, out count, out error);
            return GetList(ds);
        }
        #endregion ExtensionMethod
        #endregion BasicMethod

        #region  Accert Method

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        private Model.NEWS GetModel(DataRow r)
		{
			// Reads ten columns by name, so every procedure whose rows reach this method must
			// return all of them, or the DataRow indexer throws.
			Model.NEWS model=new Model.NEWS();
			model.NEW_ID=SqlHelper.GetInt(r["NEW_ID"]);
			model.NEW_TYPE=SqlHelper.GetInt(r["NEW_TYPE"]);
			model.NEW_TYPENAME=SqlHelper.GetString(r["NEW_TYPENAME"]);
			model.NEW_TITLE=SqlHelper.GetString(r["NEW_TITLE"]);
			model.NEW_CONTENT=SqlHelper.GetString(r["NEW_CONTENT"]);
			model.NEW_ISTOP=SqlHelper.GetString(r["NEW_ISTOP"]);
			model.NEW_ISINDEX=SqlHelper.GetString(r["NEW_ISINDEX"]);
			model.NEW_ADDTIME=SqlHelper.GetDateTime(r["NEW_ADDTIME"]);
			model.NEW_ISDEL=SqlHelper.GetString(r["NEW_ISDEL"]);
			model.NEW_ORDER = SqlHelper.GetInt(r["NEW_ORDER"]);

			return model;
		}

        /// <summary>
        /// An empty first table yields an empty list, not null.
        /// </summary>
        private IList<Model.NEWS> GetList(DataSet ds)
        {
            List<Model.NEWS> r = new List<Model.NEWS>();
            foreach (DataRow row in ds.Tables[0].Rows) r.Add(GetModel(row));
            return r;
        }

		#endregion Accert Method

		#region
		/// <summary>
		/// Returns the SP_NEWS_CENTER_LIST DataSet unmapped, so callers read its columns
		/// themselves.
		/// </summary>
		public DataSet GetNewsIndexData(string top)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@Top", SqlDbType.VarChar,10)};
			parameters[0].Value = top;

			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_NEWS_CENTER_LIST", parameters, "ds");
		}
		#endregion

		/// <summary>
		/// Both arguments go out as VarChar(20) strings, newid included, and the raw DataSet is
		/// returned without mapping.
		/// </summary>
		public DataSet GetChildTypeNew(string top, string newid)
		 {
		 SqlParameter[] parameters = {
					new SqlParameter("@TOP",SqlDbType.VarChar,20),
					new SqlParameter("@NewID",SqlDbType.VarChar,20)
		};
			parameters[0].Value = top;
			parameters[1].Value=newid;
		return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_GetChildTypeNew", parameters, "ds");
		 }
	}
}
