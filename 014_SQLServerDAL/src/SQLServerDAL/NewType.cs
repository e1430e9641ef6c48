/*
 * Reads and writes NewType records by calling one stored procedure per operation through SqlHelper
 * on the LocalSqlServer connection. Reads come back as a DataSet whose first table is turned into
 * models row by row by the private GetModel(DataRow), which GetModel(int) and both GetList
 * overloads share through the private GetList(DataSet). Writes judge success from the count
 * RunProcedure hands back in its out argument, and the class keeps no state, so calls need no
 * particular order.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

using System.Data.SqlClient;
using DBUtility;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:NewType
	/// </summary>
	public class NewType:IDAL.INewType
	{
		#region  ExtensionMethod
		public NewType()
        {}
        public int Add(Model.NewType model)
        {
            int result;
 	        SqlParameter[] parameters = {
					new SqlParameter("@NT_ID", SqlDbType.Int,4),
					new SqlParameter("@NT_NAME", SqlDbType.VarChar,200),
					new SqlParameter("@NT_ORDER", SqlDbType.Int,4)};
			// @NT_ID is marked Output so the procedure can write the new key into this same
			// parameter object, which is read after the call.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.NT_NAME;
			parameters[2].Value = model.NT_ORDER;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_NewType_ADD", parameters, out result);
			if (result > 0)
				return (int)parameters[0].Value;
			else
				return 0;
        }
        /// <summary>
        /// All four columns are sent, keyed by NT_ID; true only for a positive out count.
        /// </summary>
        public bool Update(Model.NewType model)
        {
            int result;
 	        SqlParameter[] parameters = {
					new SqlParameter("@NT_ID", SqlDbType.Int,4),
					new SqlParameter("@NT_NAME", SqlDbType.VarChar,200),
					new SqlParameter("@NT_ISSTOP", SqlDbType.Char,1),
					new SqlParameter("@NT_ORDER", SqlDbType.Int,4)};
			parameters[0].Value = model.NT_ID;
			parameters[1].Value = model.NT_NAME;
			parameters[2].Value = model.NT_ISSTOP;
			parameters[3].Value = model.NT_ORDER;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_NewType_Update", parameters, out result);
			return result > 0;
        }
		public bool Delete(int NT_ID)
		{
			
            int result;
			SqlParameter[] parameters = {
					new SqlParameter("@NT_ID", SqlDbType.Int,4)			};
			parameters[0].Value = NT_ID;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_NewType_Delete",parameters, out result);
			return result > 0;
		}
        /// <summary>
        /// Passes back RunProcedure's own return value; the out count is not consulted.
        /// </summary>
        public int GetMaxId()
        {
            int result;

            SqlParameter[] parameters = {
            };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_NewType_GetMaxId", parameters, out result);
        }
		/// <summary>
		/// Here the decision rests on RunProcedure's return value, which must be exactly 1; 0 or 2
		/// both give false.
		/// </summary>
		public bool Exists(int NT_ID)
		{
            int result;
			SqlParameter[] parameters = {
					new SqlParameter("@NT_ID", SqlDbType.Int,4)			};
			parameters[0].Value = NT_ID;

            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_NewType_Exists", parameters, out result) == 1;
		}

        public Model.NewType GetModel(int NT_ID)
        {
            SqlParameter[] parameters ={
					new SqlParameter("@NT_ID", SqlDbType.Int,4)			};
            parameters[0].Value = NT_ID;
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_NewType_GetModel", parameters, "ds");
            // Only the first row is mapped; an empty first table gives null instead of an
            // exception.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                return GetModel(row);
            }
            else
                return null;
        }
        public IList<Model.NewType> GetList()
        {
            SqlParameter[] parameters = {
            };
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_NewType_GetList",parameters, "ds");
            return GetList(ds);
        }
        /// <summary>
        /// The table name and NT_ID key column are fixed, while size, index, sort field, direction
        /// and condition pass through; page and row totals come back in the out arguments.
        /// </summary>
        public IList<Model.NewType> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string fldName;
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[NewType]", null, pageSize, pageIndex, fldSort, sort, strCondition, "NT_ID", false, out pageCount, out count, out fldName);
            return GetList(ds);
        }


        private Model.NewType GetModel(DataRow r)
        {
            Model.NewType model = new Model.NewType();
            model.NT_ID = SqlHelper.GetInt(r["NT_ID"]);
            model.NT_NAME = SqlHelper.GetString(r["NT_NAME"]);
            model.NT_ISSTOP = SqlHelper.GetString(r["NT_ISSTOP"]);
            model.NT_ORDER = SqlHelper.GetInt(r["NT_ORDER"]);
            return model;
        }
        /// <summary>
        /// An empty first table yields an empty list, never null.
        /// </summary>
        private IList<Model.NewType> GetList(DataSet ds)
        {
            List<Model.NewType> modelList = new List<Model.NewType>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                modelList.Add(GetModel(r));
            }
            return modelList;
        }
        #endregion  ExtensionMethod
    }
}
