/*
 * Moves TB_DIQU records between the database and Model.TaoBao.TB_DIQU objects by calling stored
 * procedures named sp_TB_DIQU_* through SqlHelper on the LocalSqlServer connection. Writes fill an
 * SqlParameter array by index from the model and report success through the out result. Reads
 * fetch a DataSet, and the private GetList(DataSet) and GetModel(DataRow) turn each row of its
 * first table into a model. The class keeps no state, so every call stands alone.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using DBUtility;
using IDAL.TaoBao;
using System.Collections.Generic;
using SQLServerDAL; 
namespace SQLServerDAL.TaoBao
{
	/// <summary>
	/// 数据访问类:TB_DIQU
	/// </summary>
	public class TB_DIQU:ITB_DIQU
	{
		public TB_DIQU()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.TaoBao.TB_DIQU model)
		{
			int result;
			// Values are assigned by position below, so the order of this array and the index
			// assignments must change together; @MID stays first because Add reads the new key
			// back from index 0.
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int),
					new SqlParameter("@PID", SqlDbType.Int),
					new SqlParameter("@TN_ID", SqlDbType.Int),
					new SqlParameter("@LAYER", SqlDbType.Int),
					new SqlParameter("@ARRANGE", SqlDbType.VarChar,255),
					new SqlParameter("@DQDM", SqlDbType.VarChar,50),
					new SqlParameter("@DQMC", SqlDbType.VarChar,100),
					new SqlParameter("@TB_ID", SqlDbType.Int),
					new SqlParameter("@PARENTID", SqlDbType.Int),
					new SqlParameter("@field1", SqlDbType.VarChar,255),
					new SqlParameter("@field2", SqlDbType.VarChar,255)};
			// On insert @MID is output-only, so the model's MID is never sent and the procedure
			// supplies the key.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.PID;
			parameters[2].Value = model.TN_ID;
			parameters[3].Value = model.LAYER;
			// A null string becomes DBNull.Value because ADO.NET treats a parameter whose Value is
			// null as not supplied, which a procedure without a default for it rejects instead of
			// storing NULL.
			if (model.ARRANGE != null)
				parameters[4].Value = model.ARRANGE;
			else
				parameters[4].Value = DBNull.Value;
			if (model.DQDM != null)
				parameters[5].Value = model.DQDM;
			else
				parameters[5].Value = DBNull.Value;
			if (model.DQMC != null)
				parameters[6].Value = model.DQMC;
			else
				parameters[6].Value = DBNull.Value;
			parameters[7].Value = model.TB_ID;
			parameters[8].Value = model.PARENTID;
			if (model.field1 != null)
				parameters[9].Value = model.field1;
			else
				parameters[9].Value = DBNull.Value;
			if (model.field2 != null)
				parameters[10].Value = model.field2;
			else
				parameters[10].Value = DBNull.Value;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_DIQU_ADD", parameters, out result);
			// The key written into @MID is returned only when the out result is positive,
			// otherwise 0, so 0 signals failure; for example result 1 with @MID set to 42 returns
			// 42.
			if (result > 0)
				return (int) parameters[0].Value;
			else
				return 0;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.TaoBao.TB_DIQU model)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int),
					new SqlParameter("@PID", SqlDbType.Int),
					new SqlParameter("@TN_ID", SqlDbType.Int),
					new SqlParameter("@LAYER", SqlDbType.Int),
					new SqlParameter("@ARRANGE", SqlDbType.VarChar,255),
					new SqlParameter("@DQDM", SqlDbType.VarChar,50),
					new SqlParameter("@DQMC", SqlDbType.VarChar,100),
					new SqlParameter("@TB_ID", SqlDbType.Int),
					new SqlParameter("@PARENTID", SqlDbType.Int),
					new SqlParameter("@field1", SqlDbType.VarChar,255),
					new SqlParameter("@field2", SqlDbType.VarChar,255)};
			// Unlike Add, @MID is an input here and picks the row to change, so the model must
			// already carry its existing key.
			parameters[0].Value = model.MID;
			parameters[1].Value = model.PID;
			parameters[2].Value = model.TN_ID;
			parameters[3].Value = model.LAYER;
			if (model.ARRANGE != null)
				parameters[4].Value = model.ARRANGE;
			else
				parameters[4].Value = DBNull.Value;
			if (model.DQDM != null)
				parameters[5].Value = model.DQDM;
			else
				parameters[5].Value = DBNull.Value;
			if (model.DQMC != null)
				parameters[6].Value = model.DQMC;
			else
				parameters[6].Value = DBNull.Value;
			parameters[7].Value = model.TB_ID;
			parameters[8].Value = model.PARENTID;
			if (model.field1 != null)
				parameters[9].Value = model.field1;
			else
				parameters[9].Value = DBNull.Value;
			if (model.field2 != null)
				parameters[10].Value = model.field2;
			else
				parameters[10].Value = DBNull.Value;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_DIQU_Update", parameters, out result);
			return result>0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int MID)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;
			// Delete follows the same contract as Update: true only when the out result is
			// positive.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_DIQU_Delete", parameters, out result);
			return result>0;
		}
        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
			int result;
            SqlParameter[] parameters = {					};
            // The maximum is the procedure's own return value; the out result is discarded.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_DIQU_GetMaxId", parameters, out result);
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int MID)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;
			// The return value must equal exactly 1, so 0 and also any count above 1 give false.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_DIQU_Exists", parameters, out result)==1;
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.TaoBao.TB_DIQU GetModel(int MID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_DIQU_GetModel", parameters, "ds");
			// Only the first row of the first table is used, and an empty result gives null rather
			// than an exception, so callers must check for null.
			if (ds.Tables[0].Rows.Count > 0)
			{
                DataRow dr = ds.Tables[0].Rows[0];
				return GetModel(dr);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 得到数据列表
		/// </summary>
        public IList<Model.TaoBao.TB_DIQU> GetList()
		{
			SqlParameter[] parameters = {
			        };
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_DIQU_GetList", parameters, "ds");
            return GetList(ds);
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
        public IList<Model.TaoBao.TB_DIQU> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
            string prcName;
            // PageList receives the bracketed table name and MID as the key column, fills
            // pageCount and count through out, and its prcName output is discarded.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[TB_DIQU]", null, pageSize, pageIndex, fldSort, sort, strCondition, "MID", false, out pageCount, out count, out prcName);
            return GetList(ds);
		}

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        private Model.TaoBao.TB_DIQU GetModel(DataRow r)
        {
            Model.TaoBao.TB_DIQU model = new Model.TaoBao.TB_DIQU();
            // Columns are read by name, so each must be present in the result set or the DataRow
            // indexer throws ArgumentException.
            model.MID = SqlHelper.GetInt(r["MID"]);
            model.PID = SqlHelper.GetInt(r["PID"]);
            model.TN_ID = SqlHelper.GetInt(r["TN_ID"]);
            model.LAYER = SqlHelper.GetInt(r["LAYER"]);
            model.ARRANGE = SqlHelper.GetString(r["ARRANGE"]);
            model.DQDM = SqlHelper.GetString(r["DQDM"]);
            model.DQMC = SqlHelper.GetString(r["DQMC"]);
            model.TB_ID = SqlHelper.GetInt(r["TB_ID"]);
            model.PARENTID = SqlHelper.GetInt(r["PARENTID"]);
            model.field1 = SqlHelper.GetString(r["field1"]);
            model.field2 = SqlHelper.GetString(r["field2"]);
            return model;
        }

        /// <summary>
        /// 得到一个List集合
        /// </summary>
        private IList<Model.TaoBao.TB_DIQU> GetList(DataSet ds)
        {
            List<Model.TaoBao.TB_DIQU> modelList = new List<Model.TaoBao.TB_DIQU>();
            // An empty table gives an empty list, never null.
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                modelList.Add(GetModel(r));
            }
            return modelList;
        }
		#endregion  BasicMethod
	}
}
