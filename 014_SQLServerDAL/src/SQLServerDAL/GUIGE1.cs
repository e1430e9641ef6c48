/*
 * Implements IGUIGE1 over GUIGE1 records with sp_GUIGE1_* procedures on SqlHelper.LocalSqlServer
 * for add, update, delete, exists, single fetch and full list. Writes use a nine-slot parameter
 * array and send null strings as DBNull. Paging goes through SqlHelper.PageList, either over
 * GUIGE1 left-joined to COLORAUTO or over a table and field list the caller supplies. Every list
 * path maps rows with the private GetModel(DataRow). Two further calls store an image path for a
 * GGDM and return a raw DataSet from SP_GUIGE1_GetMC.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using IDAL;
using DBUtility;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:GUIGE1
	/// </summary>
	public class GUIGE1:IGUIGE1
	{
		public GUIGE1()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.GUIGE1 model)
		{
			// Indexes 0 to 8 are filled below by position, so the order here must match those
			// assignments.
			SqlParameter[] parameters = {
					new SqlParameter("@GGDM", SqlDbType.VarChar,6),
					new SqlParameter("@GGMC", SqlDbType.VarChar,50),
					new SqlParameter("@COLOR", SqlDbType.VarChar,50),
					new SqlParameter("@RGB", SqlDbType.VarChar,50),
					new SqlParameter("@CMYK", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD1", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.Decimal)};
			// GGDM is sent without a null check. It is also what Add returns when RunProcedure's
			// out value is above zero; otherwise Add returns null.
			parameters[0].Value = model.GGDM;
			if (model.GGMC != null)
				parameters[1].Value = model.GGMC;
			else
				parameters[1].Value = DBNull.Value;
			if (model.COLOR != null)
				parameters[2].Value = model.COLOR;
			else
				parameters[2].Value = DBNull.Value;
			if (model.RGB != null)
				parameters[3].Value = model.RGB;
			else
				parameters[3].Value = DBNull.Value;
			if (model.CMYK != null)
				parameters[4].Value = model.CMYK;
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

			int result;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_GUIGE1_ADD",parameters,out result);
			if (result > 0)
			{
				return model.GGDM;
			}
			else
			{
				return null;
            }
	    }

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.GUIGE1 model)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@GGDM", SqlDbType.VarChar,6),
					new SqlParameter("@GGMC", SqlDbType.VarChar,50),
					new SqlParameter("@COLOR", SqlDbType.VarChar,50),
					new SqlParameter("@RGB", SqlDbType.VarChar,50),
					new SqlParameter("@CMYK", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD1", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.Decimal)};
			parameters[0].Value = model.GGDM;
			if (model.GGMC != null)
				parameters[1].Value = model.GGMC;
			else
				parameters[1].Value = DBNull.Value;
			if (model.COLOR != null)
				parameters[2].Value = model.COLOR;
			else
				parameters[2].Value = DBNull.Value;
			if (model.RGB != null)
				parameters[3].Value = model.RGB;
			else
				parameters[3].Value = DBNull.Value;
			if (model.CMYK != null)
				parameters[4].Value = model.CMYK;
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

			int result;
			// true only when RunProcedure's out value is above zero.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_GUIGE1_Update",parameters,out result);
			if (result > 0)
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
		public bool Delete(string GGDM)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@GGDM", SqlDbType.VarChar,6)			};
			parameters[0].Value = GGDM;

			int result;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_GUIGE1_Delete",parameters,out result);
			if (result > 0)
			{
				return true;
			}
			else
			{
				return false;
            }
			
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string GGDM)
		{
            SqlParameter[] parameters = {
					new SqlParameter("@GGDM", SqlDbType.VarChar,6)			};
			parameters[0].Value = GGDM;

			int result;
			int cmdresult;
            // Unlike the write methods, this reads RunProcedure's return value and requires
            // exactly 1. The out value cmdresult is never looked at.
            result = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_GUIGE1_Exists", parameters, out cmdresult);
			if(result==1)
			{
				return true;
			}
			else
			{
				return false;
            }
	    }


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.GUIGE1 GetModel(string GGDM)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@GGDM", SqlDbType.VarChar,6)			};
			parameters[0].Value = GGDM;

			// Only the first row of table 0 becomes a model; no row gives null.
			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_GUIGE1_GetModel",parameters,"ds");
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
		public IList<Model.GUIGE1> GetList()
		{
			SqlParameter[] parameters = {
					};

			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_GUIGE1_GetList",parameters,"ds");
			return GetList(ds);
		}

		/// <summary>
		/// 分页获得数据列表
		/// </summary>
	    public IList<Model.GUIGE1> GetList(int pageSize, int pageIndex,  string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
		    string strSql;
            // The join pairs GUIGE1.GGDM with COLORAUTO's CA_CODE. As a left join it keeps GUIGE1
            // rows with no match, and a GGDM with several matches comes back once per match.
            // GetModel reads only its nine named columns from each row.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[GUIGE1]  left join COLORAUTO on GUIGE1.GGDM=CA_CODE", null, pageSize, pageIndex, fldSort, sort, strCondition, "GGDM", false, out pageCount, out count, out strSql);
		  return GetList(ds);
        }
		#endregion  BasicMethod

		#region  ExtensionMethod

		#region 实体信息
		/// <summary>
		/// Reads nine columns by name. Any one missing from the row makes the DataRow indexer
		/// throw, which also constrains the FieldName a caller gives to the custom paging overload.
		/// </summary>
		private Model.GUIGE1 GetModel(DataRow r)
		{
			Model.GUIGE1 model=new Model.GUIGE1();
            model.GGDM = SqlHelper.GetString(r["GGDM"]);
            model.GGMC = SqlHelper.GetString(r["GGMC"]);
            model.COLOR = SqlHelper.GetString(r["COLOR"]);
            model.RGB = SqlHelper.GetString(r["RGB"]);
            model.CMYK = SqlHelper.GetString(r["CMYK"]);
            model.BYZD1 = SqlHelper.GetString(r["BYZD1"]);
            model.BYZD2 = SqlHelper.GetString(r["BYZD2"]);
            model.BYZD3 = SqlHelper.GetInt(r["BYZD3"]);
            model.BYZD4 = SqlHelper.GetDecimal(r["BYZD4"]);
		    return model;
		}

		/// <summary>
		/// An empty first table yields an empty list, never null.
		/// </summary>
		private IList<Model.GUIGE1> GetList(DataSet ds)
		{
            List<Model.GUIGE1> res = new List<Model.GUIGE1>();
			foreach (DataRow r in ds.Tables[0].Rows) res.Add(GetModel(r));
		    return res;
		}

		/// <summary>
		/// 保存颜色图片路径
		/// </summary>
		public bool InsertColorPic(string ggdm, string path)
		{
			SqlParameter[] parameters ={
										  SqlHelper.MakeInParam("@ggdm", SqlDbType.VarChar, 6, ggdm),
										  SqlHelper.MakeInParam("@path", SqlDbType.VarChar, 200, path)
									  };
			// True when RunProcedureExecuteNonQuery returns a value above zero; zero or less gives
			// false.
			return SqlHelper.RunProcedureExecuteNonQuery(SqlHelper.LocalSqlServer, "P_GUIGE1_INSERTIMG", parameters) > 0;
		}

		public System.Data.DataSet GetMC(string ggdm)
		{
			SqlParameter[] parameters ={
										  SqlHelper.MakeInParam("@dm", SqlDbType.VarChar, 20, ggdm)
									  };
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_GUIGE1_GetMC", parameters, "tblMC");
		}
		#endregion 实体信息
		#endregion  ExtensionMethod

		/// <summary>
		/// 分页获得数据列表
		/// </summary>
		public IList<Model.GUIGE1> GetList(int pageSize, int pageIndex, string TableName, string FieldName, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			string strSql;
			// TableName and FieldName go straight to PageList, so the caller chooses the source
			// and columns. "GGDM" and false stay fixed, and the built SQL in strSql is discarded.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, TableName, FieldName, pageSize, pageIndex, fldSort, sort, strCondition, "GGDM", false, out pageCount, out count, out strSql);
			return GetList(ds);
		}


	}
}
