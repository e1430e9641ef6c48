/*
 * Stores SubStance entries keyed by a TRANER_CODE string, each with a STANCE_Name, four decimal
 * values Top, Left, Width and Heigth, and a Text, through sp_SubStance_* procedures on
 * SqlHelper.LocalSqlServer. The typed Add, Update, Delete, Exists and read methods build a
 * parameter array, run the procedure, and map results through the private GetModel(DataRow) and
 * GetList(DataSet). SaveSubStance and DeleteByTranerId also take a template id, send plain strings
 * and return nothing to the caller. No instance state is kept, so calls need no particular order.
 */
using System;
using System.Data;
using System.Collections.Generic;

using System.Data.SqlClient;


using DBUtility;
using IDAL;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:SubStance
	/// </summary>
	public class SubStance:ISubStance
	{
		public SubStance()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.SubStance model)
		{
			int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@TRANER_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@STANCE_Name", SqlDbType.VarChar,20),
					new SqlParameter("@Top", SqlDbType.Decimal),
					new SqlParameter("@Left", SqlDbType.Decimal),
					new SqlParameter("@Width", SqlDbType.Decimal),
					new SqlParameter("@Heigth", SqlDbType.Decimal),
					new SqlParameter("@Text", SqlDbType.VarChar,200)};
			parameters[0].Value = model.TRANER_CODE;
			parameters[1].Value = model.STANCE_Name;
			parameters[2].Value = model.Top;
			parameters[3].Value = model.Left;
			parameters[4].Value = model.Width;
			parameters[5].Value = model.Heigth;
			// A null Text is sent as DBNull.Value so the procedure receives SQL NULL.
			if (model.Text != null)
				parameters[6].Value = model.Text;
			else
				parameters[6].Value = DBNull.Value;

			DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer,"sp_SubStance_ADD",parameters,out rows);
			if (rows > 0)
			{
				// Add does not create a key: on success it hands back the code the caller already
				// put in model.TRANER_CODE, and null means the procedure reported no rows.
				return model.TRANER_CODE;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.SubStance model)
		{
			int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@TRANER_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@STANCE_Name", SqlDbType.VarChar,20),
					new SqlParameter("@Top", SqlDbType.Decimal),
					new SqlParameter("@Left", SqlDbType.Decimal),
					new SqlParameter("@Width", SqlDbType.Decimal),
					new SqlParameter("@Heigth", SqlDbType.Decimal),
					new SqlParameter("@Text", SqlDbType.VarChar,200)};
			// Update sends the same seven fields as Add, so every field comes from the model, and
			// a null Text is written as NULL.
			parameters[0].Value = model.TRANER_CODE;
			parameters[1].Value = model.STANCE_Name;
			parameters[2].Value = model.Top;
			parameters[3].Value = model.Left;
			parameters[4].Value = model.Width;
			parameters[5].Value = model.Heigth;
			if (model.Text != null)
				parameters[6].Value = model.Text;
			else
				parameters[6].Value = DBNull.Value;
			DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer,"sp_SubStance_Update",parameters,out rows);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string TRANER_CODE)
		{
			int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@TRANER_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = TRANER_CODE;

			DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer,"sp_SubStance_Delete",parameters,out rows);
			// True only when rows > 0, so a code that matches nothing gives false rather than an
			// error.
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 判断是否存在记录
		/// </summary>
		public bool Exists(string TRANER_CODE)
		{
			int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@TRANER_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = TRANER_CODE;

            // Uses RunProcedure's returned integer rather than rows; only exactly 1 means the code
            // exists.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,
                "sp_SubStance_Exists", parameters, out rows) == 1;
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.SubStance GetModel(string TRANER_CODE)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@TRANER_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = TRANER_CODE;

			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_SubStance_GetModel",parameters,"ds");
			// Only the first row is mapped; no rows gives null.
			if(ds.Tables[0].Rows.Count>0)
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
		public IList<Model.SubStance> GetList()
		{
			SqlParameter[] parameters = new SqlParameter[0];
			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_SubStance_GetList", parameters, "ds");
			return GetList(ds);
		}

		/// <summary>
		/// 获得数据列表（分页）
		/// </summary>
		public IList<Model.SubStance> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
            string errorMsg;
            // Paging runs on the bracketed [SubStance] table with TRANER_CODE as the key column;
            // pageCount and count come back from PageList.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[SubStance]", null, pageSize, pageIndex, fldSort, sort, strCondition, "TRANER_CODE", false, out pageCount, out count, out errorMsg);
			return GetList(ds);
		}

		#endregion


		/// <summary>
		/// All position and size values arrive as strings and are sent as VarChar up to 2000
		/// characters, so no decimal parsing happens here. Template_ID is sent in addition to the
		/// Add fields, and the method returns nothing, so the caller gets no row count.
		/// </summary>
		public void SaveSubStance(string tranerId, string templateId, string stanceName, string top, string left, string width, string heigth, string text)
		{
			SqlParameter[] parameters ={
			                          	SqlHelper.MakeInParam("@TRANER_CODE",SqlDbType.VarChar,20,tranerId),
			                          	SqlHelper.MakeInParam("@Template_ID",SqlDbType.VarChar,20,templateId),
			                          	SqlHelper.MakeInParam("@STANCE_Name",SqlDbType.VarChar,20,stanceName),
			                          	SqlHelper.MakeInParam("@Top",SqlDbType.VarChar,2000,top),
			                          	SqlHelper.MakeInParam("@Left",SqlDbType.VarChar,2000,left),
			                          	SqlHelper.MakeInParam("@Width",SqlDbType.VarChar,2000,width),
			                          	SqlHelper.MakeInParam("@Heigth",SqlDbType.VarChar,2000,heigth),
			                          	SqlHelper.MakeInParam("@Text",SqlDbType.VarChar,200,text)
			                          };
			// This RunProcedure overload takes no out rows, so whether anything was saved is not
			// checked.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SaveSubStance", parameters);
		}

		public void DeleteByTranerId(string tranerId,string templateId)
		{
			SqlParameter[] parameters ={
			                          	SqlHelper.MakeInParam("@TRANER_CODE",SqlDbType.VarChar,20,tranerId),
            SqlHelper.MakeInParam("@TemplateId",SqlDbType.VarChar,20,templateId)
			                          };
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_SubStance_DeleteByTranerId", parameters);	
		}

		#region ExtensionMethod
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		private Model.SubStance GetModel(DataRow r)
		{
			Model.SubStance model=new Model.SubStance();
			// Columns are read by name, so a result set lacking any of these seven columns makes
			// the DataRow indexer throw ArgumentException.
			model.TRANER_CODE= SqlHelper.GetString(r["TRANER_CODE"]);
			model.STANCE_Name= SqlHelper.GetString(r["STANCE_Name"]);
			model.Top= SqlHelper.GetDecimal(r["Top"]);
			model.Left= SqlHelper.GetDecimal(r["Left"]);
			model.Width= SqlHelper.GetDecimal(r["Width"]);
			model.Heigth= SqlHelper.GetDecimal(r["Heigth"]);
			model.Text= SqlHelper.GetString(r["Text"]);
			return model;
		}

		/// <summary>
		/// 得到列表
		/// </summary>
		private  IList<Model.SubStance> GetList(DataSet ds)
		{
			List<Model.SubStance> list = new List<Model.SubStance>();
			// Rows are mapped in returned order; an empty table yields an empty list, not null.
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				list.Add(GetModel(dr));
			}

			return list;
		}
		#endregion
	}
}
