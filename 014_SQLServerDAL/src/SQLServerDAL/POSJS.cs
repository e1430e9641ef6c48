/*
 * Maps Model.POSJS records to and from SQL Server through sp_POSJS_* stored procedures on the
 * LocalSqlServer connection, keyed by the six-character JSDM code. Add and Update fill the same
 * nine-entry positional parameter array and send each null string field as DBNull. Reads come back
 * as DataSets whose first table is turned into models by the private GetModel(DataRow) and
 * GetList(DataSet) helpers, which both the single-record and list methods go through.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using DBUtility;//Please add references
using System.Data.SqlClient;
using IDAL;
namespace SQLServerDAL
{
    /// <summary>
	/// 数据访问类:POSJS
	/// </summary>
	public class POSJS:IPOSJS
	{     
   		     
      	/// <summary>
      	/// 增加一条数据
      	/// </summary>
      	public string Add(Model.POSJS model)
      	{
			int result;
			// Values are set by index below, so this order must stay in step with the assignments;
			// Update uses the same order.
			SqlParameter[] parameters = {
					new SqlParameter("@JSDM", SqlDbType.VarChar,6),
					new SqlParameter("@JSMC", SqlDbType.VarChar,50),
					new SqlParameter("@XZDM", SqlDbType.VarChar,1),
					new SqlParameter("@JSZL", SqlDbType.VarChar,1),
					new SqlParameter("@XTMR", SqlDbType.VarChar,1),
					new SqlParameter("@BYZD1", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.Decimal)};
			parameters[0].Value = model.JSDM;
			// Each optional string column is sent as DBNull when the model holds null; JSDM, BYZD3
			// and BYZD4 are passed as they are.
			if (model.JSMC != null)
				parameters[1].Value = model.JSMC;
			else
                parameters[1].Value = DBNull.Value;
			if (model.XZDM != null)
				parameters[2].Value = model.XZDM;
			else
                parameters[2].Value = DBNull.Value;
			if (model.JSZL != null)
				parameters[3].Value = model.JSZL;
			else
                parameters[3].Value = DBNull.Value;
			if (model.XTMR != null)
				parameters[4].Value = model.XTMR;
			else
                parameters[4].Value = DBNull.Value;
			if (model.BYZD1 != null)
				parameters[5].Value = model.BYZD1;
			else
                parameters[5].Value = DBNull.Value;
			if (model.BYZD2 != null)
				parameters[6].Value = model.BYZD2;
			else
                parameters[6].Value = DBNull.Value;
			parameters[7].Value = model.BYZD3;
			parameters[8].Value = model.BYZD4;
             SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer,"sp_POSJS_ADD", parameters, out result);
             // Returns the JSDM the caller supplied when the procedure's out value is above zero,
             // otherwise null.
             if (result > 0)
                 return model.JSDM;
             else
                 return null;
		}
		/// <summary>
        /// 修改一条数据
		/// </summary>
		public bool Update(Model.POSJS model)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@JSDM", SqlDbType.VarChar,6),
					new SqlParameter("@JSMC", SqlDbType.VarChar,50),
					new SqlParameter("@XZDM", SqlDbType.VarChar,1),
					new SqlParameter("@JSZL", SqlDbType.VarChar,1),
					new SqlParameter("@XTMR", SqlDbType.VarChar,1),
					new SqlParameter("@BYZD1", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.Decimal)};
			parameters[0].Value = model.JSDM;
			if (model.JSMC != null)
				parameters[1].Value = model.JSMC;
			else
                parameters[1].Value = DBNull.Value;
			if (model.XZDM != null)
				parameters[2].Value = model.XZDM;
			else
                parameters[2].Value = DBNull.Value;
			if (model.JSZL != null)
				parameters[3].Value = model.JSZL;
			else
                parameters[3].Value = DBNull.Value;
			if (model.XTMR != null)
				parameters[4].Value = model.XTMR;
			else
                parameters[4].Value = DBNull.Value;
			if (model.BYZD1 != null)
				parameters[5].Value = model.BYZD1;
			else
                parameters[5].Value = DBNull.Value;
			if (model.BYZD2 != null)
				parameters[6].Value = model.BYZD2;
			else
                parameters[6].Value = DBNull.Value;
			parameters[7].Value = model.BYZD3;
			parameters[8].Value = model.BYZD4;
                SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_POSJS_Update", parameters, out result);
              // True only when the procedure's out value is above zero, so updating a missing JSDM
              // gives false.
              return result>0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string JSDM)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@JSDM", SqlDbType.VarChar,6)			};
			parameters[0].Value = JSDM;
             SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer,"sp_POSJS_Delete", parameters, out result);
             // False when the out value is zero or less, such as for an unknown code.
             return result > 0;
		}
        /// <summary>
        /// Compares the return value of RunProcedure, not the out value, with exactly 1 to decide
        /// existence.
        /// </summary>
        public bool Exists(string JSDM)
        {
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@JSDM", SqlDbType.VarChar,6)			};
            parameters[0].Value = JSDM;
            return SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_POSJS_Exists", parameters, out result) == 1;
        }
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.POSJS GetModel(string JSDM)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@JSDM", SqlDbType.VarChar,6)			};
			parameters[0].Value = JSDM;

			Model.POSJS model;
			DataSet ds=SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer,"sp_POSJS_GetModel",parameters,"ds");
			// Only the first row is used; with no rows the method returns null.
			if(ds.Tables[0].Rows.Count>0)
			{

				DataRow dr = ds.Tables[0].Rows[0];
				model=GetModel(dr);
				return model;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.POSJS> GetList()
		{
			SqlParameter[] parameters =new SqlParameter[] {};
			DataSet ds=SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer,"sp_POSJS_GetList", parameters,"ds");
			return GetList(ds);
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
        public IList<Model.POSJS> GetList(int pageSize, int pageIndex, string fldSort,  bool sort, string strCondition, out int pageCount, out int count)
        {
            string ss;
            // Paging is delegated to SqlHelper.PageList on [POSJS], with JSDM passed after the
            // condition; the trailing out string is discarded.
            DataSet ds = SqlHelper.PageList(DBUtility.SqlHelper.LocalSqlServer, "[POSJS]", null, pageSize, pageIndex, fldSort, sort, strCondition, "JSDM", false, out pageCount, out count, out ss);
            return GetList(ds);
        }
		/// <summary>
		/// 从记录集中生成模型。
		/// </summary>
		private Model.POSJS GetModel(DataRow r)
		{
			Model.POSJS model=new Model.POSJS();
			model.JSDM=SqlHelper.GetString(r["JSDM"]);
			model.JSMC=SqlHelper.GetString(r["JSMC"]);
			model.XZDM=SqlHelper.GetString(r["XZDM"]);
			model.JSZL=SqlHelper.GetString(r["JSZL"]);
			model.XTMR=SqlHelper.GetString(r["XTMR"]);
			model.BYZD1=SqlHelper.GetString(r["BYZD1"]);
			model.BYZD2=SqlHelper.GetString(r["BYZD2"]);
			model.BYZD3=SqlHelper.GetInt(r["BYZD3"]);
			model.BYZD4=SqlHelper.GetDecimal(r["BYZD4"]);			
			return model;
		}
		/// <summary>
		/// 从记录集中返回模型列表
		/// </summary>
		private IList<Model.POSJS> GetList(DataSet ds)
		{			
			// Maps the first table only; an empty result gives an empty list, not null.
			List<Model.POSJS> models= new List<Model.POSJS>();
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				models.Add(GetModel(r));
			}
			
			return models;
		}	
	}
}
