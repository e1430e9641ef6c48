/*
 * Reads and writes brand records in the PINPAI table, mapping them to and from Model.PINPAI. Most
 * operations call stored procedures through SqlHelper.RunProcedure against
 * SqlHelper.LocalSqlServer, and success is judged from the count it returns. Reads land in a
 * DataSet whose first table is turned into models by the private GetModel(DataRow) and
 * GetList(DataSet) helpers. Paging goes through SqlHelper.PageList, and two methods run raw
 * SELECTs that return an unmapped DataSet.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using IDAL;
using DBUtility;
using System.Collections.Generic;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:PINPAI
	/// </summary>
	public class PINPAI:IPINPAI
	{
		#region  BasicMethod

		#region  ExtensionMethod

		#region ADO.NET 2.0
		/// <summary>
		/// 增加一条数据
		/// </summary>
        public string Add(Model.PINPAI model)
        {
            // Filled by RunProcedure's out parameter; Add treats any value above zero as success.
            int result;
            // The code below fills these by index, so sp[0] to sp[6] must stay in the order @PPDM
            // to @BYZD4; the sizes 20, 50, 1, 20 and 20 bound the varchar values.
            SqlParameter[] sp =
            {
                new SqlParameter("@PPDM",SqlDbType.VarChar,20),
				new SqlParameter("@PPMC",SqlDbType.VarChar,50),
				new SqlParameter("@XTMR",SqlDbType.VarChar,1),
				new SqlParameter("@BYZD1",SqlDbType.VarChar,20),
				new SqlParameter("@BYZD2",SqlDbType.VarChar,20),
				new SqlParameter("@BYZD3",SqlDbType.Int),
				new SqlParameter("@BYZD4",SqlDbType.Decimal)};
			
            // PPDM is sent exactly as given, with no DBNull substitution, unlike the four string
            // fields after it.
            sp[0].Value = model.PPDM;
            // ADO.NET treats a parameter whose Value is null as not supplied, not as SQL NULL, so
            // a missing string is sent as DBNull.Value.
            if (model.PPMC != null)
                sp[1].Value = model.PPMC;
            else
                sp[1].Value = DBNull.Value;
            if (model.XTMR != null)
                sp[2].Value = model.XTMR;
            else
                sp[2].Value = DBNull.Value;
            if (model.BYZD1 != null)
                sp[3].Value = model.BYZD1;
            else
                sp[3].Value = DBNull.Value;
            if (model.BYZD2 != null)
                sp[4].Value = model.BYZD2;
            else
                sp[4].Value = DBNull.Value;
            // BYZD3 and BYZD4 are assigned directly, with no DBNull branch.
            sp[5].Value = model.BYZD3;
            sp[6].Value = model.BYZD4;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PINPAI_ADD", sp, out result);
            // On success the caller gets back the key it supplied: a model with PPDM "A01" returns
            // "A01". A result of zero or less returns null.
            if (result > 0)
                return model.PPDM;
            else
                return null;
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
        public bool Update(Model.PINPAI model)
        {
            int result;
            // Uses the same seven parameters, in the same order, as Add. @PPDM picks the row to
            // change.
            SqlParameter[] sp =
            {
                new SqlParameter("@PPDM",SqlDbType.VarChar,20),
				new SqlParameter("@PPMC",SqlDbType.VarChar,50),
				new SqlParameter("@XTMR",SqlDbType.VarChar,1),
				new SqlParameter("@BYZD1",SqlDbType.VarChar,20),
				new SqlParameter("@BYZD2",SqlDbType.VarChar,20),
				new SqlParameter("@BYZD3",SqlDbType.Int),
				new SqlParameter("@BYZD4",SqlDbType.Decimal)};

            sp[0].Value = model.PPDM;
            if (model.PPMC != null)
                sp[1].Value = model.PPMC;
            else
                sp[1].Value = DBNull.Value;
            if (model.XTMR != null)
                sp[2].Value = model.XTMR;
            else
                sp[2].Value = DBNull.Value;
            if (model.BYZD1 != null)
                sp[3].Value = model.BYZD1;
            else
                sp[3].Value = DBNull.Value;
            if (model.BYZD2 != null)
                sp[4].Value = model.BYZD2;
            else
                sp[4].Value = DBNull.Value;
            sp[5].Value = model.BYZD3;
            sp[6].Value = model.BYZD4;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PINPAI_Update", sp, out result);
            // True only for a positive count, so an update that matched no row gives false.
            return result > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string PPDM)
        {

            int result;
            SqlParameter[] sp =
            {
                new SqlParameter("@PPDM",SqlDbType.VarChar,20)
            };
            sp[0].Value = PPDM;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PINPAI_Delete", sp, out result);
            // True only for a positive count, so deleting an absent PPDM gives false.
            return result > 0;
        }

        public bool Exists(string PPDM)
        {
            int result;
            SqlParameter[] sp =
           {
                new SqlParameter("@PPDM",SqlDbType.VarChar,20)
            };
            sp[0].Value = PPDM;
            // Unlike the methods above, this tests RunProcedure's own return value, not the out
            // result, and is true only when that value is exactly 1.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PINPAI_Exists", sp, out result) == 1;
        }



        /// <summary>
        /// 得到一个对象实体 -
        /// </summary>
        public Model.PINPAI GetModel(string PPDM)
        {
            SqlParameter[] sp =
            {
                 new SqlParameter("@PPDM",SqlDbType.VarChar,20)
			};
            sp[0].Value = PPDM;
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PINPAI_GetModel", sp, "ds");
			// Only the first row of the first table is mapped and any further rows are ignored. An
			// empty result returns null instead of an empty model.
			if(ds.Tables[0].Rows.Count > 0)
			{
				DataRow r = ds.Tables[0].Rows[0];
				return this.GetModel(r);
			}
			else
			{
				return null;
			}
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.PINPAI> GetList()
        {
            // The list procedure takes no parameters, so an empty array is passed.
            SqlParameter[] sp = new SqlParameter[0];
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PINPAI_GetList", sp, "ds");
            return this.GetList(ds);
        }

        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public IList<Model.PINPAI> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string strlist;
            // SqlHelper.PageList does the paging over [PINPAI] with PPDM as the key column, and
            // fills pageCount and count for the caller. The strlist output is discarded.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[PINPAI]", null, pageSize, pageIndex, fldSort, sort, strCondition,"PPDM", false, out pageCount, out count, out strlist);
            return this.GetList(ds);
        }

        #region ==========私有方法区  HARD CODE==========


        /// <summary>
        /// Shared by GetModel(string) and both GetList overloads. Columns are read by name, so a
        /// result set missing any of the seven columns makes the DataRow indexer throw.
        /// </summary>
        private Model.PINPAI GetModel(DataRow r)
		{
            Model.PINPAI model = new Model.PINPAI();
			model.PPDM=SqlHelper.GetString(r["PPDM"]);
			model.PPMC=SqlHelper.GetString(r["PPMC"]);
			model.XTMR=SqlHelper.GetString(r["XTMR"]);
			model.BYZD1=SqlHelper.GetString(r["BYZD1"]);
			model.BYZD2=SqlHelper.GetString(r["BYZD2"]);
			model.BYZD3=SqlHelper.GetInt(r["BYZD3"]);
			model.BYZD4=SqlHelper.GetDecimal(r["BYZD4"]);
			return model;
		}

        /// <summary>
        /// Keeps row order. An empty first table gives an empty list, not null.
        /// </summary>
        private IList<Model.PINPAI> GetList(DataSet ds)
		{
            IList<Model.PINPAI> list = new List<Model.PINPAI>();
            foreach (DataRow row in ds.Tables[0].Rows)
			{
				list.Add(this.GetModel(row));
           }
			return list;
		}
		#endregion
		#endregion

        public DataSet GetYearList()
        {
            // Raw SQL against the shangpin table, returning each distinct byzd8 value in an
            // unmapped DataSet.
            return DBUtility.SqlHelper.Query(SqlHelper.LocalSqlServer, "select distinct byzd8 from shangpin");
        }

        public DataSet GetPinPai()
        {
            // Returns the distinct PPDM and PPMC pairs in an unmapped DataSet, without going
            // through GetModel.
            return DBUtility.SqlHelper.Query(SqlHelper.LocalSqlServer, "select distinct PPDM,PPMC from PINPAI");
        }
        #endregion
		#endregion
	}
}
