/*
 * Reads and writes RECODESHANGPIN rows as Model.RECORDSHANGPIN objects through stored procedures
 * run by SqlHelper against SqlHelper.LocalSqlServer. The integer ID comes back from
 * sp_RECODESHANGPIN_ADD through an output parameter. Update, Delete, Exists and GetModel take that
 * ID as input. GetMaxId and Exists rely on the return value of RunProcedure, while Add, Update and
 * Delete rely on its out value. All reads pass through the private GetList(DataSet) and
 * GetModel(DataRow) mapping, and nothing is stored between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace SQLServerDAL
{
	/// <summary>
	/// RECODESHANGPIN
    /// <para>表名：RECODESHANGPIN</para>
    /// <para>表说明：分拣明细表</para>
    /// <para>创建日期：2015-09-20 14:44:10</para>
	/// </summary>
	public class RECODESHANGPIN : IDAL.IRECODESHANGPIN
	{
		#region 构造函数
		public RECODESHANGPIN()
		{
		}
		#endregion

		#region IRECODESHANGPIN 成员
		/// <summary>
		/// 增加
		/// </summary>
		public int Add( Model.RECORDSHANGPIN model )
		{
			int indentity;
			SqlParameter[] p=
			{
					new SqlParameter("@ID", SqlDbType.Int),
					new SqlParameter("@RDID", SqlDbType.Int),
					new SqlParameter("@SPDM", SqlDbType.VarChar, 20),
					new SqlParameter("@GG1", SqlDbType.VarChar, 20),
					new SqlParameter("@GG2", SqlDbType.VarChar, 20),
					new SqlParameter("@BYZD1", SqlDbType.Int),
					new SqlParameter("@BYZD2", SqlDbType.Int),
					new SqlParameter("@BYZD3", SqlDbType.VarChar, 50),
					new SqlParameter("@BYZD4", SqlDbType.VarChar, 50)};
			// @ID receives no input value; the procedure fills it, and it is read back after the
			// call.
			p[0].Direction = ParameterDirection.Output;
			// Values are assigned by index, so this order must match the declaration order of the
			// array above.
			p[1].Value=model.RDID ;
			p[2].Value=model.SPDM ;
			// Optional strings become DBNull.Value when null, while RDID, SPDM and the two Int
			// fields are assigned directly.
			if(model.GG1!=null)
				p[3].Value=model.GG1 ;
			else
				p[3].Value=DBNull.Value;
			if(model.GG2!=null)
				p[4].Value=model.GG2 ;
			else
				p[4].Value=DBNull.Value;
			p[5].Value=model.BYZD1 ;
			p[6].Value=model.BYZD2 ;
			if(model.BYZD3!=null)
				p[7].Value=model.BYZD3 ;
			else
				p[7].Value=DBNull.Value;
			if(model.BYZD4!=null)
				p[8].Value=model.BYZD4 ;
			else
				p[8].Value=DBNull.Value;
			
			
			SqlHelper.RunProcedure( SqlHelper.LocalSqlServer, "sp_RECODESHANGPIN_ADD", p, out indentity );
			// The new ID is read from the output parameter only when the out value is positive;
			// otherwise Add returns 0.
			if( indentity > 0 ) return (int)p[0].Value;
			return 0;
		}
		/// <summary>
		/// 修改记录
		/// </summary>
		public bool Update( Model.RECORDSHANGPIN model )
		{
			int indentity;
			SqlParameter[] p=
			{
					new SqlParameter("@ID", SqlDbType.Int),
					new SqlParameter("@RDID", SqlDbType.Int),
					new SqlParameter("@SPDM", SqlDbType.VarChar, 20),
					new SqlParameter("@GG1", SqlDbType.VarChar, 20),
					new SqlParameter("@GG2", SqlDbType.VarChar, 20),
					new SqlParameter("@BYZD1", SqlDbType.Int),
					new SqlParameter("@BYZD2", SqlDbType.Int),
					new SqlParameter("@BYZD3", SqlDbType.VarChar, 50),
					new SqlParameter("@BYZD4", SqlDbType.VarChar, 50)};
			// Here ID is an input that selects the row to change, whereas in Add it is an output.
			p[0].Value=model.ID ;
			p[1].Value=model.RDID ;
			p[2].Value=model.SPDM ;
			if(model.GG1!=null)
				p[3].Value=model.GG1 ;
			else
				p[3].Value=DBNull.Value;
			if(model.GG2!=null)
				p[4].Value=model.GG2 ;
			else
				p[4].Value=DBNull.Value;
			p[5].Value=model.BYZD1 ;
			p[6].Value=model.BYZD2 ;
			if(model.BYZD3!=null)
				p[7].Value=model.BYZD3 ;
			else
				p[7].Value=DBNull.Value;
			if(model.BYZD4!=null)
				p[8].Value=model.BYZD4 ;
			else
				p[8].Value=DBNull.Value;
			
			
			SqlHelper.RunProcedure( SqlHelper.LocalSqlServer, "sp_RECODESHANGPIN_Update", p, out indentity );
			// The result is true only for a positive out value.
			return indentity > 0;
		}
		/// <summary>
		/// 删除
		/// </summary>
		public bool Delete(int ID)
		{
			int indentity;
			SqlParameter[] p=
			{
					new SqlParameter("@ID", SqlDbType.Int)};
			p[0].Value = ID;
			
			
			SqlHelper.RunProcedure( SqlHelper.LocalSqlServer, "sp_RECODESHANGPIN_Delete", p, out indentity );
			return indentity > 0;
		}
		/// <summary>
        /// 自动获取最大编号
		/// </summary>
		public int GetMaxId()
		{
			int indentity;
			SqlParameter[] p=
			{
			};
			// The result is whatever RunProcedure returns for sp_RECODESHANGPIN_GetMaxId, and the
			// out value is not used.
			return SqlHelper.RunProcedure( SqlHelper.LocalSqlServer, "sp_RECODESHANGPIN_GetMaxId", p, out indentity );
		}
		/// <summary>
		/// 是否存在
		/// </summary>
		public bool Exists(int ID)
		{
			int indentity;
			SqlParameter[] p=
			{
					new SqlParameter("@ID", SqlDbType.Int)};
			p[0].Value = ID;
			
			
			// A return value of exactly 1 means the ID exists; any other number gives false.
			return SqlHelper.RunProcedure( SqlHelper.LocalSqlServer, "sp_RECODESHANGPIN_Exists", p, out indentity ) == 1;
		}
		/// <summary>
		/// 获取一条数据
		/// </summary>
		public Model.RECORDSHANGPIN GetModel(int ID)
		{
			SqlParameter[] p=
			{
					new SqlParameter("@ID", SqlDbType.Int)};
			p[0].Value = ID;
			
			
			DataSet result = SqlHelper.RunProcedure( SqlHelper.LocalSqlServer, "sp_RECODESHANGPIN_GetModel",p, "ds" );
			// Only the first row is mapped; when no row comes back the method returns null.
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
		public IList<Model.RECORDSHANGPIN> GetList()
		{
			SqlParameter[] p=
			{
			};
			DataSet result = SqlHelper.RunProcedure( SqlHelper.LocalSqlServer, "sp_RECODESHANGPIN_GetList",p, "ds" );			
			return GetList(result);
		}
        /// <summary>
        /// 获取数据列表
        /// </summary>
        public IList<Model.RECORDSHANGPIN> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string returnsqlstr;
            // Paging is done by SqlHelper.PageList on [RECODESHANGPIN] with ID as key column, and
            // the totals come back through pageCount and count.
            DataSet result = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[RECODESHANGPIN]", null, pageSize, pageIndex, fldSort, sort, strCondition, "ID", false, out pageCount, out count, out returnsqlstr);     
            return GetList(result);
        }
  		#endregion
		
		#region 私有方法
		/// <summary>
		/// 装载一条
		/// </summary>
		private Model.RECORDSHANGPIN GetModel( DataRow r )
		{
			Model.RECORDSHANGPIN model = new Model.RECORDSHANGPIN();
			// Columns are looked up by name; ID, RDID, BYZD1 and BYZD2 go through GetInt, and the
			// rest through GetString.
			model.ID = SqlHelper.GetInt( r["ID"]);
			model.RDID = SqlHelper.GetInt( r["RDID"]);
			model.SPDM = SqlHelper.GetString( r["SPDM"]);
			model.GG1 = SqlHelper.GetString( r["GG1"]);
			model.GG2 = SqlHelper.GetString( r["GG2"]);
			model.BYZD1 = SqlHelper.GetInt( r["BYZD1"]);
			model.BYZD2 = SqlHelper.GetInt( r["BYZD2"]);
			model.BYZD3 = SqlHelper.GetString( r["BYZD3"]);
			model.BYZD4 = SqlHelper.GetString( r["BYZD4"]);
			return model;
		}		
		/// <summary>
		/// 装载数据表
		/// </summary>
		private IList<Model.RECORDSHANGPIN> GetList(DataSet ds)
		{
			// An empty first table gives an empty list.
			List<Model.RECORDSHANGPIN> 　result = new List<Model.RECORDSHANGPIN>();
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				 result.Add(GetModel(dr));
			}
			return result;
		}
		#endregion
        	 
	}
}
