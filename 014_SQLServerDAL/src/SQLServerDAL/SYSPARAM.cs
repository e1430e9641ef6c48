/*
 * Reads and writes rows of the SYSPARAM table, keyed by SP_TYPE (varchar 3), as the ISYSPARAM
 * implementation. Each row has twenty value columns: 1–8 int, 9–12 datetime and 13–20 varchar(50).
 * Add and Update share one 21-parameter layout, and on write DateTime.MinValue dates and null
 * strings become DBNull. Reads go through SqlHelper.Query or PageList into a DataSet. Every list
 * method ends in the private GetList(DataSet), which maps rows with GetModel(DataRow). All calls
 * use SqlHelper.LocalSqlServer.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using IDAL;
using DBUtility;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:SYSPARAM
	/// </summary>
	public partial class SYSPARAM:ISYSPARAM
	{
		public SYSPARAM()
		{}
        #region ISYSPARAM 成员
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string  Add(Model.SYSPARAM model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [SYSPARAM](");
			strSql.Append("[SP_TYPE],[SP_PARAM1],[SP_PARAM2],[SP_PARAM3],[SP_PARAM4],[SP_PARAM5],[SP_PARAM6],[SP_PARAM7],[SP_PARAM8],[SP_PARAM9],[SP_PARAM10],[SP_PARAM11],[SP_PARAM12],[SP_PARAM13],[SP_PARAM14],[SP_PARAM15],[SP_PARAM16],[SP_PARAM17],[SP_PARAM18],[SP_PARAM19],[SP_PARAM20])");
			strSql.Append(" values (");
			strSql.Append("@SP_TYPE,@SP_PARAM1,@SP_PARAM2,@SP_PARAM3,@SP_PARAM4,@SP_PARAM5,@SP_PARAM6,@SP_PARAM7,@SP_PARAM8,@SP_PARAM9,@SP_PARAM10,@SP_PARAM11,@SP_PARAM12,@SP_PARAM13,@SP_PARAM14,@SP_PARAM15,@SP_PARAM16,@SP_PARAM17,@SP_PARAM18,@SP_PARAM19,@SP_PARAM20)");
			// The array order fixes the indexes used below: 0 is SP_TYPE, 1–8 are ints, 9–12 are
			// datetimes and 13–20 are strings. Reordering it would shift every value into the
			// wrong column.
			SqlParameter[] parameters = {
					new SqlParameter("@SP_TYPE", SqlDbType.VarChar,3),
					new SqlParameter("@SP_PARAM1", SqlDbType.Int),
					new SqlParameter("@SP_PARAM2", SqlDbType.Int),
					new SqlParameter("@SP_PARAM3", SqlDbType.Int),
					new SqlParameter("@SP_PARAM4", SqlDbType.Int),
					new SqlParameter("@SP_PARAM5", SqlDbType.Int),
					new SqlParameter("@SP_PARAM6", SqlDbType.Int),
					new SqlParameter("@SP_PARAM7", SqlDbType.Int),
					new SqlParameter("@SP_PARAM8", SqlDbType.Int),
					new SqlParameter("@SP_PARAM9", SqlDbType.DateTime),
					new SqlParameter("@SP_PARAM10", SqlDbType.DateTime),
					new SqlParameter("@SP_PARAM11", SqlDbType.DateTime),
					new SqlParameter("@SP_PARAM12", SqlDbType.DateTime),
					new SqlParameter("@SP_PARAM13", SqlDbType.VarChar,50),
					new SqlParameter("@SP_PARAM14", SqlDbType.VarChar,50),
					new SqlParameter("@SP_PARAM15", SqlDbType.VarChar,50),
					new SqlParameter("@SP_PARAM16", SqlDbType.VarChar,50),
					new SqlParameter("@SP_PARAM17", SqlDbType.VarChar,50),
					new SqlParameter("@SP_PARAM18", SqlDbType.VarChar,50),
					new SqlParameter("@SP_PARAM19", SqlDbType.VarChar,50),
					new SqlParameter("@SP_PARAM20", SqlDbType.VarChar,50)};
			// The key is bound without a null check. With size 3, SqlParameter sends at most three
			// characters of a longer string.
			parameters[0].Value = model.SP_TYPE;
			// The eight int values are bound directly, with none of the NULL mapping used for the
			// dates and strings below.
			parameters[1].Value = model.SP_PARAM1;
			parameters[2].Value = model.SP_PARAM2;
			parameters[3].Value = model.SP_PARAM3;
			parameters[4].Value = model.SP_PARAM4;
			parameters[5].Value = model.SP_PARAM5;
			parameters[6].Value = model.SP_PARAM6;
			parameters[7].Value = model.SP_PARAM7;
			parameters[8].Value = model.SP_PARAM8;
			// DateTime.MinValue stands for "not set" and is stored as NULL. This also keeps out a
			// date below SQL datetime's lower bound of 1753-01-01.
			if (model.SP_PARAM9 != DateTime.MinValue)
				parameters[9].Value = model.SP_PARAM9;
			else
				parameters[9].Value = System.DBNull.Value;
			if (model.SP_PARAM10 != DateTime.MinValue)
				parameters[10].Value = model.SP_PARAM10;
			else
				parameters[10].Value = System.DBNull.Value;
			if (model.SP_PARAM11 != DateTime.MinValue)
				parameters[11].Value = model.SP_PARAM11;
			else
				parameters[11].Value = System.DBNull.Value;
			if (model.SP_PARAM12 != DateTime.MinValue)
				parameters[12].Value = model.SP_PARAM12;
			else
				parameters[12].Value = System.DBNull.Value;
			// A null Value would make ADO.NET treat the parameter as not supplied, so null strings
			// are switched to DBNull to store NULL instead.
			if (model.SP_PARAM13 != null)
				parameters[13].Value = model.SP_PARAM13;
			else
				parameters[13].Value = System.DBNull.Value;
			if (model.SP_PARAM14 != null)
				parameters[14].Value = model.SP_PARAM14;
			else
				parameters[14].Value = System.DBNull.Value;
			if (model.SP_PARAM15 != null)
				parameters[15].Value = model.SP_PARAM15;
			else
				parameters[15].Value = System.DBNull.Value;
			if (model.SP_PARAM16 != null)
				parameters[16].Value = model.SP_PARAM16;
			else
				parameters[16].Value = System.DBNull.Value;
			if (model.SP_PARAM17 != null)
				parameters[17].Value = model.SP_PARAM17;
			else
				parameters[17].Value = System.DBNull.Value;
			if (model.SP_PARAM18 != null)
				parameters[18].Value = model.SP_PARAM18;
			else
				parameters[18].Value = System.DBNull.Value;
			if (model.SP_PARAM19 != null)
				parameters[19].Value = model.SP_PARAM19;
			else
				parameters[19].Value = System.DBNull.Value;
			if (model.SP_PARAM20 != null)
				parameters[20].Value = model.SP_PARAM20;
			else
				parameters[20].Value = System.DBNull.Value;

			// The result hinges on the affected-row count: more than zero means the insert took
			// effect.
			int rows=SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
			if (rows > 0)
			{
				return model.SP_TYPE;
			}
			else 
			{
				return null;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.SYSPARAM model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [SYSPARAM] set ");
			strSql.Append("[SP_PARAM1]=@SP_PARAM1,");
			strSql.Append("[SP_PARAM2]=@SP_PARAM2,");
			strSql.Append("[SP_PARAM3]=@SP_PARAM3,");
			strSql.Append("[SP_PARAM4]=@SP_PARAM4,");
			strSql.Append("[SP_PARAM5]=@SP_PARAM5,");
			strSql.Append("[SP_PARAM6]=@SP_PARAM6,");
			strSql.Append("[SP_PARAM7]=@SP_PARAM7,");
			strSql.Append("[SP_PARAM8]=@SP_PARAM8,");
			strSql.Append("[SP_PARAM9]=@SP_PARAM9,");
			strSql.Append("[SP_PARAM10]=@SP_PARAM10,");
			strSql.Append("[SP_PARAM11]=@SP_PARAM11,");
			strSql.Append("[SP_PARAM12]=@SP_PARAM12,");
			strSql.Append("[SP_PARAM13]=@SP_PARAM13,");
			strSql.Append("[SP_PARAM14]=@SP_PARAM14,");
			strSql.Append("[SP_PARAM15]=@SP_PARAM15,");
			strSql.Append("[SP_PARAM16]=@SP_PARAM16,");
			strSql.Append("[SP_PARAM17]=@SP_PARAM17,");
			strSql.Append("[SP_PARAM18]=@SP_PARAM18,");
			strSql.Append("[SP_PARAM19]=@SP_PARAM19,");
			strSql.Append("[SP_PARAM20]=@SP_PARAM20");
			// SP_TYPE appears only in the WHERE clause, so Update can never change a row's key.
			strSql.Append(" where [SP_TYPE]=@SP_TYPE");
			SqlParameter[] parameters = {
					new SqlParameter("@SP_TYPE", SqlDbType.VarChar,3),
					new SqlParameter("@SP_PARAM1", SqlDbType.Int),
					new SqlParameter("@SP_PARAM2", SqlDbType.Int),
					new SqlParameter("@SP_PARAM3", SqlDbType.Int),
					new SqlParameter("@SP_PARAM4", SqlDbType.Int),
					new SqlParameter("@SP_PARAM5", SqlDbType.Int),
					new SqlParameter("@SP_PARAM6", SqlDbType.Int),
					new SqlParameter("@SP_PARAM7", SqlDbType.Int),
					new SqlParameter("@SP_PARAM8", SqlDbType.Int),
					new SqlParameter("@SP_PARAM9", SqlDbType.DateTime),
					new SqlParameter("@SP_PARAM10", SqlDbType.DateTime),
					new SqlParameter("@SP_PARAM11", SqlDbType.DateTime),
					new SqlParameter("@SP_PARAM12", SqlDbType.DateTime),
					new SqlParameter("@SP_PARAM13", SqlDbType.VarChar,50),
					new SqlParameter("@SP_PARAM14", SqlDbType.VarChar,50),
					new SqlParameter("@SP_PARAM15", SqlDbType.VarChar,50),
					new SqlParameter("@SP_PARAM16", SqlDbType.VarChar,50),
					new SqlParameter("@SP_PARAM17", SqlDbType.VarChar,50),
					new SqlParameter("@SP_PARAM18", SqlDbType.VarChar,50),
					new SqlParameter("@SP_PARAM19", SqlDbType.VarChar,50),
					new SqlParameter("@SP_PARAM20", SqlDbType.VarChar,50)};
			// Same binding as Add. A MinValue date or a null string in the model clears that
			// column to NULL rather than leaving it as it was.
			parameters[0].Value = model.SP_TYPE;
			parameters[1].Value = model.SP_PARAM1;
			parameters[2].Value = model.SP_PARAM2;
			parameters[3].Value = model.SP_PARAM3;
			parameters[4].Value = model.SP_PARAM4;
			parameters[5].Value = model.SP_PARAM5;
			parameters[6].Value = model.SP_PARAM6;
			parameters[7].Value = model.SP_PARAM7;
			parameters[8].Value = model.SP_PARAM8;
			if (model.SP_PARAM9 != DateTime.MinValue)
				parameters[9].Value = model.SP_PARAM9;
			else
				parameters[9].Value = System.DBNull.Value;
			if (model.SP_PARAM10 != DateTime.MinValue)
				parameters[10].Value = model.SP_PARAM10;
			else
				parameters[10].Value = System.DBNull.Value;
			if (model.SP_PARAM11 != DateTime.MinValue)
				parameters[11].Value = model.SP_PARAM11;
			else
				parameters[11].Value = System.DBNull.Value;
			if (model.SP_PARAM12 != DateTime.MinValue)
				parameters[12].Value = model.SP_PARAM12;
			else
				parameters[12].Value = System.DBNull.Value;
			if (model.SP_PARAM13 != null)
				parameters[13].Value = model.SP_PARAM13;
			else
				parameters[13].Value = System.DBNull.Value;
			if (model.SP_PARAM14 != null)
				parameters[14].Value = model.SP_PARAM14;
			else
				parameters[14].Value = System.DBNull.Value;
			if (model.SP_PARAM15 != null)
				parameters[15].Value = model.SP_PARAM15;
			else
				parameters[15].Value = System.DBNull.Value;
			if (model.SP_PARAM16 != null)
				parameters[16].Value = model.SP_PARAM16;
			else
				parameters[16].Value = System.DBNull.Value;
			if (model.SP_PARAM17 != null)
				parameters[17].Value = model.SP_PARAM17;
			else
				parameters[17].Value = System.DBNull.Value;
			if (model.SP_PARAM18 != null)
				parameters[18].Value = model.SP_PARAM18;
			else
				parameters[18].Value = System.DBNull.Value;
			if (model.SP_PARAM19 != null)
				parameters[19].Value = model.SP_PARAM19;
			else
				parameters[19].Value = System.DBNull.Value;
			if (model.SP_PARAM20 != null)
				parameters[20].Value = model.SP_PARAM20;
			else
				parameters[20].Value = System.DBNull.Value;

			int rows=SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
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
		public bool Delete(string SP_TYPE)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete [SYSPARAM] ");
			strSql.Append(" where [SP_TYPE]=@SP_TYPE");
			SqlParameter[] parameters = {
					new SqlParameter("@SP_TYPE", SqlDbType.VarChar,3)			};
			parameters[0].Value = SP_TYPE;

			int rows=SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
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
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string SP_TYPE)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [SYSPARAM]");
			strSql.Append(" where [SP_TYPE]= @SP_TYPE");
			SqlParameter[] parameters = {
					new SqlParameter("@SP_TYPE", SqlDbType.VarChar,3)			};
			parameters[0].Value = SP_TYPE;

			return SqlHelper.Exists(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.SYSPARAM GetModel(string SP_TYPE)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from [SYSPARAM] ");
			strSql.Append(" where [SP_TYPE]=@SP_TYPE");
			SqlParameter[] parameters = {
					new SqlParameter("@SP_TYPE", SqlDbType.VarChar,3)			};
			parameters[0].Value = SP_TYPE;

			DataSet ds= SqlHelper.Query(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// If several rows share the SP_TYPE, only the first one returned is used.
				DataRow dr = ds.Tables[0].Rows[0];
				Model.SYSPARAM model=GetModel(dr);

				return model;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 根据SQL获取数据集
		/// </summary>
		public DataSet GetDataSet(string strSql)
		{
			return SqlHelper.Query(SqlHelper.LocalSqlServer,strSql);
		}
		/// <summary>
		/// 根据SQL查询数据
		/// </summary>
		/// <param name="strSql">查询语句</param>
		public  System.Collections.Generic.IList<Model.SYSPARAM> GetList(string strSql)
		{
			// The caller's query must return every SYSPARAM column by name. GetModel(DataRow)
			// reads each one, and a missing column makes the DataRow indexer throw
			// ArgumentException.
			return GetList(this.GetDataSet(strSql));
		}


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetDataSet(string strWhat, string strWhere, string strOrderby)
		{
			// A null or empty column list falls back to all columns.
			if (string.IsNullOrEmpty(strWhat))
				strWhat = "*";

			// The pieces are appended verbatim. For example, strWhat null, strWhere "SP_TYPE='A'"
			// and strOrderby "SP_TYPE" give "select * from [SYSPARAM] where SP_TYPE='A' order by
			// SP_TYPE". Empty strWhere or strOrderby leaves that clause out.
			StringBuilder strSql=new StringBuilder("select "+strWhat+" from [SYSPARAM]");
			if (!string.IsNullOrEmpty(strWhere))
				strSql.Append(" where "+strWhere);
			if (!string.IsNullOrEmpty(strOrderby))
				strSql.Append(" order by "+strOrderby);
			return SqlHelper.Query(SqlHelper.LocalSqlServer,strSql.ToString());
		}

		/// <summary>
		/// 根据Where,orderBy 查询数据
		/// </summary>
		/// <param name="strWhat">查询字段</param>
		/// <param name="strWhere">查询条件</param>
		/// <param name="strOrderby">排序字段</param>
		public System.Collections.Generic.IList<Model.SYSPARAM> GetList(string strWhat,string strWhere, string strOrderby)
		{
			// strWhat must include all twenty-one columns that GetModel reads, or the mapping
			// throws. The "*" default satisfies this.
			return this.GetList(this.GetDataSet(strWhat, strWhere, strOrderby));
		}
        /// <summary>
        /// 查询列表 
        /// </summary>
        /// <param name="pageSize">每页大小</param>
        /// <param name="pageIndex">当前页数</param>
        /// <param name="fldSort">排序字段</param>
        /// <param name="sort">True:升序;false:倒置</param>
        /// <param name="strCondition">过滤条件</param>
        /// <param name="pageCount">输出参数:总页数</param>
        /// <param name="count">输出参数:总记录数</param>
        /// <returns></returns>
        public System.Collections.Generic.IList<Model.SYSPARAM> GetList(int pageSize, int pageIndex, string fldSort, bool sort,string strCondition, out int pageCount, out int count)
        {
            string strOut;
            // Paging, sorting and the two counts come from PageList, with SP_TYPE passed alongside
            // the table name. strOut is received but not used here.
            System.Data.DataSet ds = DBUtility.SqlHelper.PageList(SqlHelper.LocalSqlServer, "[SYSPARAM]", null, pageSize, pageIndex, fldSort, sort, strCondition, "SP_TYPE", false, out pageCount, out count, out strOut);
            return GetList(ds);
        }


		/// <summary>
		/// 根据DataRow对象 得到实体类
		/// </summary>
		Model.SYSPARAM GetModel(DataRow r)
		{
				Model.SYSPARAM model=new Model.SYSPARAM();
				model.SP_TYPE=SqlHelper.GetString(r["SP_TYPE"]);
				model.SP_PARAM1=SqlHelper.GetInt(r["SP_PARAM1"]);
				model.SP_PARAM2=SqlHelper.GetInt(r["SP_PARAM2"]);
				model.SP_PARAM3=SqlHelper.GetInt(r["SP_PARAM3"]);
				model.SP_PARAM4=SqlHelper.GetInt(r["SP_PARAM4"]);
				model.SP_PARAM5=SqlHelper.GetInt(r["SP_PARAM5"]);
				model.SP_PARAM6=SqlHelper.GetInt(r["SP_PARAM6"]);
				model.SP_PARAM7=SqlHelper.GetInt(r["SP_PARAM7"]);
				model.SP_PARAM8=SqlHelper.GetInt(r["SP_PARAM8"]);
				model.SP_PARAM9=SqlHelper.GetDateTime(r["SP_PARAM9"]);
				model.SP_PARAM10=SqlHelper.GetDateTime(r["SP_PARAM10"]);
				model.SP_PARAM11=SqlHelper.GetDateTime(r["SP_PARAM11"]);
				model.SP_PARAM12=SqlHelper.GetDateTime(r["SP_PARAM12"]);
				model.SP_PARAM13=SqlHelper.GetString(r["SP_PARAM13"]);
				model.SP_PARAM14=SqlHelper.GetString(r["SP_PARAM14"]);
				model.SP_PARAM15=SqlHelper.GetString(r["SP_PARAM15"]);
				model.SP_PARAM16=SqlHelper.GetString(r["SP_PARAM16"]);
				model.SP_PARAM17=SqlHelper.GetString(r["SP_PARAM17"]);
				model.SP_PARAM18=SqlHelper.GetString(r["SP_PARAM18"]);
				model.SP_PARAM19=SqlHelper.GetString(r["SP_PARAM19"]);
				model.SP_PARAM20=SqlHelper.GetString(r["SP_PARAM20"]);
			return model;
		}
		/// <summary>
		/// Maps only the first table of the DataSet, so the DataSet must contain at least one
		/// table. An empty table yields an empty list, never null.
		/// </summary>
		System.Collections.Generic.IList<Model.SYSPARAM> GetList(DataSet ds)  
       {
        System.Collections.Generic.List<Model.SYSPARAM> modelList = new System.Collections.Generic.List<Model.SYSPARAM>();
        foreach (DataRow r in ds.Tables[0].Rows)
        {
            modelList.Add(GetModel(r));
        }
         return modelList;
        }

		#endregion  成员方法
	}
}
