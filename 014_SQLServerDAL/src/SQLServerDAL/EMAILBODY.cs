/*
 * Stores and reads EMAILBODY rows with seven text columns ending in Body, seven integer Switch
 * columns, and eight spare BYZD columns (BYZD1–BYZD4 text, BYZD5–BYZD8 integer). It builds
 * parameterized SQL text itself and runs it through SqlHelper.GetSingle, ExecuteSql, Exists and
 * Query. Add returns the new identity, while Update and Delete report whether any row was
 * affected. Every model read ends in GetList(DataSet) and GetModel(DataRow), which map all 23
 * columns by name onto Model.EMAILBODY. The GetDataSet overloads take SQL text or fragments from
 * the caller and splice them into the statement as given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using IDAL;
using DBUtility;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:EMAILBODY
	/// </summary>
	public class EMAILBODY:IEMAILBODY
	{
		public EMAILBODY()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.EMAILBODY model)
		{
			// ID is left out of the column list so the table supplies it. The column list and the
			// values list must stay in the same order, because values are matched by position.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [EMAILBODY](");
			strSql.Append("[ActivityBody],[FindPasswordBody],[RecommendMailBody],[RegisterBody],[OrderBody],[PayBody],[DeliveryBody],[BYZD1],[BYZD2],[BYZD3],[BYZD4],[ActivitySwitch],[FindPasswordSwitch],[RecommendMailSwitch],[RegisterSwitch],[OrderSwitch],[PaySwitch],[DeliverySwitch],[BYZD5],[BYZD6],[BYZD7],[BYZD8])");
			strSql.Append(" values (");
			strSql.Append("@ActivityBody,@FindPasswordBody,@RecommendMailBody,@RegisterBody,@OrderBody,@PayBody,@DeliveryBody,@BYZD1,@BYZD2,@BYZD3,@BYZD4,@ActivitySwitch,@FindPasswordSwitch,@RecommendMailSwitch,@RegisterSwitch,@OrderSwitch,@PaySwitch,@DeliverySwitch,@BYZD5,@BYZD6,@BYZD7,@BYZD8)");
			// @@Identity returns the last identity value made in the session, and GetInt turns
			// that single scalar into the returned ID.
			strSql.Append(";select @@Identity");
			// BYZD1–BYZD4 are sent as Text and BYZD5–BYZD8 as Int, matching how GetModel reads
			// them back with GetString and GetInt.
			SqlParameter[] parameters = {
					new SqlParameter("@ActivityBody", SqlDbType.Text),
					new SqlParameter("@FindPasswordBody", SqlDbType.Text),
					new SqlParameter("@RecommendMailBody", SqlDbType.Text),
					new SqlParameter("@RegisterBody", SqlDbType.Text),
					new SqlParameter("@OrderBody", SqlDbType.Text),
					new SqlParameter("@PayBody", SqlDbType.Text),
					new SqlParameter("@DeliveryBody", SqlDbType.Text),
					new SqlParameter("@BYZD1", SqlDbType.Text),
					new SqlParameter("@BYZD2", SqlDbType.Text),
					new SqlParameter("@BYZD3", SqlDbType.Text),
					new SqlParameter("@BYZD4", SqlDbType.Text),
					new SqlParameter("@ActivitySwitch", SqlDbType.Int),
					new SqlParameter("@FindPasswordSwitch", SqlDbType.Int),
					new SqlParameter("@RecommendMailSwitch", SqlDbType.Int),
					new SqlParameter("@RegisterSwitch", SqlDbType.Int),
					new SqlParameter("@OrderSwitch", SqlDbType.Int),
					new SqlParameter("@PaySwitch", SqlDbType.Int),
					new SqlParameter("@DeliverySwitch", SqlDbType.Int),
					new SqlParameter("@BYZD5", SqlDbType.Int),
					new SqlParameter("@BYZD6", SqlDbType.Int),
					new SqlParameter("@BYZD7", SqlDbType.Int),
					new SqlParameter("@BYZD8", SqlDbType.Int)};
			// Null text fields become DBNull.Value, so they are stored as SQL NULL. Switch and
			// BYZD5–BYZD8 values are assigned directly, without that conversion.
			parameters[0].Value = (object)model.ActivityBody ?? DBNull.Value;
			parameters[1].Value = (object)model.FindPasswordBody ?? DBNull.Value;
			parameters[2].Value = (object)model.RecommendMailBody ?? DBNull.Value;
			parameters[3].Value = (object)model.RegisterBody ?? DBNull.Value;
			parameters[4].Value = (object)model.OrderBody ?? DBNull.Value;
			parameters[5].Value = (object)model.PayBody ?? DBNull.Value;
			parameters[6].Value = (object)model.DeliveryBody ?? DBNull.Value;
			parameters[7].Value = (object)model.BYZD1 ?? DBNull.Value;
			parameters[8].Value = (object)model.BYZD2 ?? DBNull.Value;
			parameters[9].Value = (object)model.BYZD3 ?? DBNull.Value;
			parameters[10].Value = (object)model.BYZD4 ?? DBNull.Value;
			parameters[11].Value = model.ActivitySwitch;
			parameters[12].Value = model.FindPasswordSwitch;
			parameters[13].Value = model.RecommendMailSwitch;
			parameters[14].Value = model.RegisterSwitch;
			parameters[15].Value = model.OrderSwitch;
			parameters[16].Value = model.PaySwitch;
			parameters[17].Value = model.DeliverySwitch;
			parameters[18].Value = model.BYZD5;
			parameters[19].Value = model.BYZD6;
			parameters[20].Value = model.BYZD7;
			parameters[21].Value = model.BYZD8;

			return SqlHelper.GetInt(SqlHelper.GetSingle(SqlHelper.LocalSqlServer, strSql.ToString(),parameters));
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.EMAILBODY model)
		{
			// Every column except ID is overwritten for the matching row, so any null text on the
			// model becomes SQL NULL. Edit a model loaded by GetModel rather than a new one, or
			// unset fields are wiped.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [EMAILBODY] set ");
			strSql.Append("[ActivityBody]=@ActivityBody,");
			strSql.Append("[FindPasswordBody]=@FindPasswordBody,");
			strSql.Append("[RecommendMailBody]=@RecommendMailBody,");
			strSql.Append("[RegisterBody]=@RegisterBody,");
			strSql.Append("[OrderBody]=@OrderBody,");
			strSql.Append("[PayBody]=@PayBody,");
			strSql.Append("[DeliveryBody]=@DeliveryBody,");
			strSql.Append("[ActivitySwitch]=@ActivitySwitch,");
			strSql.Append("[FindPasswordSwitch]=@FindPasswordSwitch,");
			strSql.Append("[RecommendMailSwitch]=@RecommendMailSwitch,");
			strSql.Append("[RegisterSwitch]=@RegisterSwitch,");
			strSql.Append("[OrderSwitch]=@OrderSwitch,");
			strSql.Append("[PaySwitch]=@PaySwitch,");
			strSql.Append("[DeliverySwitch]=@DeliverySwitch,");
			strSql.Append("[BYZD1]=@BYZD1,");
			strSql.Append("[BYZD2]=@BYZD2,");
			strSql.Append("[BYZD3]=@BYZD3,");
			strSql.Append("[BYZD4]=@BYZD4,");
			strSql.Append("[BYZD5]=@BYZD5,");
			strSql.Append("[BYZD6]=@BYZD6,");
			strSql.Append("[BYZD7]=@BYZD7,");
			strSql.Append("[BYZD8]=@BYZD8");
			strSql.Append(" where [ID]=@ID");
			// The array order differs from the SET clause, with @ID first and BYZD1–BYZD4 after
			// the switches. Parameters in a text command bind by name, so only the names and types
			// must agree with the SQL.
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int),
					new SqlParameter("@ActivityBody", SqlDbType.Text),
					new SqlParameter("@FindPasswordBody", SqlDbType.Text),
					new SqlParameter("@RecommendMailBody", SqlDbType.Text),
					new SqlParameter("@RegisterBody", SqlDbType.Text),
					new SqlParameter("@OrderBody", SqlDbType.Text),
					new SqlParameter("@PayBody", SqlDbType.Text),
					new SqlParameter("@DeliveryBody", SqlDbType.Text),
					new SqlParameter("@ActivitySwitch", SqlDbType.Int),
					new SqlParameter("@FindPasswordSwitch", SqlDbType.Int),
					new SqlParameter("@RecommendMailSwitch", SqlDbType.Int),
					new SqlParameter("@RegisterSwitch", SqlDbType.Int),
					new SqlParameter("@OrderSwitch", SqlDbType.Int),
					new SqlParameter("@PaySwitch", SqlDbType.Int),
					new SqlParameter("@DeliverySwitch", SqlDbType.Int),
					new SqlParameter("@BYZD1", SqlDbType.Text),
					new SqlParameter("@BYZD2", SqlDbType.Text),
					new SqlParameter("@BYZD3", SqlDbType.Text),
					new SqlParameter("@BYZD4", SqlDbType.Text),
					new SqlParameter("@BYZD5", SqlDbType.Int),
					new SqlParameter("@BYZD6", SqlDbType.Int),
					new SqlParameter("@BYZD7", SqlDbType.Int),
					new SqlParameter("@BYZD8", SqlDbType.Int)};
			parameters[0].Value = model.ID;
			parameters[1].Value = (object)model.ActivityBody ?? DBNull.Value;
			parameters[2].Value = (object)model.FindPasswordBody ?? DBNull.Value;
			parameters[3].Value = (object)model.RecommendMailBody ?? DBNull.Value;
			parameters[4].Value = (object)model.RegisterBody ?? DBNull.Value;
			parameters[5].Value = (object)model.OrderBody ?? DBNull.Value;
			parameters[6].Value = (object)model.PayBody ?? DBNull.Value;
			parameters[7].Value = (object)model.DeliveryBody ?? DBNull.Value;
			parameters[8].Value = model.ActivitySwitch;
			parameters[9].Value = model.FindPasswordSwitch;
			parameters[10].Value = model.RecommendMailSwitch;
			parameters[11].Value = model.RegisterSwitch;
			parameters[12].Value = model.OrderSwitch;
			parameters[13].Value = model.PaySwitch;
			parameters[14].Value = model.DeliverySwitch;
			parameters[15].Value = (object)model.BYZD1 ?? DBNull.Value;
			parameters[16].Value = (object)model.BYZD2 ?? DBNull.Value;
			parameters[17].Value = (object)model.BYZD3 ?? DBNull.Value;
			parameters[18].Value = (object)model.BYZD4 ?? DBNull.Value;
			parameters[19].Value = model.BYZD5;
			parameters[20].Value = model.BYZD6;
			parameters[21].Value = model.BYZD7;
			parameters[22].Value = model.BYZD8;

			// ExecuteSql's affected-row count drives the result: 1 gives true, and an ID with no
			// row gives 0 and so false.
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
		public bool Delete(int ID)
		{
			
			// Returns false when no row has this ID, because the affected-row count is then 0.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete [EMAILBODY] ");
			strSql.Append(" where [ID]=@ID");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int)			};
			parameters[0].Value = ID;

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
        /// 获取当前最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Column and table names are passed bracketed, and the value comes back as
            // SqlHelper.GetMaxID computes it.
            return SqlHelper.GetMaxID(SqlHelper.LocalSqlServer,"[ID]", "[EMAILBODY]"); 
        }
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			StringBuilder strSql=new StringBuilder();
			// The count(1) query is handed to SqlHelper.Exists, which turns the count into the
			// bool.
			strSql.Append("select count(1) from [EMAILBODY]");
			strSql.Append(" where [ID]= @ID");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int)			};
			parameters[0].Value = ID;

			return SqlHelper.Exists(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.EMAILBODY GetModel(int ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from [EMAILBODY] ");
			strSql.Append(" where [ID]=@ID");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int)			};
			parameters[0].Value = ID;

			// Only the first row is mapped; no row gives null.
			DataSet ds=SqlHelper.Query(SqlHelper.LocalSqlServer, strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				DataRow r = ds.Tables[0].Rows[0];
				return GetModel(r);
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
			// The caller supplies the whole statement, which runs as given with no parameters.
			// Before passing the result to GetList, its first table must hold every EMAILBODY
			// column, since GetModel reads each one by name.
			return SqlHelper.Query(SqlHelper.LocalSqlServer, strSql);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.EMAILBODY> GetList(string strSql)
		{
			return GetList(GetDataSet(strSql));
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetDataSet(string strWhat,string strWhere,string strOrderby)
		{
			// A null or empty strWhat falls back to all columns.
			if(string.IsNullOrEmpty(strWhat)) 
            {
                strWhat = "*";
            }
            // The three arguments are joined into the SQL text, not bound as parameters, so each
            // must be a valid SQL fragment. For example, (null, "[ID]>3", "[ID] desc") builds
            // "select * from [EMAILBODY] where [ID]>3 order by [ID] desc", and empty strWhere or
            // strOrderby just drops that clause.
            System.Text.StringBuilder strSql=new System.Text.StringBuilder("select "+strWhat+" from [EMAILBODY]");
			if(!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" where "+strWhere);
			}
    		if(!string.IsNullOrEmpty(strOrderby))
			{
				strSql.Append(" order by "+strOrderby);
			}
			return SqlHelper.Query(SqlHelper.LocalSqlServer, strSql.ToString());
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.EMAILBODY> GetList(string strWhat,string strWhere,string strOrderby)
		{
			// A narrowed strWhat makes GetModel throw, because it needs all 23 columns in each
			// row.
			return GetList(GetDataSet(strWhat,strWhere,strOrderby));
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public IList<Model.EMAILBODY> GetList(int pageSize,int pageIndex,string fldSort,bool sort,string strCondition,out int pageCount,out int count)
		{
			string _strCondition;
			// Pages over [EMAILBODY] with "ID" as the key column and discards the condition handed
			// back in _strCondition; pageCount and count come straight from PageList.
			DataSet _ds =  SqlHelper.PageList(SqlHelper.LocalSqlServer, "[EMAILBODY]", null, pageSize, pageIndex, fldSort, sort, strCondition, "ID", false,out pageCount, out count,out _strCondition);
			return GetList(_ds);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		private Model.EMAILBODY GetModel(DataRow r)
		{
			// A missing column makes the DataRow indexer throw. Integer columns go through GetInt
			// and text through GetString, mirroring the Text and Int parameter types used in Add
			// and Update.
			Model.EMAILBODY model=new Model.EMAILBODY();
			
			model.ID=SqlHelper.GetInt(r["ID"]);
			model.ActivityBody=SqlHelper.GetString(r["ActivityBody"]);
			model.FindPasswordBody=SqlHelper.GetString(r["FindPasswordBody"]);
			model.RecommendMailBody=SqlHelper.GetString(r["RecommendMailBody"]);
			model.RegisterBody=SqlHelper.GetString(r["RegisterBody"]);
			model.OrderBody=SqlHelper.GetString(r["OrderBody"]);
			model.PayBody=SqlHelper.GetString(r["PayBody"]);
			model.DeliveryBody=SqlHelper.GetString(r["DeliveryBody"]);
			model.ActivitySwitch=SqlHelper.GetInt(r["ActivitySwitch"]);
			model.FindPasswordSwitch=SqlHelper.GetInt(r["FindPasswordSwitch"]);
			model.RecommendMailSwitch=SqlHelper.GetInt(r["RecommendMailSwitch"]);
			model.RegisterSwitch=SqlHelper.GetInt(r["RegisterSwitch"]);
			model.OrderSwitch=SqlHelper.GetInt(r["OrderSwitch"]);
			model.PaySwitch=SqlHelper.GetInt(r["PaySwitch"]);
			model.DeliverySwitch=SqlHelper.GetInt(r["DeliverySwitch"]);
			model.BYZD1=SqlHelper.GetString(r["BYZD1"]);
			model.BYZD2=SqlHelper.GetString(r["BYZD2"]);
			model.BYZD3=SqlHelper.GetString(r["BYZD3"]);
			model.BYZD4=SqlHelper.GetString(r["BYZD4"]);
			model.BYZD5=SqlHelper.GetInt(r["BYZD5"]);
			model.BYZD6=SqlHelper.GetInt(r["BYZD6"]);
			model.BYZD7=SqlHelper.GetInt(r["BYZD7"]);
			model.BYZD8=SqlHelper.GetInt(r["BYZD8"]);

			return model;
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		IList<Model.EMAILBODY> GetList(DataSet ds)
		{
			// With no access modifier this method is private. It reads only Tables[0], and an
			// empty table gives an empty list, not null.
			List<Model.EMAILBODY> lstRet = new List<Model.EMAILBODY>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                lstRet.Add(GetModel(r));
            }
			return lstRet;
		}
		#endregion  BasicMethod
	}
}
