/*
 * Maps express bill template records between Model.ExpressBillTemplate objects and SQL Server,
 * calling one stored procedure per operation through SqlHelper on the LocalSqlServer connection.
 * Add and Update build the same eight-entry parameter array in a fixed order. They judge success
 * by the result the procedure reports through the out argument. Single-row, full-list and paged
 * reads each get a DataSet whose first table is turned into models by the private GetList(DataSet)
 * and GetModel(DataRow) overloads, so every query they use must return the column names those
 * overloads read. The two extension reads hand back raw DataSets instead of models.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Model;
using IDAL;
using System.Collections.Generic;

namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:ExpressBillTemplate
	/// </summary>
	public class ExpressBillTemplate:IExpressBillTemplate
	{
		public ExpressBillTemplate()
		{}
		#region  成员方法


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.ExpressBillTemplate model)
        {
            int result = 0;
			// The assignments below fill this array by position 0 to 7, so inserting or reordering
			// an entry here moves every later value onto the wrong parameter.
			SqlParameter[] parameters = {
					new SqlParameter("@Template_ID", SqlDbType.Int,4),
					new SqlParameter("@Template_Name", SqlDbType.VarChar,200),
					new SqlParameter("@Template_Description", SqlDbType.VarChar,2000),
					new SqlParameter("@Traner_ID", SqlDbType.VarChar,20),
					new SqlParameter("@Standby_Field1", SqlDbType.Int,4),
					new SqlParameter("@Standby_Field2", SqlDbType.Int,4),
					new SqlParameter("@Standby_Field3", SqlDbType.VarChar,20),
					new SqlParameter("@Standby_Field4", SqlDbType.VarChar,20)					};
			// @Template_ID is not given a value; it is marked Output so the procedure can hand
			// back the new row's key, which is read after the call.
			parameters[0].Direction = ParameterDirection.Output ;
			parameters[1].Value = model.Template_Name;
			// Optional text fields that are null are sent as DBNull so the procedure receives SQL
			// NULL; Template_Name and Traner_ID are assigned as given, without this substitution.
			if(model.Template_Description!=null)
				parameters[2].Value = model.Template_Description;
			else
				parameters[2].Value = DBNull.Value;
			parameters[3].Value = model.Traner_ID;
			parameters[4].Value = model.Standby_Field1;
			parameters[5].Value = model.Standby_Field2;
			if(model.Standby_Field3!=null)
				parameters[6].Value = model.Standby_Field3;
			else
				parameters[6].Value = DBNull.Value;
			if(model.Standby_Field4!=null)
				parameters[7].Value = model.Standby_Field4;
			else
				parameters[7].Value = DBNull.Value;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ExpressBillTemplate_ADD", parameters, out result);
			// The new key is returned only when the reported result is positive: result 1 with
			// @Template_ID set to 15 returns 15, while result 0 returns 0.
			if(result>0)
				return (int)parameters[0].Value ;			
            else
                return 0;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.ExpressBillTemplate model)
        {
            int result = 0;
			SqlParameter[] parameters = {
					new SqlParameter("@Template_ID", SqlDbType.Int,4),
					new SqlParameter("@Template_Name", SqlDbType.VarChar,200),
					new SqlParameter("@Template_Description", SqlDbType.VarChar,2000),
					new SqlParameter("@Traner_ID", SqlDbType.VarChar,20),
					new SqlParameter("@Standby_Field1", SqlDbType.Int,4),
					new SqlParameter("@Standby_Field2", SqlDbType.Int,4),
					new SqlParameter("@Standby_Field3", SqlDbType.VarChar,20),
					new SqlParameter("@Standby_Field4", SqlDbType.VarChar,20)					};
			// Unlike Add, @Template_ID is an input here and selects the row to change; the other
			// values follow the same null rules as Add.
			parameters[0].Value = model.Template_ID;
			parameters[1].Value = model.Template_Name;
			if(model.Template_Description!=null)
				parameters[2].Value = model.Template_Description;
			else
				parameters[2].Value = DBNull.Value;
			parameters[3].Value = model.Traner_ID;
			parameters[4].Value = model.Standby_Field1;
			parameters[5].Value = model.Standby_Field2;
			if(model.Standby_Field3!=null)
				parameters[6].Value = model.Standby_Field3;
			else
				parameters[6].Value = DBNull.Value;
			if(model.Standby_Field4!=null)
				parameters[7].Value = model.Standby_Field4;
			else
				parameters[7].Value = DBNull.Value;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ExpressBillTemplate_Update", parameters, out result);

			// Success is judged only by a positive result value from the procedure.
			return result > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int Template_ID)
		{
			
			int result = 0;
			SqlParameter[] parameters = {
					new SqlParameter("@Template_ID", SqlDbType.Int,4)			};
			parameters[0].Value = Template_ID;

	        SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ExpressBillTemplate_Delete", parameters, out result);
			
			return result > 0;
		}

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
            int result = 0;
			SqlParameter[] parameters = {};

            // Returns RunProcedure's own return value, not the out result, so the maximum ID is
            // whatever that call returns for this procedure.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ExpressBillTemplate_GetMaxId", parameters, out result);
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int Template_ID)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@Template_ID", SqlDbType.Int,4)			};
			parameters[0].Value = Template_ID;

			int n= SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ExpressBillTemplate_Exists", parameters,out result);
			// Only a return value of exactly 1 counts as existing; 0 or any other value gives
			// false.
			return n == 1;
		}

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.ExpressBillTemplate GetModel(int Template_ID)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@Template_ID", SqlDbType.Int,4)			};
            parameters[0].Value = Template_ID;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ExpressBillTemplate_GetModel", parameters, "ds");
            // Only the first row of the first table is mapped; an empty table gives null, so
            // callers must check before using the model.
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
		/// 获得数据列表
		/// </summary>
		public IList<Model.ExpressBillTemplate> GetList()
		{
			SqlParameter[] parameters = {};
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ExpressBillTemplate_GetList", parameters, "ds");
			return GetList(ds);
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IList<Model.ExpressBillTemplate> GetList(int pageSize, int pageIndex,string fldSort,bool sort,string strCondition,out int pageCount,out int count)
		{
			string strGetFields=" * ";
			// pageCount and count are filled by PageList; Template_ID is passed as the key column
			// alongside the caller's sort field, sort flag and condition.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer,"[ExpressBillTemplate]", null, pageSize, pageIndex, fldSort, sort, strCondition, "Template_ID", false, out pageCount, out count, out strGetFields);
 			return GetList(ds);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		private Model.ExpressBillTemplate GetModel(DataRow r)
		{
            // Each column is looked up by name on the DataRow indexer, which throws if the result
            // set lacks any of these eight columns.
            Model.ExpressBillTemplate model = new Model.ExpressBillTemplate();
			model.Template_ID=SqlHelper.GetInt(r["Template_ID"]);
			model.Template_Name=SqlHelper.GetString(r["Template_Name"]);
			model.Template_Description=SqlHelper.GetString(r["Template_Description"]);
			model.Traner_ID=SqlHelper.GetString(r["Traner_ID"]);
			model.Standby_Field1=SqlHelper.GetInt(r["Standby_Field1"]);
			model.Standby_Field2=SqlHelper.GetInt(r["Standby_Field2"]);
			model.Standby_Field3=SqlHelper.GetString(r["Standby_Field3"]);
			model.Standby_Field4=SqlHelper.GetString(r["Standby_Field4"]);
			return model;
		}

		/// <summary>
		/// 返回数据集合
		/// </summary>
		private IList<Model.ExpressBillTemplate> GetList(DataSet ds)
		{
            System.Collections.Generic.IList<Model.ExpressBillTemplate> modelist = new System.Collections.Generic.List<Model.ExpressBillTemplate>();
			// Models keep the row order the query returned; an empty table yields an empty list,
			// not null.
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
                Model.ExpressBillTemplate model = GetModel(dr);
				modelist.Add(model);
			}
			return modelist;
		}
		#endregion  成员方法

        #region  ExtensionMethod

        /// <summary>
        /// Returns the raw DataSet with its table named tblTemplates rather than models, so callers
        /// read the columns themselves.
        /// </summary>
        public DataSet GetByTranerId(string tranerId)
        {
            SqlParameter[] prams ={
                                  SqlHelper.MakeInParam("@tranerId",SqlDbType.VarChar,20,tranerId)
                              };

            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_ExpressBillTemplate_GetByTranerId", prams, "tblTemplates");
        }

        public DataSet GetTranerAndExpressBillTemplate()
        {
            // Uses the RunProcedure overload that takes no parameter array and names the result
            // table tblTranerTemplate.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_ExpressBillTemplate_GetTranerAndExpressBillTemplate","tblTranerTemplate");
        }

       
        #endregion
	}
}
