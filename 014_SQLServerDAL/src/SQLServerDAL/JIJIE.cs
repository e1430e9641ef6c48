/*
 * Maps Model.JIJIE records to and from SQL Server through stored procedures that SqlHelper runs on
 * the SqlHelper.LocalSqlServer connection, with JJDM as the key for delete, lookup and paging.
 * Each write builds a fixed SqlParameter array, runs the procedure and turns the procedure's out
 * count into a result. The array's order and names must match the procedure's parameters. Reads
 * fill a DataSet, and rows from its first table become models only through GetModel(DataRow), so a
 * column change needs editing in that one method.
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
	/// 数据访问类:JIJIE
	/// </summary>
	public class JIJIE:IJIJIE
	{
		public JIJIE()
		{}
		#region  BasicMethod

		#region  ExtensionMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.JIJIE model)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@JJDM", SqlDbType.VarChar,20),
					new SqlParameter("@JJMC", SqlDbType.VarChar,50),
					new SqlParameter("@XTMR", SqlDbType.VarChar,1),
					new SqlParameter("@BYZD1", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.Decimal)};
			parameters[0].Value = model.JJDM;
			// Null strings become DBNull.Value because a parameter whose Value is null is not sent
			// at all, so the procedure would see it as missing instead of receiving SQL NULL;
			// JJDM, BYZD3 and BYZD4 are assigned without this substitution.
			if (model.JJMC != null)
				parameters[1].Value = model.JJMC;
			else
				parameters[1].Value = DBNull.Value;
			if (model.XTMR != null)
				parameters[2].Value = model.XTMR;
			else
				parameters[2].Value = DBNull.Value;
			if (model.BYZD1 != null)
				parameters[3].Value = model.BYZD1;
			else
				parameters[3].Value = DBNull.Value;
			if (model.BYZD2 != null)
				parameters[4].Value = model.BYZD2;
			else
				parameters[4].Value = DBNull.Value;
			parameters[5].Value = model.BYZD3;
			parameters[6].Value = model.BYZD4;
			
			// A positive out count means the insert took effect, and Add then returns the caller's
			// own JJDM; for example a count of 1 returns the code and 0 returns null.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_JIJIE_ADD",parameters,out result);
			return result>0 ? model.JJDM : null;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.JIJIE model)
		{
			int result;
			// Same parameter layout and null handling as Add, with only the procedure name
			// differing, so a column change must be made in both arrays.
			SqlParameter[] parameters = {
					new SqlParameter("@JJDM", SqlDbType.VarChar,20),
					new SqlParameter("@JJMC", SqlDbType.VarChar,50),
					new SqlParameter("@XTMR", SqlDbType.VarChar,1),
					new SqlParameter("@BYZD1", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.Decimal)};
			parameters[0].Value = model.JJDM;
			if (model.JJMC != null)
				parameters[1].Value = model.JJMC;
			else
				parameters[1].Value = DBNull.Value;
			if (model.XTMR != null)
				parameters[2].Value = model.XTMR;
			else
				parameters[2].Value = DBNull.Value;
			if (model.BYZD1 != null)
				parameters[3].Value = model.BYZD1;
			else
				parameters[3].Value = DBNull.Value;
			if (model.BYZD2 != null)
				parameters[4].Value = model.BYZD2;
			else
				parameters[4].Value = DBNull.Value;
			parameters[5].Value = model.BYZD3;
			parameters[6].Value = model.BYZD4;
			
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_JIJIE_Update",parameters,out result);
			return result>0;
		}
		/// <summary>
		/// 根据条件删除一条数据
		/// </summary>
		public bool Delete(string JJDM)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@JJDM", SqlDbType.VarChar,20)			};
			parameters[0].Value = JJDM;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_JIJIE_Delete",parameters,out result);
			return result>0;
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string JJDM)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@JJDM", SqlDbType.VarChar,20)			};
			parameters[0].Value = JJDM;

			// Here the answer comes from RunProcedure's return value, not the out count, and only
			// a return of exactly 1 counts as the record existing.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_JIJIE_Exists",parameters,out result)==1;
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.JIJIE GetModel(string JJDM)
		{

			SqlParameter[] parameters = {
					new SqlParameter("@JJDM", SqlDbType.VarChar,20)			};
			parameters[0].Value = JJDM;

			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_JIJIE_GetModel",parameters,"ds");
            // Only the first row of the first table is used, and an empty result yields null
            // instead of an exception.
            if (ds.Tables[0].Rows.Count>0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                return GetModel(dr);
            }
            return null;
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.JIJIE> GetList()
        {
            SqlParameter[] parameters = { };
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_JIJIE_GetList", parameters, "ds");
            return GetList(ds);
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public IList<Model.JIJIE> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition,out int pageCount,out int count)
        {
            string error;
            // Pages through the [JIJIE] table with JJDM passed as the key column; pageCount and
            // count come back from PageList, while the error text it reports is not passed on to
            // the caller.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[JIJIE]", null, pageSize, pageIndex, fldSort, sort, strCondition, "JJDM", false, out pageCount, out count, out error);
            return GetList(ds);
        }

        #endregion ExtensionMethod
        #endregion BasicMethod

        #region  Accert Method

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        private Model.JIJIE GetModel(DataRow r)
		{
			// Columns are read by name, so a result set missing any of these seven columns makes
			// the DataRow indexer throw; SqlHelper's Get helpers convert each raw value to the
			// model's property type.
			Model.JIJIE model=new Model.JIJIE();
			model.JJDM=SqlHelper.GetString(r["JJDM"]);
			model.JJMC=SqlHelper.GetString(r["JJMC"]);
			model.XTMR=SqlHelper.GetString(r["XTMR"]);
			model.BYZD1=SqlHelper.GetString(r["BYZD1"]);
			model.BYZD2=SqlHelper.GetString(r["BYZD2"]);
			model.BYZD3=SqlHelper.GetInt(r["BYZD3"]);
			model.BYZD4=SqlHelper.GetDecimal(r["BYZD4"]);

			return model;
		}

        /// <summary>
        /// Shared by both public list methods; an empty first table gives an empty list, not null.
        /// </summary>
        private IList<Model.JIJIE> GetList(DataSet ds)
        {
            List<Model.JIJIE> r = new List<Model.JIJIE>();
            foreach (DataRow row in ds.Tables[0].Rows) r.Add(GetModel(row));
            return r;
        }

		#endregion Accert Method
	}
}
