/*
 * Reads and writes change-document detail rows, all through stored procedures on
 * SqlHelper.LocalSqlServer. Add and Update send the same twenty parameters in the same order,
 * turning null strings and DateTime.MinValue dates into DBNull. Delete, Exists and GetModel are
 * keyed by Change_MainID alone. Every read turns rows into models through the private
 * GetModel(DataRow), and both public GetList overloads wrap their DataSet with the private
 * GetList(DataSet). GetDetailsById and GetDetails return raw DataSets instead of model objects.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using IDAL;
using DBUtility;
using System.Collections.Generic;

namespace SQLServerDAL
{ 
	/// <summary>
	/// CustomerTypeChangeDocDetail数据访问类:CustomerTypeChangeDocDetail
	/// </summary>
	public class CustomerTypeChangeDocDetail:ICustomerTypeChangeDocDetail
	{
		/// <summary>
		/// The class keeps no fields; each call builds its own parameters, so no call depends on an
		/// earlier one.
		/// </summary>
		public CustomerTypeChangeDocDetail()
		{}
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.CustomerTypeChangeDocDetail model)
        {
            int rowsAffected;
            // Position in this array is what ties each value below to its procedure parameter.
            // Adding or reordering an entry means shifting every later index in the assignments
            // here and in Update, which repeats this list.
            SqlParameter[] parameters = {
					new SqlParameter("@Change_MainID", SqlDbType.VarChar,20),
					new SqlParameter("@Change_DetailID", SqlDbType.VarChar,20),
					new SqlParameter("@C_CustomerID", SqlDbType.VarChar,20),
					new SqlParameter("@C_OldLevel", SqlDbType.VarChar,20),
					new SqlParameter("@C_OldDiscount", SqlDbType.Decimal),
					new SqlParameter("@C_OldType", SqlDbType.VarChar,20),
					new SqlParameter("@C_OldTypeName", SqlDbType.VarChar,50),
					new SqlParameter("@C_NewType", SqlDbType.VarChar,20),
					new SqlParameter("@C_NewTypeName", SqlDbType.VarChar,50),
					new SqlParameter("@C_NewDisc", SqlDbType.Decimal),
					new SqlParameter("@C_AssureAmt", SqlDbType.Decimal),
					new SqlParameter("@C_WebSiteUrl", SqlDbType.VarChar,100),
					new SqlParameter("@BYZD1", SqlDbType.Int),
					new SqlParameter("@BYZD2", SqlDbType.Int),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD5", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD6", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD7", SqlDbType.DateTime),
					new SqlParameter("@BYZD8", SqlDbType.DateTime)};
            // Change_MainID through C_AssureAmt get no null check and are sent exactly as the
            // model holds them.
            parameters[0].Value = model.Change_MainID;
            parameters[1].Value = model.Change_DetailID;
            parameters[2].Value = model.C_CustomerID;
            parameters[3].Value = model.C_OldLevel;
            parameters[4].Value = model.C_OldDiscount;
            parameters[5].Value = model.C_OldType;
            parameters[6].Value = model.C_OldTypeName;
            parameters[7].Value = model.C_NewType;
            parameters[8].Value = model.C_NewTypeName;
            parameters[9].Value = model.C_NewDisc;
            parameters[10].Value = model.C_AssureAmt;
            // Optional string columns are sent as DBNull when null rather than as a C# null; the
            // same pattern covers BYZD3 to BYZD6.
            if (model.C_WebSiteUrl != null)
                parameters[11].Value = model.C_WebSiteUrl;
            else
                parameters[11].Value = DBNull.Value;
            // BYZD1 and BYZD2 get no null check either and go out as the model holds them.
            parameters[12].Value = model.BYZD1;
            parameters[13].Value = model.BYZD2;
            if (model.BYZD3 != null)
                parameters[14].Value = model.BYZD3;
            else
                parameters[14].Value = DBNull.Value;
            if (model.BYZD4 != null)
                parameters[15].Value = model.BYZD4;
            else
                parameters[15].Value = DBNull.Value;
            if (model.BYZD5 != null)
                parameters[16].Value = model.BYZD5;
            else
                parameters[16].Value = DBNull.Value;
            if (model.BYZD6 != null)
                parameters[17].Value = model.BYZD6;
            else
                parameters[17].Value = DBNull.Value;
            // DateTime.MinValue marks an unset date here, so a default DateTime is stored as NULL
            // instead of as that minimum date.
            if (model.BYZD7 != DateTime.MinValue)
                parameters[18].Value = model.BYZD7;
            else
                parameters[18].Value = DBNull.Value;
            if (model.BYZD8 != DateTime.MinValue)
                parameters[19].Value = model.BYZD8;
            else
                parameters[19].Value = DBNull.Value;
            // rowsAffected from the procedure call is the only success signal Add looks at.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerTypeChangeDocDetail_ADD", parameters, out rowsAffected);
            if (rowsAffected > 0)
            {
                // Success returns the document key Change_MainID, not Change_DetailID, so several
                // detail rows added under one document all return the same value. A zero count
                // returns null.
                return model.Change_MainID;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.CustomerTypeChangeDocDetail model)
        {
            int rowsAffected;
            // Same parameter list and index order as Add; the two must be kept in step.
            SqlParameter[] parameters = {	
					new SqlParameter("@Change_MainID", SqlDbType.VarChar,20),
					new SqlParameter("@Change_DetailID", SqlDbType.VarChar,20),
					new SqlParameter("@C_CustomerID", SqlDbType.VarChar,20),
					new SqlParameter("@C_OldLevel", SqlDbType.VarChar,20),
					new SqlParameter("@C_OldDiscount", SqlDbType.Decimal),
					new SqlParameter("@C_OldType", SqlDbType.VarChar,20),
					new SqlParameter("@C_OldTypeName", SqlDbType.VarChar,50),
					new SqlParameter("@C_NewType", SqlDbType.VarChar,20),
					new SqlParameter("@C_NewTypeName", SqlDbType.VarChar,50),
					new SqlParameter("@C_NewDisc", SqlDbType.Decimal),
					new SqlParameter("@C_AssureAmt", SqlDbType.Decimal),
					new SqlParameter("@C_WebSiteUrl", SqlDbType.VarChar,100),
					new SqlParameter("@BYZD1", SqlDbType.Int),
					new SqlParameter("@BYZD2", SqlDbType.Int),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD5", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD6", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD7", SqlDbType.DateTime),
					new SqlParameter("@BYZD8", SqlDbType.DateTime)};
            parameters[0].Value = model.Change_MainID;
            parameters[1].Value = model.Change_DetailID;
            parameters[2].Value = model.C_CustomerID;
            parameters[3].Value = model.C_OldLevel;
            parameters[4].Value = model.C_OldDiscount;
            parameters[5].Value = model.C_OldType;
            parameters[6].Value = model.C_OldTypeName;
            parameters[7].Value = model.C_NewType;
            parameters[8].Value = model.C_NewTypeName;
            parameters[9].Value = model.C_NewDisc;
            parameters[10].Value = model.C_AssureAmt;
            if (model.C_WebSiteUrl != null)
                parameters[11].Value = model.C_WebSiteUrl;
            else
                parameters[11].Value = DBNull.Value;
            parameters[12].Value = model.BYZD1;
            parameters[13].Value = model.BYZD2;
            if (model.BYZD3 != null)
                parameters[14].Value = model.BYZD3;
            else
                parameters[14].Value = DBNull.Value;
            if (model.BYZD4 != null)
                parameters[15].Value = model.BYZD4;
            else
                parameters[15].Value = DBNull.Value;
            if (model.BYZD5 != null)
                parameters[16].Value = model.BYZD5;
            else
                parameters[16].Value = DBNull.Value;
            if (model.BYZD6 != null)
                parameters[17].Value = model.BYZD6;
            else
                parameters[17].Value = DBNull.Value;
            if (model.BYZD7 != DateTime.MinValue)
                parameters[18].Value = model.BYZD7;
            else
                parameters[18].Value = DBNull.Value;
            if (model.BYZD8 != DateTime.MinValue)
                parameters[19].Value = model.BYZD8;
            else
                parameters[19].Value = DBNull.Value;
            // Returns true only when the procedure reports at least one affected row, so an update
            // that matches nothing gives false rather than an error.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerTypeChangeDocDetail_Update", parameters, out rowsAffected);
            return rowsAffected > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string Change_MainID)
        {
            int rowsAffected;
            SqlParameter[] parameters = {
					new SqlParameter("@Change_MainID", SqlDbType.VarChar,20)
			};
            parameters[0].Value = Change_MainID;
            // The only key passed is Change_MainID; true means the procedure reported at least one
            // affected row.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerTypeChangeDocDetail_Delete", parameters, out rowsAffected);
            return rowsAffected > 0;
        }

        /// <summary>
        /// 是否存在
        /// </summary>
        public bool Exists(string Change_MainID)
        {
            int rowsAffected;
            SqlParameter[] parameters = {
					new SqlParameter("@Change_MainID", SqlDbType.VarChar,20)
			};
            parameters[0].Value = Change_MainID;
            // Existence is read from the value RunProcedure returns, not from rowsAffected, and
            // only a value of exactly 1 counts as true.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerTypeChangeDocDetail_Exists", parameters, out rowsAffected) == 1;
        }
        
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.CustomerTypeChangeDocDetail GetModel(string Change_MainID)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@Change_MainID", SqlDbType.VarChar,20)			};
            parameters[0].Value = Change_MainID;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerTypeChangeDocDetail_GetModel", parameters, "ds");
            // Only the first row is used when several come back; an empty result gives null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow r = ds.Tables[0].Rows[0];
                // Reuses the private row mapper, so GetModel and both GetList overloads fill
                // objects the same way.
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
        public IList<Model.CustomerTypeChangeDocDetail> GetList()
        {
            // The list procedure takes no arguments, so an empty array is passed.
            SqlParameter[] parameters = new SqlParameter[0]
			;
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerTypeChangeDocDetail_GetList", parameters, "ds");
            // Wraps the whole first table in model objects, with no paging or filter applied here.
            return GetList(ds);
        }

        // <summary>
        // 获得分页数据列表
        // </summary>
        public IList<Model.CustomerTypeChangeDocDetail> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string recsql;
            // fldSort, the sort flag and strCondition go straight to PageList against the table,
            // with Change_MainID as the key column. PageList fills pageCount and count, and the
            // recsql text it returns is not used.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[CustomerTypeChangeDocDetail]", null, pageSize, pageIndex, fldSort, sort, strCondition, "Change_MainID", false, out pageCount, out count, out recsql);
            return GetList(ds);
        }


        /// <summary>
        /// 类属性赋值
        /// </summary>
        private Model.CustomerTypeChangeDocDetail GetModel(DataRow r)
        {
            // Column names must match what the procedures select. Each value goes through a typed
            // SqlHelper getter, which handles conversion from the raw cell.
            Model.CustomerTypeChangeDocDetail item = new Model.CustomerTypeChangeDocDetail();
            item.Change_MainID = DBUtility.SqlHelper.GetString(r["Change_MainID"]);
            item.Change_DetailID = DBUtility.SqlHelper.GetString(r["Change_DetailID"]);
            item.C_CustomerID = DBUtility.SqlHelper.GetString(r["C_CustomerID"]);
            item.C_OldLevel = DBUtility.SqlHelper.GetString(r["C_OldLevel"]);
            item.C_OldDiscount = DBUtility.SqlHelper.GetDecimal(r["C_OldDiscount"]);
            item.C_OldType = DBUtility.SqlHelper.GetString(r["C_OldType"]);
            item.C_OldTypeName = DBUtility.SqlHelper.GetString(r["C_OldTypeName"]);
            item.C_NewType = DBUtility.SqlHelper.GetString(r["C_NewType"]);
            item.C_NewTypeName = DBUtility.SqlHelper.GetString(r["C_NewTypeName"]);
            item.C_NewDisc = DBUtility.SqlHelper.GetDecimal(r["C_NewDisc"]);
            item.C_AssureAmt = DBUtility.SqlHelper.GetDecimal(r["C_AssureAmt"]);
            item.C_WebSiteUrl = DBUtility.SqlHelper.GetString(r["C_WebSiteUrl"]);
            item.BYZD1 = DBUtility.SqlHelper.GetInt(r["BYZD1"]);
            item.BYZD2 = DBUtility.SqlHelper.GetInt(r["BYZD2"]);
            item.BYZD3 = DBUtility.SqlHelper.GetString(r["BYZD3"]);
            item.BYZD4 = DBUtility.SqlHelper.GetString(r["BYZD4"]);
            item.BYZD5 = DBUtility.SqlHelper.GetString(r["BYZD5"]);
            item.BYZD6 = DBUtility.SqlHelper.GetString(r["BYZD6"]);
            item.BYZD7 = DBUtility.SqlHelper.GetDateTime(r["BYZD7"]);
            item.BYZD8 = DBUtility.SqlHelper.GetDateTime(r["BYZD8"]);
            return item;
        }

        /// <summary>
        /// 读取列表
        /// </summary>
        private IList<Model.CustomerTypeChangeDocDetail> GetList(DataSet ds)
        {
            // A result with no rows gives an empty list, never null; only the first table of the
            // DataSet is read.
            List<Model.CustomerTypeChangeDocDetail> list = new List<Model.CustomerTypeChangeDocDetail>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                list.Add(GetModel(r));
            }
            return list;
        }
        #endregion  BasicMethod

        /// <summary>
        /// 获取明细行
        /// </summary>
        /// <param name="id">明细单杆ID</param>
        public DataSet GetDetailsById(string id)
        {
            // Both detail lookups pass one @id input parameter built by MakeInParam and name the
            // returned table "tblDetails"; they differ only in the procedure they call.
            SqlParameter[] paramters = { SqlHelper.MakeInParam("@id", SqlDbType.VarChar, 20, id) };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_CustomerTypeChangeDocDetail_GetDetailsById", paramters, "tblDetails");
        }

        /// <summary>
        /// 获取明细行
        /// </summary>
        /// <param name="id">明细单杆ID</param>
        public DataSet GetDetails(string id)
        {
            SqlParameter[] paramters = { SqlHelper.MakeInParam("@id", SqlDbType.VarChar, 20, id) };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_CustomerTypeChangeDocDetail_GetDetails", paramters, "tblDetails");
        }
    }
}
