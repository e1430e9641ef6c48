/*
 * Maps V_DUDS rows, keyed by the string code DM, to and from Model.V_DUDS objects through
 * sp_V_DUDS_* stored procedures run by DBUtility.SqlHelper. Add and Update build the same thirteen
 * positional parameters. Optional strings and dates are turned into DBNull.Value before sending,
 * and the result is judged from the count the helper returns through its out argument. Lookups
 * read the first table of the returned DataSet, and the private GetModel(DataRow) and
 * GetList(DataSet) helpers turn each row into a model. Paging goes through SqlHelper.PageList with
 * "DM" as the unique key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:V_DUDS
	/// </summary>
	public class V_DUDS:IDAL.IV_DUDS
	{
		public V_DUDS()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.V_DUDS model)
		{
			int recoed;
			
			// Parameters are filled by index, so this order must match the assignments below; for
			// example, index 6 must stay @JDRQ and index 10 @BYZD3. The sizes give the length each
			// string is sent with.
			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,6),
					new SqlParameter("@MC", SqlDbType.VarChar,20),
					new SqlParameter("@XTMR", SqlDbType.VarChar,1),
					new SqlParameter("@QYBJ", SqlDbType.Char,1),
					new SqlParameter("@TYBJ", SqlDbType.Char,1),
					new SqlParameter("@NOTE", SqlDbType.VarChar,50),
					new SqlParameter("@JDRQ", SqlDbType.DateTime),
					new SqlParameter("@XGRQ", SqlDbType.DateTime),
					new SqlParameter("@BYZD1", SqlDbType.Char,1),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,6),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD5", SqlDbType.DateTime)};
			
			// DM is assigned without a null check, unlike the optional string fields that follow.
			parameters[0].Value = model.DM;            

			// A null reference becomes DBNull.Value so that SQL NULL is sent. In ADO.NET a
			// parameter whose Value is null is not sent as NULL.
			if (model.MC != null)
				parameters[1].Value = model.MC;            
			else
				parameters[1].Value = DBNull.Value;

			if (model.XTMR != null)
				parameters[2].Value = model.XTMR;            
			else
				parameters[2].Value = DBNull.Value;

			if (model.QYBJ != null)
				parameters[3].Value = model.QYBJ;            
			else
				parameters[3].Value = DBNull.Value;

			if (model.TYBJ != null)
				parameters[4].Value = model.TYBJ;            
			else
				parameters[4].Value = DBNull.Value;

			if (model.NOTE != null)
				parameters[5].Value = model.NOTE;            
			else
				parameters[5].Value = DBNull.Value;

			// DateTime.MinValue stands for "no date". A model whose JDRQ was never set, and so
			// holds default(DateTime), sends NULL instead of that year-1 value.
			if (model.JDRQ != DateTime.MinValue)
				parameters[6].Value = model.JDRQ;           
			else
				parameters[6].Value = DBNull.Value;

			if (model.XGRQ != DateTime.MinValue)
				parameters[7].Value = model.XGRQ;            
			else
				parameters[7].Value = DBNull.Value;

			if (model.BYZD1 != null)
				parameters[8].Value = model.BYZD1;            
			else
				parameters[8].Value = DBNull.Value;

			if (model.BYZD2 != null)
				parameters[9].Value = model.BYZD2;            
			else
				parameters[9].Value = DBNull.Value;

			// BYZD3 is an int with no empty case, so 0 is sent as 0 and never as NULL.
			parameters[10].Value = model.BYZD3;

			if (model.BYZD4 != null)
				parameters[11].Value = model.BYZD4;            
			else
				parameters[11].Value = DBNull.Value;

			if (model.BYZD5 != DateTime.MinValue)
				parameters[12].Value = model.BYZD5;          
			else
				parameters[12].Value = DBNull.Value;

			DBUtility.SqlHelper.RunProcedure(
				DBUtility.SqlHelper.LocalSqlServer, "sp_V_DUDS_ADD", parameters,out recoed);           

			// On success the method returns the DM the caller supplied, because the key is not
			// generated by the database. It returns null when the reported count is not positive.
			if (recoed > 0)
				return model.DM;
			else
				return null;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.V_DUDS model)
		{
			int recoed;
			
			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,6),
					new SqlParameter("@MC", SqlDbType.VarChar,20),
					new SqlParameter("@XTMR", SqlDbType.VarChar,1),
					new SqlParameter("@QYBJ", SqlDbType.Char,1),
					new SqlParameter("@TYBJ", SqlDbType.Char,1),
					new SqlParameter("@NOTE", SqlDbType.VarChar,50),
					new SqlParameter("@JDRQ", SqlDbType.DateTime),
					new SqlParameter("@XGRQ", SqlDbType.DateTime),
					new SqlParameter("@BYZD1", SqlDbType.Char,1),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,6),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD5", SqlDbType.DateTime)};
			
			// Update uses the same parameter layout and null mapping as Add, and DM identifies the
			// row to change.
			parameters[0].Value = model.DM;            

			if (model.MC != null)
				parameters[1].Value = model.MC;            
			else
				parameters[1].Value = DBNull.Value;

			if (model.XTMR != null)
				parameters[2].Value = model.XTMR;            
			else
				parameters[2].Value = DBNull.Value;

			if (model.QYBJ != null)
				parameters[3].Value = model.QYBJ;            
			else
				parameters[3].Value = DBNull.Value;

			if (model.TYBJ != null)
				parameters[4].Value = model.TYBJ;            
			else
				parameters[4].Value = DBNull.Value;

			if (model.NOTE != null)
				parameters[5].Value = model.NOTE;            
			else
				parameters[5].Value = DBNull.Value;

			if (model.JDRQ != DateTime.MinValue)
				parameters[6].Value = model.JDRQ;           
			else
				parameters[6].Value = DBNull.Value;

			if (model.XGRQ != DateTime.MinValue)
				parameters[7].Value = model.XGRQ;            
			else
				parameters[7].Value = DBNull.Value;

			if (model.BYZD1 != null)
				parameters[8].Value = model.BYZD1;            
			else
				parameters[8].Value = DBNull.Value;

			if (model.BYZD2 != null)
				parameters[9].Value = model.BYZD2;            
			else
				parameters[9].Value = DBNull.Value;

			parameters[10].Value = model.BYZD3;

			if (model.BYZD4 != null)
				parameters[11].Value = model.BYZD4;            
			else
				parameters[11].Value = DBNull.Value;

			if (model.BYZD5 != DateTime.MinValue)
				parameters[12].Value = model.BYZD5;          
			else
				parameters[12].Value = DBNull.Value;

			DBUtility.SqlHelper.RunProcedure(
				DBUtility.SqlHelper.LocalSqlServer, "sp_V_DUDS_Update", parameters,out recoed);         

			// False when the count is zero or less, for example when no row has this DM.
			return recoed > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string DM)
		{
			int recoed;
			
			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,6)			};
			// DM is sent as VarChar of length 6, the same size used by Add and Update.
			parameters[0].Value = DM;

			DBUtility.SqlHelper.RunProcedure(
				DBUtility.SqlHelper.LocalSqlServer, "sp_V_DUDS_Delete", parameters,out recoed);
			return recoed > 0;
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string DM)
		{
			int recoed;
			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,6)			};
			parameters[0].Value = DM;

			// Only a return value of exactly 1 counts as existing. Any other value gives false.
			return DBUtility.SqlHelper.RunProcedure(
				DBUtility.SqlHelper.LocalSqlServer, "sp_V_DUDS_Exists", parameters,out recoed) == 1;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.V_DUDS GetModel(string DM)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,6)			};
			parameters[0].Value = DM;

			DataSet ds = DBUtility.SqlHelper.RunProcedure(
				DBUtility.SqlHelper.LocalSqlServer, "sp_V_DUDS_GetModel",parameters,"ds");

			// Only the first row of the first table becomes a model. With no rows the method
			// returns null.
			if (ds.Tables[0].Rows.Count > 0)
			{
				DataRow row = ds.Tables[0].Rows[0];
				return GetModel(row);
			}
			else
				return null;
		}

		/// <summary>
		/// 获得全部数据列表
		/// </summary>
		public IList<Model.V_DUDS> GetList()
		{
			SqlParameter[] parameters = { };
			DataSet ds = DBUtility.SqlHelper.RunProcedure(
				DBUtility.SqlHelper.LocalSqlServer, "sp_V_DUDS_GetList",parameters,"ds");
			return GetList(ds);
		}
		
  /// <summary>
  /// 获取指定页数的数据列表
 /// </summary>
  public IList<Model.V_DUDS> GetList(int pageSize, int pageIndex, string fldSort, 
   bool sort,string strCondition, out int pageCount, out int count)
  {
   #region 选择返回字段
   // A null field list is handed to PageList for the columns to select.
   string fldName=null;
   #endregion
 
   string strReturnError;
 
   //调用DBUtility.dll里方法，向数据库提交操作
   DataSet ds=DBUtility.SqlHelper.PageList
  (
        DBUtility.SqlHelper.LocalSqlServer,
        "[V_DUDS]", //表名称，支持连接表，视图等，自己构造好表名
        fldName, //要查询字段，多个用半角逗号分隔，必须有，支持表达式，支持 T-SQL 所有函数
        pageSize, //分页大小
        pageIndex, //页码
        fldSort,//要排序的字段名
        sort,//true为正顺序，false为反序
        strCondition,//条件， 不用带 where
   "DM", //主键，用于 Count(PrimaryKey)，必须唯一值
        false,  //是否分组，如为true，请在strCondition加入 group by 部分
        out pageCount,//总页数
        out count,//总记录数
        out strReturnError  //返回错误信息
    );
    // The list holds only the requested page, while pageCount and count report totals from
    // PageList.
    return GetList(ds);
   }		

		/// <summary>
		/// 获得本实体类
		/// </summary>
		private Model.V_DUDS GetModel(DataRow r)
		{
				Model.V_DUDS model=new Model.V_DUDS();
                // Each column is read by name through a SqlHelper converter, so every procedure
                // that feeds this method must return all thirteen columns.
                model.DM=DBUtility.SqlHelper.GetString(r["DM"]);
                model.MC=DBUtility.SqlHelper.GetString(r["MC"]);
                model.XTMR=DBUtility.SqlHelper.GetString(r["XTMR"]);
                model.QYBJ=DBUtility.SqlHelper.GetString(r["QYBJ"]);
                model.TYBJ=DBUtility.SqlHelper.GetString(r["TYBJ"]);
                model.NOTE=DBUtility.SqlHelper.GetString(r["NOTE"]);
                model.JDRQ=DBUtility.SqlHelper.GetDateTime(r["JDRQ"]);
                model.XGRQ=DBUtility.SqlHelper.GetDateTime(r["XGRQ"]);
                model.BYZD1=DBUtility.SqlHelper.GetString(r["BYZD1"]);
                model.BYZD2=DBUtility.SqlHelper.GetString(r["BYZD2"]);
                model.BYZD3=DBUtility.SqlHelper.GetInt(r["BYZD3"]);
                model.BYZD4=DBUtility.SqlHelper.GetString(r["BYZD4"]);
                model.BYZD5=DBUtility.SqlHelper.GetDateTime(r["BYZD5"]);
			return model;
		}
 
		/// <summary>
		/// 获得泛型列表
		/// </summary>
		private IList<Model.V_DUDS> GetList(DataSet ds)
		{
			List<Model.V_DUDS> list = new List<Model.V_DUDS>();
			// Only Tables[0] is read. No rows yields an empty list.
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				list.Add(GetModel(r));	
			}
			return list;
		}
		#endregion  BasicMethod
	}
}
