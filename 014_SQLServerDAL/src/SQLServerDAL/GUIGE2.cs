/*
 * Maps Model.GUIGE2 objects to and from SQL Server for the IGUIGE2 contract. Each public call
 * builds SqlParameter arrays for stored procedures named sp_GUIGE2_* and runs them through
 * SqlHelper on the LocalSqlServer connection. Writes judge success from the out result count,
 * Exists from the procedure's return value, and reads convert rows through the private
 * GetList(DataSet) and GetModel(DataRow) helpers. GetMC alone returns a raw DataSet rather than
 * mapped models. The class keeps no state between calls.
 */
namespace SQLServerDAL{
	using System; 
	using System.Data; 
	using System.Data.SqlClient; 
	using System.Text; 
	using System.Collections.Generic; 
	using DBUtility;//Please add references 
	using IDAL;

	public class GUIGE2 : IGUIGE2
	{
		#region  BasicMethod

		public GUIGE2()
		{}
    
		/// <summary>
		/// Returns the GGDM key when sp_GUIGE2_ADD reports more than zero rows through result,
		/// otherwise null.
		/// </summary>
		public string  Add(Model.GUIGE2 model ){
			int result;
			// Eight parameters in procedure order: GGWZ1 and GGWZ2 are Int and sit between GGMC
			// and the four BYZD fields.
			SqlParameter[] spParams=new SqlParameter[8];
			spParams[0]=new SqlParameter("@GGDM", SqlDbType.VarChar,6);
			spParams[1]=new SqlParameter("@GGMC", SqlDbType.VarChar,50);
			spParams[2]=new SqlParameter("@GGWZ1", SqlDbType.Int);
			spParams[3]=new SqlParameter("@GGWZ2", SqlDbType.Int);
			spParams[4]=new SqlParameter("@BYZD1", SqlDbType.VarChar,20);
			spParams[5]=new SqlParameter("@BYZD2", SqlDbType.VarChar,20);
			spParams[6]=new SqlParameter("@BYZD3", SqlDbType.Int);
			spParams[7]=new SqlParameter("@BYZD4", SqlDbType.Decimal);

			spParams[0].Value = model.GGDM;
			// GGMC and the two BYZD strings become DBNull.Value when null, because a plain null
			// Value would leave the parameter unsupplied.
			if(model.GGMC != null)
				spParams[1].Value = model.GGMC;
			else 
				spParams[1].Value = DBNull.Value;
			// The Int and Decimal fields are assigned without a null branch.
			spParams[2].Value = model.GGWZ1;
			spParams[3].Value = model.GGWZ2;
			if(model.BYZD1 != null)
				spParams[4].Value = model.BYZD1;
			else 
				spParams[4].Value = DBNull.Value;
			if(model.BYZD2 != null)
				spParams[5].Value = model.BYZD2;
			else 
				spParams[5].Value = DBNull.Value;
			spParams[6].Value = model.BYZD3;
			spParams[7].Value = model.BYZD4;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_GUIGE2_ADD" ,spParams, out result );

			if(result>0)
				return model.GGDM;
			else
				return null;
		}

		/// <summary>
		/// Sends the same eight parameters as Add. Returns true only when sp_GUIGE2_Update reports
		/// at least one affected row, so an unknown GGDM returns false.
		/// </summary>
		public bool  Update(Model.GUIGE2 model){
			int result;
			SqlParameter[] spParams=new SqlParameter[8];
			spParams[0]=new SqlParameter("@GGDM", SqlDbType.VarChar,6);
			spParams[1]=new SqlParameter("@GGMC", SqlDbType.VarChar,50);
			spParams[2]=new SqlParameter("@GGWZ1", SqlDbType.Int);
			spParams[3]=new SqlParameter("@GGWZ2", SqlDbType.Int);
			spParams[4]=new SqlParameter("@BYZD1", SqlDbType.VarChar,20);
			spParams[5]=new SqlParameter("@BYZD2", SqlDbType.VarChar,20);
			spParams[6]=new SqlParameter("@BYZD3", SqlDbType.Int);
			spParams[7]=new SqlParameter("@BYZD4", SqlDbType.Decimal);

			spParams[0].Value = model.GGDM;
			if(model.GGMC != null)
				spParams[1].Value = model.GGMC;
			else 
				spParams[1].Value = DBNull.Value;
			spParams[2].Value = model.GGWZ1;
			spParams[3].Value = model.GGWZ2;
			if(model.BYZD1 != null)
				spParams[4].Value = model.BYZD1;
			else 
				spParams[4].Value = DBNull.Value;
			if(model.BYZD2 != null)
				spParams[5].Value = model.BYZD2;
			else 
				spParams[5].Value = DBNull.Value;
			spParams[6].Value = model.BYZD3;
			spParams[7].Value = model.BYZD4;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_GUIGE2_Update" ,spParams, out result );

			return result>0;
		}

		/// <summary>
		/// True only when sp_GUIGE2_Delete reports more than zero affected rows; a missing key
		/// gives false.
		/// </summary>
		public bool Delete(string GGDM ){
			int result;
			SqlParameter[] spParams=new SqlParameter[1];
			spParams[0]=new SqlParameter("@GGDM", SqlDbType.VarChar,6);

			spParams[0].Value = GGDM;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_GUIGE2_Delete" ,spParams, out result );
			return result>0;
		}
        
		/// <summary>
		/// Uses RunProcedure's return value, not the out result, and accepts only exactly 1 as
		/// existing.
		/// </summary>
		public bool  Exists(string GGDM  ){
			int result;
			SqlParameter[] spParams=new SqlParameter[1];
			spParams[0]=new SqlParameter("@GGDM", SqlDbType.VarChar,6);

			spParams[0].Value = GGDM;

			return 1==SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_GUIGE2_Exists" ,spParams, out result );
		}
    

		/// <summary>
		/// Null when sp_GUIGE2_GetModel returns no rows; with several rows, only the first is
		/// mapped.
		/// </summary>
		public Model.GUIGE2 GetModel(string GGDM )
		{
			SqlParameter[] spParams=new SqlParameter[1];
			spParams[0]=new SqlParameter("@GGDM", SqlDbType.VarChar,6);

			spParams[0].Value = GGDM;

			DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer,"sp_GUIGE2_GetModel",spParams,"ds");
			if(ds.Tables[0].Rows.Count > 0)
			{
				DataRow r = ds.Tables[0].Rows[0];

				return GetModel(r);
			}
			else
			{
				return null;
			}
		}

		public IList<Model.GUIGE2> GetList(){
			// Empty array because sp_GUIGE2_GetList is called without arguments.
			SqlParameter[] spParams=new SqlParameter[]{};
			DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer,"sp_GUIGE2_GetList",spParams,"ds");
			return (GetList(ds));
		}

		/// <summary>
		/// Pages through [GUIGE2] via SqlHelper.PageList with GGDM as the key column. It returns
		/// pageCount and count through out parameters and drops the generated SQL in strSql.
		/// </summary>
		public IList<Model.GUIGE2> GetList(int pageSize,int pageIndex,string fldSort,bool sort,string strCondition,out int pageCount,out int count){
			string strSql;
			DataSet ds =  DBUtility.SqlHelper.PageList(DBUtility.SqlHelper.LocalSqlServer, "[GUIGE2]", null,pageSize,pageIndex,fldSort,sort,strCondition,"GGDM",false,out pageCount,out count, out strSql);
			return (GetList(ds));
		}

		#endregion  BasicMethod

		#region  ExtensionMethod

		/// <summary>
		/// All eight named columns must be present in the row, or the DataRow indexer throws
		/// ArgumentException.
		/// </summary>
		private Model.GUIGE2 GetModel(DataRow r)
		{
			Model.GUIGE2 md = new Model.GUIGE2();
			  md.GGDM =  DBUtility.SqlHelper.GetString(r["GGDM"]);
			  md.GGMC = DBUtility.SqlHelper.GetString(r["GGMC"]);
			  md.GGWZ1 =  DBUtility.SqlHelper.GetInt(r["GGWZ1"]);
			  md.GGWZ2 =  DBUtility.SqlHelper.GetInt(r["GGWZ2"]);
			  md.BYZD1 = DBUtility.SqlHelper.GetString(r["BYZD1"]);
			  md.BYZD2 = DBUtility.SqlHelper.GetString(r["BYZD2"]);
			  md.BYZD3 =  DBUtility.SqlHelper.GetInt(r["BYZD3"]);
			  md.BYZD4 =  DBUtility.SqlHelper.GetDecimal(r["BYZD4"]);
			return md;
		}

		/// <summary>
		/// Preserves row order; an empty first table gives an empty list rather than null.
		/// </summary>
		private IList<Model.GUIGE2> GetList(DataSet ds)
		{

			List<Model.GUIGE2> md = new List<Model.GUIGE2>();
			foreach(DataRow r in ds.Tables[0].Rows)
				md.Add(GetModel(r));

			return md;
		}
		#endregion  ExtensionMethod

		#region 获取Combox的Data

		/// <summary>
		/// Unlike the other methods, returns the procedure's DataSet unmapped, with its table named
		/// tblMC, for binding directly to a combo box.
		/// </summary>
		public DataSet GetMC(string ggdm)
		{
			// Built through SqlHelper.MakeInParam under the name @dm with size 20, which differs
			// from the 6-character @GGDM used by the other methods.
			SqlParameter[] spParams=new SqlParameter[]{DBUtility.SqlHelper.MakeInParam("@dm",SqlDbType.VarChar,20,ggdm)};
			return DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer,"SP_GUIGE2_GetMc",spParams,"tblMC");
		}
		#endregion
	}
}
