/*
 * Reads and writes [RECORDTYPE] rows keyed by RT_ID, which Add leaves for the database to assign.
 * SQL is built in place with parameters and run through SqlHelper on the LocalSqlServer
 * connection. Add reads the new key back in the same batch, while Update rewrites every column,
 * including RT_CREATETIME and ISDEL, which Add never sets. Single-row and list reads both go
 * through GetModel(DataRow), and the private GetList(DataSet) maps every row of the first table.
 * No state is kept between calls.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using IDAL;
using DBUtility;//Please add references
using System.Collections.Generic;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:RECORDTYPE
	/// </summary>
	public class RECORDTYPE:IRECORDTYPE
	{
		public RECORDTYPE()
		{}
        #region  BasicMethod

		#region  ExtensionMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.RECORDTYPE model)
        {
            // RT_ID, RT_CREATETIME and ISDEL are not part of the insert, so their values on the
            // new row come from the database, not from the model.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into [RECORDTYPE](");
            strSql.Append("[RT_Name],[BYZD1],[BYZD2],[BYZD3],[BYZD4])");
            strSql.Append(" values (");
            strSql.Append("@RT_Name,@BYZD1,@BYZD2,@BYZD3,@BYZD4)");
            // Appending select @@Identity makes the batch return the identity value created by the
            // insert. GetSingle reads it as one scalar, and GetInt converts it to the new RT_ID
            // that Add returns.
            strSql.Append(";select @@Identity");
            SqlParameter[] parameters = {
					new SqlParameter("@RT_Name", System.Data.SqlDbType.VarChar,50),
					new SqlParameter("@BYZD1", System.Data.SqlDbType.Int,4),
					new SqlParameter("@BYZD2", System.Data.SqlDbType.Int,4),
					new SqlParameter("@BYZD3", System.Data.SqlDbType.VarChar,1),
					new SqlParameter("@BYZD4", System.Data.SqlDbType.VarChar,1)};
            parameters[0].Value = model.RT_Name;
            parameters[1].Value = model.BYZD1;
            parameters[2].Value = model.BYZD2;
            // Null strings become DBNull so that the column is stored as NULL.
            if (model.BYZD3 != null)
                parameters[3].Value = model.BYZD3;
            else
                parameters[3].Value = DBNull.Value;
            if (model.BYZD4 != null)
                parameters[4].Value = model.BYZD4;
            else
                parameters[4].Value = DBNull.Value;

            return SqlHelper.GetInt(SqlHelper.GetSingle(SqlHelper.LocalSqlServer, strSql.ToString(), parameters));
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.RECORDTYPE model)
		{
			// Unlike Add, Update writes RT_CREATETIME and ISDEL from the model, so a model built
			// by hand rather than loaded with GetModel overwrites them with whatever it holds.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [RECORDTYPE] set ");
			strSql.Append("[RT_Name]=@RT_Name,");
            strSql.Append("[RT_CREATETIME]=@RT_CREATETIME,");
			strSql.Append("[ISDEL]=@ISDEL,");
			strSql.Append("[BYZD1]=@BYZD1,");
			strSql.Append("[BYZD2]=@BYZD2,");
			strSql.Append("[BYZD3]=@BYZD3,");
			strSql.Append("[BYZD4]=@BYZD4");
			strSql.Append(" where [RT_ID]=@RT_ID");
			SqlParameter[] parameters = {
					new SqlParameter("@RT_ID", System.Data.SqlDbType.Int,4),
					new SqlParameter("@RT_Name", System.Data.SqlDbType.VarChar,50),
					new SqlParameter("@RT_CREATETIME", System.Data.SqlDbType.DateTime),
					new SqlParameter("@ISDEL", System.Data.SqlDbType.Int,4),
					new SqlParameter("@BYZD1", System.Data.SqlDbType.Int,4),
					new SqlParameter("@BYZD2", System.Data.SqlDbType.Int,4),
					new SqlParameter("@BYZD3", System.Data.SqlDbType.VarChar,1),
					new SqlParameter("@BYZD4", System.Data.SqlDbType.VarChar,1)};
			parameters[0].Value = model.RT_ID;
			parameters[1].Value = model.RT_Name;
			parameters[2].Value = model.RT_CREATETIME;
			parameters[3].Value = model.ISDEL;
			parameters[4].Value = model.BYZD1;
			parameters[5].Value = model.BYZD2;
			if (model.BYZD3 != null)
				parameters[6].Value = model.BYZD3;
			else
				parameters[6].Value = DBNull.Value;
			if (model.BYZD4 != null)
				parameters[7].Value = model.BYZD4;
			else
				parameters[7].Value = DBNull.Value;

			// Returns true when at least one row has the given RT_ID.
			return SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer,strSql.ToString(),parameters)>0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int RT_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete [RECORDTYPE] ");
			strSql.Append(" where [RT_ID]=@RT_ID");
			SqlParameter[] parameters = {
					new SqlParameter("@RT_ID", System.Data.SqlDbType.Int,4)			};
			parameters[0].Value = RT_ID;

			return SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer,strSql.ToString(),parameters)>0;
		}

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // SqlHelper.GetMaxID computes the maximum from the column and table names passed here.
            return SqlHelper.GetMaxID(SqlHelper.LocalSqlServer, "[RT_ID]", "[RECORDTYPE]");
        }

        	
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int RT_ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [RECORDTYPE]");
			strSql.Append(" where [RT_ID]= @RT_ID");
			SqlParameter[] parameters = {
					new SqlParameter("@RT_ID", System.Data.SqlDbType.Int,4)			};
			parameters[0].Value = RT_ID;

			return SqlHelper.Exists(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
		}


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.RECORDTYPE GetModel(int RT_ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from [RECORDTYPE] ");
            strSql.Append(" where [RT_ID]=@RT_ID");
            SqlParameter[] parameters = {
					new SqlParameter("@RT_ID", System.Data.SqlDbType.Int,4)			};
            parameters[0].Value = RT_ID;

            DataSet ds = SqlHelper.Query(SqlHelper.LocalSqlServer, strSql.ToString(), parameters);
            // Only the first row is used; when nothing matches, the method returns null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow r = ds.Tables[0].Rows[0];
                return GetModel(r);;
            }
            else
            {
                return null;
            }
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetDataSet(string strSql)
		{
			// Runs the caller's SQL text as given; GetList(string) then needs all eight RECORDTYPE
			// columns in it for GetModel(DataRow).
			return SqlHelper.Query(SqlHelper.LocalSqlServer,strSql);
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.RECORDTYPE> GetList(string strSql)
        {
            return GetList(GetDataSet(strSql));
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetDataSet(string strWhat,string strWhere,string strOrderby)
		{
			StringBuilder strSql=new StringBuilder();
			// A null or empty strWhat selects every column. For example ("RT_ID,RT_Name",
			// "ISDEL=0", null) gives: select RT_ID,RT_Name from [RECORDTYPE] where ISDEL=0, with
			// no ORDER BY. All three pieces are inserted as raw SQL text.
			if(string.IsNullOrEmpty(strWhat))
				strWhat="*";
			strSql.Append("select "+strWhat+" from [RECORDTYPE]");
			if(!string.IsNullOrEmpty(strWhere))
				strSql.Append(" where "+strWhere);
			if(!string.IsNullOrEmpty(strOrderby))
				strSql.Append(" order by "+strOrderby);
			return SqlHelper.Query(SqlHelper.LocalSqlServer,strSql.ToString());
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.RECORDTYPE> GetList(string strWhat, string strWhere, string strOrderby)
        {
            // GetModel(DataRow) reads all eight columns, so a strWhat that leaves any of them out
            // makes this overload fail on the first missing one.
            return GetList(GetDataSet(strWhat, strWhere, strOrderby));
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IList<Model.RECORDTYPE> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string sqlCount;
            // RT_ID is the key column given to PageList; pageCount and count are passed out, and
            // the count SQL text is dropped.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[RECORDTYPE]", null, pageSize, pageIndex, fldSort, sort, strCondition, "RT_ID", false, out pageCount, out count, out sqlCount);

            return GetList(ds);
        }
		#endregion  ExtensionMethod

        #region private method

        private IList<Model.RECORDTYPE> GetList(DataSet ds)
        {
            List<Model.RECORDTYPE> objs = new List<Model.RECORDTYPE>();
            // Only the first table of the DataSet is read; an empty result gives an empty list.
            foreach (DataRow r in ds.Tables[0].Rows)
            {

                objs.Add(GetModel(r));
            }
            return objs;
        }

        /// <summary>
        /// RT_CREATETIME is read with GetDateTime and ISDEL with GetInt, matching the DateTime and
        /// Int parameters declared for them in Update.
        /// </summary>
        private Model.RECORDTYPE GetModel(DataRow r)
        {
            Model.RECORDTYPE obj = new Model.RECORDTYPE();
            obj.RT_ID = SqlHelper.GetInt(r["RT_ID"]);
            obj.RT_Name = SqlHelper.GetString(r["RT_Name"]);
            obj.RT_CREATETIME = SqlHelper.GetDateTime(r["RT_CREATETIME"]);
            obj.ISDEL = SqlHelper.GetInt(r["ISDEL"]);
            obj.BYZD1 = SqlHelper.GetInt(r["BYZD1"]);
            obj.BYZD2 = SqlHelper.GetInt(r["BYZD2"]);
            obj.BYZD3 = SqlHelper.GetString(r["BYZD3"]);
            obj.BYZD4 = SqlHelper.GetString(r["BYZD4"]);
            return obj;
        }

        #endregion
        #endregion  BasicMethod
    }
}
