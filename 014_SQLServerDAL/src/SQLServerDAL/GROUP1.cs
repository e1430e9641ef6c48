/*
 * Implements IGROUP1 by calling sp_GROUP1_* stored procedures on SqlHelper.LocalSqlServer, and
 * pages over [GROUP1] with SqlHelper.PageList. Add and Update copy the model into a six-slot
 * parameter array and send null strings as DBNull. They judge success by the out value
 * RunProcedure hands back, while Exists reads RunProcedure's return value instead. Every read path
 * sends rows through the private GetModel(DataRow), so a column change touches the procedures, the
 * parameter arrays and that mapper together.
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
	/// 数据访问类:GROUP1
	/// </summary>
	public class GROUP1:IGROUP1
	{
		public GROUP1()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.GROUP1 model)
		{
			// Values are filled by index below, so adding or reordering a parameter means
			// renumbering each assignment.
			SqlParameter[] parameters = {
					new SqlParameter("@GPDM", SqlDbType.VarChar,6),
					new SqlParameter("@GPMC", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD1", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.Decimal)};
			parameters[0].Value = model.GPDM;
			// Null strings go as DBNull so the procedure gets SQL NULL. GPDM, BYZD3 and BYZD4 are
			// sent without that check.
			if (model.GPMC != null)
				parameters[1].Value = model.GPMC;
			else
				parameters[1].Value = DBNull.Value;
			if (model.BYZD1 != null)
				parameters[2].Value = model.BYZD1;
			else
				parameters[2].Value = DBNull.Value;
			if (model.BYZD2 != null)
				parameters[3].Value = model.BYZD2;
			else
				parameters[3].Value = DBNull.Value;
			parameters[4].Value = model.BYZD3;
			parameters[5].Value = model.BYZD4;

			int result;
			// When the out value is above zero, Add returns the caller's own GPDM rather than a
			// key read back from the database. For zero or less it returns null.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_GROUP1_ADD",parameters,out result);
			if (result > 0)
			{
				return model.GPDM;
			}
			else
			{
				return null;
            }
	    }

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.GROUP1 model)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@GPDM", SqlDbType.VarChar,6),
					new SqlParameter("@GPMC", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD1", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.Decimal)};
			parameters[0].Value = model.GPDM;
			if (model.GPMC != null)
				parameters[1].Value = model.GPMC;
			else
				parameters[1].Value = DBNull.Value;
			if (model.BYZD1 != null)
				parameters[2].Value = model.BYZD1;
			else
				parameters[2].Value = DBNull.Value;
			if (model.BYZD2 != null)
				parameters[3].Value = model.BYZD2;
			else
				parameters[3].Value = DBNull.Value;
			parameters[4].Value = model.BYZD3;
			parameters[5].Value = model.BYZD4;

			int result;
			// Same rule as Add: true only for an out value above zero.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_GROUP1_Update",parameters,out result);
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
		public bool Delete(string GPDM)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@GPDM", SqlDbType.VarChar,6)			};
			parameters[0].Value = GPDM;

			int result;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_GROUP1_Delete",parameters,out result);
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
		public bool Exists(string GPDM)
		{
            SqlParameter[] parameters = {
					new SqlParameter("@GPDM", SqlDbType.VarChar,6)			};
			parameters[0].Value = GPDM;

			int result;
			int cmdresult;
            // Existence is taken from RunProcedure's return value, not the out value used by Add,
            // Update and Delete; cmdresult is never read. Only exactly 1 counts, so a return of 0
            // or 2 both give false.
            result = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_GROUP1_Exists", parameters, out cmdresult);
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
		public Model.GROUP1 GetModel(string GPDM)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@GPDM", SqlDbType.VarChar,6)			};
			parameters[0].Value = GPDM;

			// Only the first row of the first table is mapped. Extra rows are dropped, and an
			// empty table gives null.
			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_GROUP1_GetModel",parameters,"ds");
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
		public IList<Model.GROUP1> GetList()
		{
			SqlParameter[] parameters = {
					};

			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_GROUP1_GetList",parameters,"ds");
			return GetList(ds);
		}

		/// <summary>
		/// 分页获得数据列表
		/// </summary>
	    public IList<Model.GROUP1> GetList(int pageSize, int pageIndex,  string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
		    string strSql;
			// PageList filters by strCondition, sorts by fldSort in the direction of sort, and
			// supplies pageCount and count. The null field list, "GPDM" and false are fixed here,
			// and the SQL text returned in strSql is discarded.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[GROUP1]", null, pageSize, pageIndex, fldSort, sort, strCondition, "GPDM", false, out pageCount, out count, out strSql);
		    return GetList(ds);
        }
		#endregion  BasicMethod

		#region  ExtensionMethod

		#region 实体信息
		/// <summary>
		/// Reads six columns by name, so a result missing any of them makes the DataRow indexer
		/// throw. SqlHelper's GetString, GetInt and GetDecimal convert the raw values.
		/// </summary>
		private Model.GROUP1 GetModel(DataRow r)
		{
			Model.GROUP1 model=new Model.GROUP1();
            model.GPDM = SqlHelper.GetString(r["GPDM"]);
            model.GPMC = SqlHelper.GetString(r["GPMC"]);
            model.BYZD1 = SqlHelper.GetString(r["BYZD1"]);
            model.BYZD2 = SqlHelper.GetString(r["BYZD2"]);
            model.BYZD3 = SqlHelper.GetInt(r["BYZD3"]);
            model.BYZD4 = SqlHelper.GetDecimal(r["BYZD4"]);
		    return model;
		}

		/// <summary>
		/// An empty first table yields an empty list rather than null.
		/// </summary>
		private IList<Model.GROUP1> GetList(DataSet ds)
		{
            List<Model.GROUP1> res = new List<Model.GROUP1>();
			foreach (DataRow r in ds.Tables[0].Rows) res.Add(GetModel(r));
		    return res;
		}

		#endregion 实体信息
		
		#endregion  ExtensionMethod
	}
}
