/*
 * Maps rows of the RECORDCATEGORY data to and from Model.RECORDCATEGORY objects through stored
 * procedures run by DBUtility.SqlHelper on the LocalSqlServer connection. Writes, deletes and
 * existence checks send positional SqlParameter arrays and judge the outcome from the count the
 * helper returns in its out argument or from its return value. Reads fill a DataSet from its first
 * table, and the private GetModel(DataRow) and GetList(DataSet) helpers turn those rows into
 * models. The paged GetList hands the table name and the "ID" key to SqlHelper.PageList.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:RECORDCATEGORY
	/// </summary>
	public class RECORDCATEGORY:IDAL.IRECORDCATEGORY
	{
		public RECORDCATEGORY()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.RECORDCATEGORY model)
		{
			// RunProcedure fills recoed, and Add counts only a value above zero as success.
			int recoed;
			
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int),
					new SqlParameter("@RDID", SqlDbType.Int),
					new SqlParameter("@SPTYPE", SqlDbType.Int)};
			// @ID is an output parameter, so the procedure writes the new key into it. It is read
			// after the call and only when recoed is positive.
			parameters[0].Direction = ParameterDirection.Output;
			
			parameters[1].Value = model.RDID;            
			parameters[2].Value = model.SPTYPE;

			DBUtility.SqlHelper.RunProcedure(
				DBUtility.SqlHelper.LocalSqlServer, "sp_RECORDCATEGORY_ADD", parameters,out recoed);           
			// For example, if the helper reports 1 and the procedure set @ID to 17, Add returns
			// 17. If it reports 0, Add returns 0 and never reads the output value.
			if (recoed > 0)
				return (int)parameters[0].Value;
			else
				return 0;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.RECORDCATEGORY model)
		{
			int recoed;
			
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int),
					new SqlParameter("@RDID", SqlDbType.Int),
					new SqlParameter("@SPTYPE", SqlDbType.Int)};
			
			// Unlike Add, @ID is an input here, so the procedure is given the key of the row to
			// change.
			parameters[0].Value = model.ID;            
			parameters[1].Value = model.RDID;            
			parameters[2].Value = model.SPTYPE;

			DBUtility.SqlHelper.RunProcedure(
				DBUtility.SqlHelper.LocalSqlServer, "sp_RECORDCATEGORY_Update", parameters,out recoed);         

			// True only when the reported count is positive, so a call that matched no row gives
			// false.
			return recoed > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ID)
		{
			int recoed;
			
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int)			};
			parameters[0].Value = ID;

			DBUtility.SqlHelper.RunProcedure(
				DBUtility.SqlHelper.LocalSqlServer, "sp_RECORDCATEGORY_Delete", parameters,out recoed);
			return recoed > 0;
		}

		/// <summary>
		/// 获取最大ID
		/// </summary>
		public int GetMaxId()
		{
			int recoed;
			SqlParameter[] parameters = {};

			// No parameters are sent, and the helper's own return value is passed straight back as
			// the id.
			return DBUtility.SqlHelper.RunProcedure(
				DBUtility.SqlHelper.LocalSqlServer, "sp_RECORDCATEGORY_GetMaxId", parameters,out recoed);
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			int recoed;
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int)			};
			parameters[0].Value = ID;

			// Only a return value of exactly 1 means the record exists. A result of 0 or 2 both
			// give false.
			return DBUtility.SqlHelper.RunProcedure(
				DBUtility.SqlHelper.LocalSqlServer, "sp_RECORDCATEGORY_Exists", parameters,out recoed) == 1;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.RECORDCATEGORY GetModel(int ID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int)			};
			parameters[0].Value = ID;

			DataSet ds = DBUtility.SqlHelper.RunProcedure(
				DBUtility.SqlHelper.LocalSqlServer, "sp_RECORDCATEGORY_GetModel",parameters,"ds");

			// Only the first row of the first table is mapped. An empty result gives null, not an
			// empty model.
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
		public IList<Model.RECORDCATEGORY> GetList()
		{
			SqlParameter[] parameters = { };
			DataSet ds = DBUtility.SqlHelper.RunProcedure(
				DBUtility.SqlHelper.LocalSqlServer, "sp_RECORDCATEGORY_GetList",parameters,"ds");
			return GetList(ds);
		}
		
  /// <summary>
  /// 获取指定页数的数据列表
 /// </summary>
  public IList<Model.RECORDCATEGORY> GetList(int pageSize, int pageIndex, string fldSort, 
   bool sort,string strCondition, out int pageCount, out int count)
  {
   #region 选择返回字段
   // A null field list is passed to PageList as the columns to select.
   string fldName=null;
   #endregion
 
   string strReturnError;
 
   //调用DBUtility.dll里方法，向数据库提交操作
   DataSet ds=DBUtility.SqlHelper.PageList
  (
        DBUtility.SqlHelper.LocalSqlServer,
        "[RECORDCATEGORY]", //表名称，支持连接表，视图等，自己构造好表名
        fldName, //要查询字段，多个用半角逗号分隔，必须有，支持表达式，支持 T-SQL 所有函数
        pageSize, //分页大小
        pageIndex, //页码
        fldSort,//要排序的字段名
        sort,//true为正顺序，false为反序
        strCondition,//条件， 不用带 where
   "ID", //主键，用于 Count(PrimaryKey)，必须唯一值
        false,  //是否分组，如为true，请在strCondition加入 group by 部分
        out pageCount,//总页数
        out count,//总记录数
        out strReturnError  //返回错误信息
    );
    // pageCount and count come back from PageList, and the list holds only the rows of the
    // requested page.
    return GetList(ds);
   }		

		/// <summary>
		/// 获得本实体类
		/// </summary>
		private Model.RECORDCATEGORY GetModel(DataRow r)
		{
				Model.RECORDCATEGORY model=new Model.RECORDCATEGORY();
                // Columns are read by name, so the result sets of every procedure must include ID,
                // RDID and SPTYPE.
                model.ID=DBUtility.SqlHelper.GetInt(r["ID"]);
                model.RDID=DBUtility.SqlHelper.GetInt(r["RDID"]);
                model.SPTYPE=DBUtility.SqlHelper.GetInt(r["SPTYPE"]);
			return model;
		}
 
		/// <summary>
		/// 获得泛型列表
		/// </summary>
		private IList<Model.RECORDCATEGORY> GetList(DataSet ds)
		{
			List<Model.RECORDCATEGORY> list = new List<Model.RECORDCATEGORY>();
			// Rows are taken from Tables[0] only. An empty table gives an empty list, not null.
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				list.Add(GetModel(r));	
			}
			return list;
		}
		#endregion  BasicMethod
	}
}
