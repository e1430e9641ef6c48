/*
 * Adds, reads, updates, deletes and pages DOWNTYPE rows by calling one named stored procedure per
 * operation through SqlHelper on LocalSqlServer. Write methods map a Model.DOWNTYPE onto a fixed
 * parameter array by index and succeed only when the out result is positive. Read methods pass the
 * first DataSet table through the private GetModel(DataRow) and GetList(DataSet) pair. The class
 * declares no interface.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using System.Collections.Generic;

namespace SQLServerDAL
{
 	//DOWNTYPE
	public class DOWNTYPE
    {
		/// <summary>
		/// 增加一条数据记录
		/// </summary>
		public string Add(Model.DOWNTYPE model)
		{
			int result=0;
			// Here the array order matches Update's, so index 0 is DT_CODE, 1 is DT_NAME and 2 to
			// 4 are the three optional text fields.
			SqlParameter[] parameters = {
					new SqlParameter("@DT_CODE",SqlDbType.VarChar,20),
					new SqlParameter("@DT_NAME",SqlDbType.VarChar,100),
					new SqlParameter("@DT_NOTE",SqlDbType.VarChar,200),
					new SqlParameter("@DT_FIELD1",SqlDbType.VarChar,20),
					new SqlParameter("@DT_FIELD2",SqlDbType.VarChar,20)};

			// DT_CODE and DT_NAME are assigned with no DBNull branch, unlike the three optional
			// fields below.
			parameters[0].Value = model.DT_CODE;
			parameters[1].Value = model.DT_NAME;
			// Null optional strings become DBNull.Value, because a parameter with a null Value
			// would not be sent and the column would not get an explicit NULL.
			if (model.DT_NOTE != null)
				parameters[2].Value = model.DT_NOTE;
			else
				parameters[2].Value = DBNull.Value;
			if (model.DT_FIELD1 != null)
				parameters[3].Value = model.DT_FIELD1;
			else
				parameters[3].Value = DBNull.Value;
			if (model.DT_FIELD2 != null)
				parameters[4].Value = model.DT_FIELD2;
			else
				parameters[4].Value = DBNull.Value;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_DOWNTYPE_ADD",parameters,out result);
			// Returns the caller's own DT_CODE as the new key when the out value is positive, and
			// null otherwise.
			if(result>0)
				return model.DT_CODE;
			else
				return null;
		}

		
		/// <summary>
		/// 更新一条数据记录
		/// </summary>
		public bool Update(Model.DOWNTYPE model)
		{
			int result=0;

			SqlParameter[] parameters = {
					new SqlParameter("@DT_CODE",SqlDbType.VarChar,20),
					new SqlParameter("@DT_NAME",SqlDbType.VarChar,100),
					new SqlParameter("@DT_NOTE",SqlDbType.VarChar,200),
					new SqlParameter("@DT_FIELD1",SqlDbType.VarChar,20),
					new SqlParameter("@DT_FIELD2",SqlDbType.VarChar,20)};

			parameters[0].Value = model.DT_CODE;
			parameters[1].Value = model.DT_NAME;

			if (model.DT_NOTE != null)
				parameters[2].Value = model.DT_NOTE;
			else
				parameters[2].Value = DBNull.Value;
			if (model.DT_FIELD1 != null)
				parameters[3].Value = model.DT_FIELD1;
			else
				parameters[3].Value = DBNull.Value;
			if (model.DT_FIELD2 != null)
				parameters[4].Value = model.DT_FIELD2;
			else
				parameters[4].Value = DBNull.Value;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_DOWNTYPE_Update",parameters,out result);
			// For example, an out value of 1 yields true and 0 yields false.
			return result>0;
		}

		
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string DT_CODE)
		{
			int result=0;
			SqlParameter[] parameters = {
					new SqlParameter("@DT_CODE",SqlDbType.VarChar,20)};
			parameters[0].Value = DT_CODE;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_DOWNTYPE_Delete",parameters,out result);
			// Uses the same success rule as Update.
			return result>0;
		}
        
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string DT_CODE)
		{
			int result=0;
			SqlParameter[] parameters = {
					new SqlParameter("@DT_CODE",SqlDbType.VarChar,20)};
			parameters[0].Value = DT_CODE;

			// Existence is read from the helper's return value, not from result. Only exactly 1
			// gives true.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_DOWNTYPE_Exists",
               parameters,out result)==1;

		}
        
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.DOWNTYPE GetModel(string DT_CODE)
        {
			SqlParameter[] parameters = {
					new SqlParameter("@DT_CODE",SqlDbType.VarChar,20)			};
			parameters[0].Value = DT_CODE;

			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_DOWNTYPE_GetModel",
            	parameters,"ds"); 
			// With no rows this returns null, and any rows after the first are ignored.
			if (ds.Tables[0].Rows.Count > 0)
			{
				DataRow row=ds.Tables[0].Rows[0];
				return GetModel(row);
			}
			else
				return null;
        }

        /// <summary>
        /// 获得所有信息
        /// </summary>
        public IList<Model.DOWNTYPE> GetList()
        {
			SqlParameter[] parameters = {};

			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_DOWNTYPE_GetList",
                parameters,"ds");
			return GetList(ds);
		}

        /// <summary>
        /// 分页列表(利用Tool工具生成的分页存储过程,其它也可用)
        /// </summary>
        public IList<Model.DOWNTYPE> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            // strResultInfo is discarded; pageCount and count go straight to the caller.
            string strResultInfo;
            // Pages the bracketed DOWNTYPE table keyed on DT_CODE, with distinct turned off.
            // fldSort, sort and strCondition pass through unchanged.
            DataSet ds= SqlHelper.PageList(SqlHelper.LocalSqlServer,
            	"[DOWNTYPE]",//表名
				null,//关键字段 可设置查询字段
                pageSize,//PageSize 页大小
                pageIndex,//PageIndex 页码
                fldSort,//fldSort 排序字段
                sort,//sort 排序asc OR desc
                strCondition,//strWhere 条件
                "DT_CODE",//PK 主关键字
                false,//Distinct 
                out pageCount,
                out count,
                out strResultInfo);

            return GetList(ds);
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
        private Model.DOWNTYPE GetModel(DataRow r)
		{
			// Each column name must exist in the result set or the DataRow indexer throws. All
			// five columns are read as strings with GetString.
			Model.DOWNTYPE model=new Model.DOWNTYPE();
			model.DT_CODE = SqlHelper.GetString(r["DT_CODE"]);
			model.DT_NAME = SqlHelper.GetString(r["DT_NAME"]);
			model.DT_NOTE = SqlHelper.GetString(r["DT_NOTE"]);
			model.DT_FIELD1 = SqlHelper.GetString(r["DT_FIELD1"]);
			model.DT_FIELD2 = SqlHelper.GetString(r["DT_FIELD2"]);
			return model;
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        private IList<Model.DOWNTYPE> GetList(DataSet ds)
        {
            //实例化数据集列表
            IList<Model.DOWNTYPE> li = new List<Model.DOWNTYPE>();
            //装载数据集

            foreach (DataRow r in ds.Tables[0].Rows)
            {
                // Rows are mapped in table order, and an empty table gives an empty list.
                li.Add(GetModel(r));
            }
            return li;
        }

	 }
}
