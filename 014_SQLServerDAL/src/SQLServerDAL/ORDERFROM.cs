/*
 * Maps rows of the ORDERFROM table to Model.ORDERFROM objects and back by building SqlParameter
 * arrays and calling stored procedures through SqlHelper.RunProcedure against
 * SqlHelper.LocalSqlServer. Add, Update and Delete decide success from the out value that
 * RunProcedure hands back. Exists instead compares the method's return value with 1. Every read
 * path, whether single row, full list or paged list, ends in the private GetList(DataSet) and
 * GetModel(DataRow) pair, which turn the first table of the result into models column by column.
 * No state is kept between calls.
 */
using System;
using System.Data;
using IDAL;
using System.Collections.Generic;
using System.Data.SqlClient;
using DBUtility;

namespace SQLServerDAL
{
	/// <summary>
	/// ORDERFROM
    /// <para>表名：ORDERFROM</para>
    /// <para>表说明：来源</para>
    /// <para>创建日期：2016-07-19 14:38:06</para>
	/// </summary>
	public class ORDERFROM : IORDERFROM
	{
       
		/// <summary>
		/// 增加
		/// </summary>
		public string Add( Model.ORDERFROM model )
		{
			int indentity;
			// Values are assigned below by index, so each p[i] must keep the position of its
			// declaration here; reordering the array without the assignments would send values to
			// the wrong procedure parameters.
			SqlParameter[] p=
			{
					new SqlParameter("@OF_CODE", SqlDbType.VarChar, 20),
					new SqlParameter("@OF_NAME", SqlDbType.VarChar, 100),
					new SqlParameter("@OF_ACODE", SqlDbType.VarChar, 100),
					new SqlParameter("@OF_MYSHOP", SqlDbType.SmallInt),
					new SqlParameter("@OF_STOP", SqlDbType.SmallInt),
					new SqlParameter("@OF_NOTE", SqlDbType.VarChar, 200),
					new SqlParameter("@OF_FIELD1", SqlDbType.VarChar, 20),
					new SqlParameter("@OF_FIELD2", SqlDbType.VarChar, 20)};
			// OF_CODE and OF_NAME are assigned as they are, while each optional string below is
			// replaced by DBNull.Value when null, so a missing note reaches the procedure as SQL
			// NULL.
			p[0].Value=model.OF_CODE ;
			p[1].Value=model.OF_NAME ;
			if(model.OF_ACODE!=null)
				p[2].Value=model.OF_ACODE ;
			else
				p[2].Value=DBNull.Value;
			// OF_MYSHOP and OF_STOP go into SmallInt parameters with no null substitution.
			p[3].Value=model.OF_MYSHOP ;
			p[4].Value=model.OF_STOP ;
			if(model.OF_NOTE!=null)
				p[5].Value=model.OF_NOTE ;
			else
				p[5].Value=DBNull.Value;
			if(model.OF_FIELD1!=null)
				p[6].Value=model.OF_FIELD1 ;
			else
				p[6].Value=DBNull.Value;
			if(model.OF_FIELD2!=null)
				p[7].Value=model.OF_FIELD2 ;
			else
				p[7].Value=DBNull.Value;
			
			
			SqlHelper.RunProcedure( SqlHelper.LocalSqlServer, "sp_ORDERFROM_ADD", p, out indentity );
			// The key comes from the caller rather than from the procedure, so on a positive out
			// value Add returns model.OF_CODE itself; zero or a negative value gives null.
			if( indentity > 0 ) return model.OF_CODE;
			return null;
		}
		/// <summary>
		/// 修改记录
		/// </summary>
		public bool Update( Model.ORDERFROM model )
		{
			int indentity;
			SqlParameter[] p=
			{
					new SqlParameter("@OF_CODE", SqlDbType.VarChar, 20),
					new SqlParameter("@OF_NAME", SqlDbType.VarChar, 100),
					new SqlParameter("@OF_ACODE", SqlDbType.VarChar, 100),
					new SqlParameter("@OF_MYSHOP", SqlDbType.SmallInt),
					new SqlParameter("@OF_STOP", SqlDbType.SmallInt),
					new SqlParameter("@OF_NOTE", SqlDbType.VarChar, 200),
					new SqlParameter("@OF_FIELD1", SqlDbType.VarChar, 20),
					new SqlParameter("@OF_FIELD2", SqlDbType.VarChar, 20)};
			p[0].Value=model.OF_CODE ;
			p[1].Value=model.OF_NAME ;
			if(model.OF_ACODE!=null)
				p[2].Value=model.OF_ACODE ;
			else
				p[2].Value=DBNull.Value;
			p[3].Value=model.OF_MYSHOP ;
			p[4].Value=model.OF_STOP ;
			if(model.OF_NOTE!=null)
				p[5].Value=model.OF_NOTE ;
			else
				p[5].Value=DBNull.Value;
			if(model.OF_FIELD1!=null)
				p[6].Value=model.OF_FIELD1 ;
			else
				p[6].Value=DBNull.Value;
			if(model.OF_FIELD2!=null)
				p[7].Value=model.OF_FIELD2 ;
			else
				p[7].Value=DBNull.Value;
			
			
			SqlHelper.RunProcedure( SqlHelper.LocalSqlServer, "sp_ORDERFROM_Update", p, out indentity );
			// Uses the same parameter layout as Add, with OF_CODE selecting the row; the result is
			// true only for a positive out value.
			return indentity > 0;
		}
		/// <summary>
		/// 删除
		/// </summary>
		public bool Delete(string OF_CODE)
		{
			int indentity;
			SqlParameter[] p=
			{
					new SqlParameter("@OF_CODE", SqlDbType.VarChar, 20)};
			p[0].Value = OF_CODE;
			
			
			SqlHelper.RunProcedure( SqlHelper.LocalSqlServer, "sp_ORDERFROM_Delete", p, out indentity );
			return indentity > 0;
		}
		/// <summary>
		/// 是否存在
		/// </summary>
		public bool Exists(string OF_CODE)
		{
			int indentity;
			SqlParameter[] p=
			{
					new SqlParameter("@OF_CODE", SqlDbType.VarChar, 20)};
			p[0].Value = OF_CODE;
			
			
			// Here the test uses the return value of RunProcedure, not its out value: exactly 1
			// means the code exists, and any other number gives false.
			return SqlHelper.RunProcedure( SqlHelper.LocalSqlServer, "sp_ORDERFROM_Exists", p, out indentity ) == 1;
		}
		/// <summary>
		/// 获取一条数据
		/// </summary>
		public Model.ORDERFROM GetModel(string OF_CODE)
		{
			SqlParameter[] p=
			{
					new SqlParameter("@OF_CODE", SqlDbType.VarChar, 20)};
			p[0].Value = OF_CODE;
			
			
			DataSet result = SqlHelper.RunProcedure( SqlHelper.LocalSqlServer, "sp_ORDERFROM_GetModel",p, "ds" );
			// Only the first row is mapped; an empty first table gives null instead of a model.
			if(result.Tables[0].Rows.Count>0)
			{
				DataRow dr= result.Tables[0].Rows[0];
				return GetModel(dr);
			}
			else
			{
				return null;
			}
			
		}
		/// <summary>
		/// 获取数据列表
		/// </summary>
        public IList<Model.ORDERFROM> GetList()
		{
			SqlParameter[] p=
			{
			};
			DataSet result = SqlHelper.RunProcedure( SqlHelper.LocalSqlServer, "sp_ORDERFROM_GetList",p, "ds" );			
			return GetList(result);
		}

        /// <summary>
        /// 获取数据列表
        /// </summary>
        public IList<Model.ORDERFROM> GetList(bool yx)
        {
            SqlParameter[] p =
            {
            };
            // Uses the same row mapping as GetList(), reading from sp_ORDERFROM_GetList_YX
            // instead.
            DataSet result = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ORDERFROM_GetList_YX", p, "ds");
            return GetList(result);
        }

        /// <summary>
        /// 获取数据列表
        /// </summary>
        public IList<Model.ORDERFROM> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string returnsqlstr;
            // Paging, sorting and filtering are left to SqlHelper.PageList over [ORDERFROM] with
            // OF_CODE as key column; pageCount and count come back through its out parameters, and
            // strCondition is passed on as given.
            DataSet result = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[ORDERFROM]", null, pageSize, pageIndex, fldSort, sort, strCondition, "OF_CODE", false, out pageCount, out count, out returnsqlstr);     
            return GetList(result);
        }
   
		/// <summary>
		/// 装载一条
		/// </summary>
		private Model.ORDERFROM GetModel( DataRow r )
		{
			// Columns are read by name, so every result set that reaches this method must contain
			// each of these column names.
			Model.ORDERFROM model = new Model.ORDERFROM();
			model.OF_CODE = SqlHelper.GetString( r["OF_CODE"]);
			model.OF_NAME = SqlHelper.GetString( r["OF_NAME"]);
			model.OF_ACODE = SqlHelper.GetString( r["OF_ACODE"]);
			model.OF_MYSHOP = SqlHelper.GetInt( r["OF_MYSHOP"]);
			model.OF_STOP = SqlHelper.GetInt( r["OF_STOP"]);
			model.OF_NOTE = SqlHelper.GetString( r["OF_NOTE"]);
			model.OF_FIELD1 = SqlHelper.GetString( r["OF_FIELD1"]);
			model.OF_FIELD2 = SqlHelper.GetString( r["OF_FIELD2"]);
			return model;
		}		
		/// <summary>
		/// 装载数据表
		/// </summary>
		private IList<Model.ORDERFROM> GetList(DataSet ds)
		{
			// An empty first table yields an empty list, not null.
			List<Model.ORDERFROM> 　result = new List<Model.ORDERFROM>();
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				 result.Add(GetModel(dr));
			}
			return result;
		}
        	 
	}
}
