/*
 * Reads and writes [RECORDQUESTION] rows, keyed by an int ID, through stored procedures named
 * sp_RECORDQUESTION_*; only paging goes through SqlHelper.PageList instead. Add, Update and Delete
 * judge success by the count that RunProcedure returns in its out parameter. GetMaxId and Exists
 * use RunProcedure's own return value instead. Result sets arrive as a DataSet, and the private
 * GetList(DataSet) turns the first table into models, one per row, through GetModel(DataRow). No
 * state is kept between calls.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using IDAL;
using DBUtility;//Please add references
using System.Collections.Generic;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:RECORDQUESTION
	/// </summary>
	public class RECORDQUESTION:IRECORDQUESTION
	{
		public RECORDQUESTION()
		{}
		#region  BasicMethod

		#region  ExtensionMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Model.RECORDQUESTION model)
		{
            int result;
            // The parameter names must match the ones the procedure declares, and the assignments
            // below refer to the parameters by their position in this array.
            SqlParameter[] parameters = {
					new SqlParameter("@ID", System.Data.SqlDbType.Int,4),
					new SqlParameter("@Question", System.Data.SqlDbType.VarChar,255),
					new SqlParameter("@BYZD1", System.Data.SqlDbType.Int,4),
					new SqlParameter("@BYZD2", System.Data.SqlDbType.Int,4),
					new SqlParameter("@BYZD3", System.Data.SqlDbType.VarChar,50),
					new SqlParameter("@BYZD4", System.Data.SqlDbType.VarChar,50)};
			// No value is sent for @ID: it is an output parameter, and its value is read back
			// after the call.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.Question;
			parameters[2].Value = model.BYZD1;
			parameters[3].Value = model.BYZD2;
			if (model.BYZD3 != null)
				parameters[4].Value = model.BYZD3;
			else
				parameters[4].Value = DBNull.Value;
			if (model.BYZD4 != null)
				parameters[5].Value = model.BYZD4;
			else
				parameters[5].Value = DBNull.Value;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RECORDQUESTION_ADD", parameters, out result);
			// On success the new ID is taken from the output parameter; a zero count makes Add
			// return 0, so 0 means nothing was inserted.
			if (result > 0)
			{
				return (int)parameters[0].Value;
			}
			else
			{
				return 0;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
        public bool Update(Model.RECORDQUESTION model)
        {
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@ID", System.Data.SqlDbType.Int,4),
					new SqlParameter("@Question", System.Data.SqlDbType.VarChar,255),
					new SqlParameter("@BYZD1", System.Data.SqlDbType.Int,4),
					new SqlParameter("@BYZD2", System.Data.SqlDbType.Int,4),
					new SqlParameter("@BYZD3", System.Data.SqlDbType.VarChar,50),
					new SqlParameter("@BYZD4", System.Data.SqlDbType.VarChar,50)};
            // Update finds the row by model.ID, so the model must carry the ID of an existing row.
            parameters[0].Value = model.ID;
            parameters[1].Value = model.Question;
            parameters[2].Value = model.BYZD1;
            parameters[3].Value = model.BYZD2;
            if (model.BYZD3 != null)
                parameters[4].Value = model.BYZD3;
            else
                parameters[4].Value = DBNull.Value;
            if (model.BYZD4 != null)
                parameters[5].Value = model.BYZD4;
            else
                parameters[5].Value = DBNull.Value;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RECORDQUESTION_Update", parameters, out result);
            return result > 0;
        }
		/// <summary>
		/// 删除一条数据
		/// </summary>
        public bool Delete(int ID)
        {
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@ID", System.Data.SqlDbType.Int,4)			};
            parameters[0].Value = ID;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RECORDQUESTION_Delete", parameters, out result);
            return result > 0;
        }


		/// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            int result;
            SqlParameter[] parameters = { };
            // The ID returned here is RunProcedure's return value; the out count is ignored.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RECORDQUESTION_GetMaxId", parameters, out result);
        }

        	
		/// <summary>
		/// 是否存在该记录
		/// </summary>
        public bool Exists(int ID)
        {
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@ID", System.Data.SqlDbType.Int,4)			};
            parameters[0].Value = ID;
            // The record counts as existing only when RunProcedure returns exactly 1; 0 or any
            // value above 1 gives false.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RECORDQUESTION_Exists", parameters, out result) == 1;
        }


		/// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.RECORDQUESTION GetModel(int ID)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@ID", System.Data.SqlDbType.Int,4)			};
            parameters[0].Value = ID;
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RECORDQUESTION_GetModel", parameters, "ds");
            // Returns the model for the first row, or null when the procedure returns no rows.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow r = ds.Tables[0].Rows[0];
                return GetModel(r); ;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.RECORDQUESTION> GetList()
        {
            SqlParameter[] parameters = { };
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RECORDQUESTION_GetList", parameters, "ds");
            return GetList(ds);
        }

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
        public IList<Model.RECORDQUESTION> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string sqlCount;
            // ID is the key column given to PageList; pageCount and count are passed out to the
            // caller, and the count SQL text is dropped.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[RECORDQUESTION]", null, pageSize, pageIndex, fldSort, sort, strCondition, "ID", false, out pageCount, out count, out sqlCount);

            return GetList(ds);
        }
		#endregion  ExtensionMethod

        #region private method

        /// <summary>
        /// Maps the six columns by name with SqlHelper's converters, so every result set passed in
        /// here must include all six.
        /// </summary>
        private Model.RECORDQUESTION GetModel(DataRow r)
        {
            Model.RECORDQUESTION obj = new Model.RECORDQUESTION();
            obj.ID = SqlHelper.GetInt(r["ID"]);
            obj.Question = SqlHelper.GetString(r["Question"]);
            obj.BYZD1 = SqlHelper.GetInt(r["BYZD1"]);
            obj.BYZD2 = SqlHelper.GetInt(r["BYZD2"]);
            obj.BYZD3 = SqlHelper.GetString(r["BYZD3"]);
            obj.BYZD4 = SqlHelper.GetString(r["BYZD4"]);
            return obj;
        }

        private IList<Model.RECORDQUESTION> GetList(DataSet ds)
        {
            List<Model.RECORDQUESTION> objs = new List<Model.RECORDQUESTION>();
            // Only the first table is read; a result with no rows gives an empty list.
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                objs.Add(GetModel(r));
            }
            return objs;
        }

        #endregion
        #endregion  BasicMethod
    }
}
