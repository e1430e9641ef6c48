/*
 * Maps TB_SXLINK rows to and from Model.TaoBao.TB_SXLINK through stored procedures run on
 * SqlHelper.LocalSqlServer. Writes fill positional SqlParameter arrays, send DBNull for null
 * strings, and read the affected count from RunProcedure's out argument. Reads get a DataSet and
 * pass rows of its first table through the private GetModel(DataRow), which GetList(DataSet)
 * applies to every row. MID is the key: Add receives it back from the procedure, while Update,
 * Delete, Exists and GetModel send it in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using IDAL.TaoBao;
using DBUtility;//Please add references
using SiteCommon;
using SqlHelper = DBUtility.SqlHelper;
namespace SQLServerDAL.TaoBao
{
	/// <summary>
	/// 数据访问类:TB_SXLINK
	/// </summary>
	public class TB_SXLINK:ITB_SXLINK
	{
		public TB_SXLINK()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.TaoBao.TB_SXLINK model)
		{
            // Returns the new MID from the output parameter when the procedure reports a positive
            // count, and returns 0 otherwise.
            int result;
			// Add has no @GL parameter, so from @GLSX onward its indexes are one lower than in
			// Update's array. Keep the index assignments below in step with this list when a field
			// is added.
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int),
					new SqlParameter("@PID", SqlDbType.Int),
					new SqlParameter("@TN_ID", SqlDbType.Int),
					new SqlParameter("@LMSX", SqlDbType.VarChar,255),
					new SqlParameter("@LSNR", SqlDbType.VarChar,255),
					new SqlParameter("@TB_ID", SqlDbType.Int),
					new SqlParameter("@GLSX", SqlDbType.VarChar,2),
					new SqlParameter("@SX_ID", SqlDbType.Int),
					new SqlParameter("@SXDM", SqlDbType.VarChar,50),
					new SqlParameter("@SXMC", SqlDbType.VarChar,100),
					new SqlParameter("@field1", SqlDbType.VarChar,255),
					new SqlParameter("@field2", SqlDbType.VarChar,255)};
			// @MID is output only; the procedure fills it, and Add casts it to int after the call.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.PID;
			parameters[2].Value = model.TN_ID;
			// Each string field maps null to DBNull.Value, while the int fields are passed as they
			// are.
			if(model.LMSX!=null)
				parameters[3].Value = model.LMSX;
			else
				parameters[3].Value =DBNull.Value;
			if(model.LSNR!=null)
				parameters[4].Value = model.LSNR;
			else
				parameters[4].Value =DBNull.Value;
			parameters[5].Value = model.TB_ID;
			if(model.GLSX!=null)
				parameters[6].Value = model.GLSX;
			else
				parameters[6].Value =DBNull.Value;
			parameters[7].Value = model.SX_ID;
			if(model.SXDM!=null)
				parameters[8].Value = model.SXDM;
			else
				parameters[8].Value =DBNull.Value;
			if(model.SXMC!=null)
				parameters[9].Value = model.SXMC;
			else
				parameters[9].Value =DBNull.Value;
			if(model.field1!=null)
				parameters[10].Value = model.field1;
			else
				parameters[10].Value =DBNull.Value;
			if(model.field2!=null)
				parameters[11].Value = model.field2;
			else
				parameters[11].Value =DBNull.Value;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_SXLINK_ADD", parameters, out result);
			if(result>0)
            return (int)parameters[0].Value;
			else return 0;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.TaoBao.TB_SXLINK model)
		{
            // Sends every column, MID and GL included, as input, and returns true only when the
            // out count is positive, so an unmatched MID gives false.
            int result;
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int),
					new SqlParameter("@PID", SqlDbType.Int),
					new SqlParameter("@TN_ID", SqlDbType.Int),
					new SqlParameter("@LMSX", SqlDbType.VarChar,255),
					new SqlParameter("@LSNR", SqlDbType.VarChar,255),
					new SqlParameter("@TB_ID", SqlDbType.Int),
					new SqlParameter("@GL", SqlDbType.Int),
					new SqlParameter("@GLSX", SqlDbType.VarChar,2),
					new SqlParameter("@SX_ID", SqlDbType.Int),
					new SqlParameter("@SXDM", SqlDbType.VarChar,50),
					new SqlParameter("@SXMC", SqlDbType.VarChar,100),
					new SqlParameter("@field1", SqlDbType.VarChar,255),
					new SqlParameter("@field2", SqlDbType.VarChar,255)};
			parameters[0].Value = model.MID;
			parameters[1].Value = model.PID;
			parameters[2].Value = model.TN_ID;
			if(model.LMSX!=null)
				parameters[3].Value = model.LMSX;
			else
				parameters[3].Value =DBNull.Value;
			if(model.LSNR!=null)
				parameters[4].Value = model.LSNR;
			else
				parameters[4].Value =DBNull.Value;
			parameters[5].Value = model.TB_ID;
			parameters[6].Value = model.GL;
			if(model.GLSX!=null)
				parameters[7].Value = model.GLSX;
			else
				parameters[7].Value =DBNull.Value;
			parameters[8].Value = model.SX_ID;
			if(model.SXDM!=null)
				parameters[9].Value = model.SXDM;
			else
				parameters[9].Value =DBNull.Value;
			if(model.SXMC!=null)
				parameters[10].Value = model.SXMC;
			else
				parameters[10].Value =DBNull.Value;
			if(model.field1!=null)
				parameters[11].Value = model.field1;
			else
				parameters[11].Value =DBNull.Value;
			if(model.field2!=null)
				parameters[12].Value = model.field2;
			else
				parameters[12].Value =DBNull.Value;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_SXLINK_Update", parameters, out result);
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
		public bool Delete(int MID)
		{
			
            // Returns true only when sp_TB_SXLINK_Delete reports a positive count for this MID.
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_SXLINK_Delete", parameters, out result);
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
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
            // The method returns RunProcedure's return value itself; the out count in result is
            // not used.
            int result;
			SqlParameter[] parameters = new SqlParameter[0];

            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_SXLINK_GetMaxId", parameters, out result);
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

            // Only a return value of exactly 1 counts as existing; any other value gives false.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_SXLINK_Exists", parameters, out result) == 1;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.TaoBao.TB_SXLINK GetModel(int MID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_SXLINK_GetModel", parameters, "ds");
			// Only the first row of the first table is mapped, and no row gives null.
			if(ds.Tables[0].Rows.Count>0)
			{
	
				DataRow r = ds.Tables[0].Rows[0];
				return GetModel(r);
			}
			else
			{
				return null;
			}
		}
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
        public IList<Model.TaoBao.TB_SXLINK> GetList()
        {
            SqlParameter[] parameters = new SqlParameter[0];

            // Returns one model per row, or an empty list when the procedure yields no rows.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_SXLINK_GetList", parameters, "ds");
            return GetList(ds);
        }

        public IList<Model.TaoBao.TB_SXLINK> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string sql;
            // Pages table [TB_SXLINK] with MID as key. pageCount and count come back from
            // PageList, and the SQL it built is left unused.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[TB_SXLINK]", null, pageSize, pageIndex, fldSort, sort, strCondition, "MID", false, out pageCount, out count, out sql);
            return GetList(ds);
        }


		#endregion  BasicMethod
		#region  ExtensionMethod
		/// <summary>
		/// Reads all thirteen columns by name, so every result set mapped here must contain each of
		/// them, GL included.
		/// </summary>
		private Model.TaoBao.TB_SXLINK GetModel(DataRow r)
		{
        Model.TaoBao.TB_SXLINK model=new Model.TaoBao.TB_SXLINK();

		model.MID=SqlHelper.GetInt(r["MID"]);
		model.PID=SqlHelper.GetInt(r["PID"]);
		model.TN_ID=SqlHelper.GetInt(r["TN_ID"]);
		model.LMSX=SqlHelper.GetString(r["LMSX"]);
		model.LSNR=SqlHelper.GetString(r["LSNR"]);
		model.TB_ID=SqlHelper.GetInt(r["TB_ID"]);
		model.GL=SqlHelper.GetInt(r["GL"]);
		model.GLSX=SqlHelper.GetString(r["GLSX"]);
		model.SX_ID=SqlHelper.GetInt(r["SX_ID"]);
		model.SXDM=SqlHelper.GetString(r["SXDM"]);
		model.SXMC=SqlHelper.GetString(r["SXMC"]);
		model.field1=SqlHelper.GetString(r["field1"]);
		model.field2=SqlHelper.GetString(r["field2"]);

			return model;
		}

        /// <summary>
        /// Keeps the row order of the DataSet's first table and returns a List even for zero rows.
        /// </summary>
        private IList<Model.TaoBao.TB_SXLINK> GetList(DataSet ds)
        {
            List<Model.TaoBao.TB_SXLINK> ls = new List<Model.TaoBao.TB_SXLINK>();
            foreach (DataRow r in ds.Tables[0].Rows)
				{
					ls.Add(GetModel(r));
				}
            return ls;
        }

		#endregion  ExtensionMethod
	}
}
