/*
 * Maps Model.GROUP2 objects to and from SQL Server for the IGROUP2 contract. Each public call
 * builds a SqlParameter array and passes it to SqlHelper against the LocalSqlServer connection.
 * Add, Update and Delete call stored procedures named sp_GROUP2_* and judge success from the out
 * result count, while Exists reads the procedure's return value instead. Reads fetch a DataSet and
 * pass its first table through the private GetList(DataSet) and GetModel(DataRow) helpers, so
 * those column names must match what the procedures and the [GROUP2] paging query return. The
 * class keeps no state between calls.
 */
namespace SQLServerDAL{
	using System; 
	using System.Data; 
	using System.Data.SqlClient; 
	using System.Text; 
	using System.Collections.Generic; 
	using DBUtility;//Please add references 
	using IDAL;

	public class GROUP2 : IGROUP2
	{
		#region  BasicMethod

		public GROUP2()
		{}
    
		/// <summary>
		/// Returns the GPDM key when sp_GROUP2_ADD reports more than zero rows through result,
		/// otherwise null, so callers test the return for null to detect failure.
		/// </summary>
		public string  Add(Model.GROUP2 model ){
			int result;
			SqlParameter[] spParams=new SqlParameter[6];
			spParams[0]=new SqlParameter("@GPDM", SqlDbType.VarChar,6);
			spParams[1]=new SqlParameter("@GPMC", SqlDbType.VarChar,50);
			spParams[2]=new SqlParameter("@BYZD1", SqlDbType.VarChar,20);
			spParams[3]=new SqlParameter("@BYZD2", SqlDbType.VarChar,20);
			spParams[4]=new SqlParameter("@BYZD3", SqlDbType.Int);
			spParams[5]=new SqlParameter("@BYZD4", SqlDbType.Decimal);

			spParams[0].Value = model.GPDM;
			// Null strings become DBNull.Value because a SqlParameter whose Value is plain null is
			// treated as not supplied rather than as SQL NULL.
			if(model.GPMC != null)
				spParams[1].Value = model.GPMC;
			else 
				spParams[1].Value = DBNull.Value;
			if(model.BYZD1 != null)
				spParams[2].Value = model.BYZD1;
			else 
				spParams[2].Value = DBNull.Value;
			if(model.BYZD2 != null)
				spParams[3].Value = model.BYZD2;
			else 
				spParams[3].Value = DBNull.Value;
			// BYZD3 and BYZD4 are assigned directly with no DBNull branch, unlike the three string
			// fields above.
			spParams[4].Value = model.BYZD3;
			spParams[5].Value = model.BYZD4;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_GROUP2_ADD" ,spParams, out result );

			if(result>0)
				return model.GPDM;
			else
				return null;
		}

		/// <summary>
		/// Sends the same six parameters as Add, and returns true only when sp_GROUP2_Update
		/// reports at least one affected row, so an unknown GPDM gives false rather than an
		/// exception.
		/// </summary>
		public bool  Update(Model.GROUP2 model){
			int result;
			SqlParameter[] spParams=new SqlParameter[6];
			spParams[0]=new SqlParameter("@GPDM", SqlDbType.VarChar,6);
			spParams[1]=new SqlParameter("@GPMC", SqlDbType.VarChar,50);
			spParams[2]=new SqlParameter("@BYZD1", SqlDbType.VarChar,20);
			spParams[3]=new SqlParameter("@BYZD2", SqlDbType.VarChar,20);
			spParams[4]=new SqlParameter("@BYZD3", SqlDbType.Int);
			spParams[5]=new SqlParameter("@BYZD4", SqlDbType.Decimal);

			spParams[0].Value = model.GPDM;
			if(model.GPMC != null)
				spParams[1].Value = model.GPMC;
			else 
				spParams[1].Value = DBNull.Value;
			if(model.BYZD1 != null)
				spParams[2].Value = model.BYZD1;
			else 
				spParams[2].Value = DBNull.Value;
			if(model.BYZD2 != null)
				spParams[3].Value = model.BYZD2;
			else 
				spParams[3].Value = DBNull.Value;
			spParams[4].Value = model.BYZD3;
			spParams[5].Value = model.BYZD4;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_GROUP2_Update" ,spParams, out result );

			return result>0;
		}

		/// <summary>
		/// Returns true only if sp_GROUP2_Delete reports more than zero affected rows, so deleting
		/// a missing key returns false.
		/// </summary>
		public bool Delete(string GPDM ){
			int result;
			SqlParameter[] spParams=new SqlParameter[1];
			spParams[0]=new SqlParameter("@GPDM", SqlDbType.VarChar,6);

			spParams[0].Value = GPDM;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_GROUP2_Delete" ,spParams, out result );
			return result>0;
		}
        
		/// <summary>
		/// Ignores the out result and compares RunProcedure's return value to exactly 1, so 0 or
		/// any other value gives false.
		/// </summary>
		public bool  Exists(string GPDM  ){
			int result;
			SqlParameter[] spParams=new SqlParameter[1];
			spParams[0]=new SqlParameter("@GPDM", SqlDbType.VarChar,6);

			spParams[0].Value = GPDM;

			return 1==SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_GROUP2_Exists" ,spParams, out result );
		}
    

		/// <summary>
		/// Returns null when the procedure yields no rows; if it yields several, only the first row
		/// is mapped.
		/// </summary>
		public Model.GROUP2 GetModel(string GPDM )
		{
			SqlParameter[] spParams=new SqlParameter[1];
			spParams[0]=new SqlParameter("@GPDM", SqlDbType.VarChar,6);

			spParams[0].Value = GPDM;

			DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer,"sp_GROUP2_GetModel",spParams,"ds");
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

		public IList<Model.GROUP2> GetList(){
			// Empty array because sp_GROUP2_GetList is called with no arguments.
			SqlParameter[] spParams=new SqlParameter[]{};
			DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer,"sp_GROUP2_GetList",spParams,"ds");
			return (GetList(ds));
		}

		/// <summary>
		/// Delegates paging to SqlHelper.PageList on [GROUP2], with GPDM passed as the key column.
		/// The page count and total count come back through the out parameters, and the generated
		/// SQL text in strSql is discarded.
		/// </summary>
		public IList<Model.GROUP2> GetList(int pageSize,int pageIndex,string fldSort,bool sort,string strCondition,out int pageCount,out int count){
			string strSql;
			DataSet ds =  DBUtility.SqlHelper.PageList(DBUtility.SqlHelper.LocalSqlServer, "[GROUP2]", null,pageSize,pageIndex,fldSort,sort,strCondition,"GPDM",false,out pageCount,out count, out strSql);
			return (GetList(ds));
		}

		#endregion  BasicMethod

		#region  ExtensionMethod

		/// <summary>
		/// Reads all six columns by name, so a result set missing any of them makes the DataRow
		/// indexer throw ArgumentException.
		/// </summary>
		private Model.GROUP2 GetModel(DataRow r)
		{
			Model.GROUP2 md = new Model.GROUP2();
			  md.GPDM =  DBUtility.SqlHelper.GetString(r["GPDM"]);
			  md.GPMC = DBUtility.SqlHelper.GetString(r["GPMC"]);
			  md.BYZD1 = DBUtility.SqlHelper.GetString(r["BYZD1"]);
			  md.BYZD2 = DBUtility.SqlHelper.GetString(r["BYZD2"]);
			  md.BYZD3 =  DBUtility.SqlHelper.GetInt(r["BYZD3"]);
			  md.BYZD4 =  DBUtility.SqlHelper.GetDecimal(r["BYZD4"]);
			return md;
		}

		/// <summary>
		/// Keeps the row order of the first table; an empty table yields an empty list, not null.
		/// </summary>
		private IList<Model.GROUP2> GetList(DataSet ds)
		{

			List<Model.GROUP2> md = new List<Model.GROUP2>();
			foreach(DataRow r in ds.Tables[0].Rows)
				md.Add(GetModel(r));

			return md;
		}
		#endregion  ExtensionMethod
	}
}
