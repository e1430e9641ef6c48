/*
 * Maps PresentCouponMain rows to and from Model.PresentCouponMain through stored procedures on
 * SqlHelper.LocalSqlServer, one procedure per operation. Each writer builds a fixed,
 * index-addressed SqlParameter array, turns null strings and DateTime.MinValue dates into DBNull,
 * and judges success from the count the helper hands back. Reads come back as a DataSet whose
 * first table is turned into models by the private GetModel(DataRow) and GetList(DataSet) pair, so
 * each model-returning procedure must return the column names those two index. GetMain and
 * GetMainById return raw DataSets instead, and GetNewID reads a new document number from GETDM's
 * output parameter.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Data.SqlClient;
using DBUtility;
using IDAL;
using Model;

namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:PresentCouponMain
	/// </summary>
	public class PresentCouponMain:IPresentCouponMain
	{
		public PresentCouponMain()
		{}
		#region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.PresentCouponMain model)
        {
            // Filled by the helper after the procedure runs; only a positive value is treated as a
            // successful insert.
            int count;
            // Values below are assigned by array index, so inserting or reordering a parameter
            // means shifting every later index. No @PC_Check is sent here; Update is the only
            // writer that sends it.
            SqlParameter[] parms = new SqlParameter[]{
					new SqlParameter("@PC_ID", SqlDbType.VarChar,20),
					new SqlParameter("@PC_Creator", SqlDbType.VarChar,20),
					new SqlParameter("@PC_CreateDate", SqlDbType.DateTime),
					new SqlParameter("@PC_Checker", SqlDbType.VarChar,20),
					new SqlParameter("@PC_CheckDate", SqlDbType.DateTime),
					new SqlParameter("@PC_Note", SqlDbType.VarChar,200),
					new SqlParameter("@PC_Field1", SqlDbType.VarChar,20),
					new SqlParameter("@PC_Field2", SqlDbType.VarChar,20)};
            // The key, creator and create date are assigned without the null check that the
            // optional fields below get.
            parms[0].Value = model.PC_ID;
            parms[1].Value = model.PC_Creator;
            parms[2].Value = model.PC_CreateDate;
            if (model.PC_Checker != null)
                parms[3].Value = model.PC_Checker;
            else parms[3].Value = DBNull.Value;
            // DateTime.MinValue stands for "no check date", so an unset PC_CheckDate is sent as
            // NULL rather than as the MinValue timestamp.
            if (model.PC_CheckDate != DateTime.MinValue)
                parms[4].Value = model.PC_CheckDate;
            else parms[4].Value = DBNull.Value;
            if (model.PC_Note != null)
                parms[5].Value = model.PC_Note;
            else parms[5].Value = DBNull.Value;
            if (model.PC_Field1 != null)
                parms[6].Value = model.PC_Field1;
            else parms[6].Value = DBNull.Value;
            if (model.PC_Field2 != null)
                parms[7].Value = model.PC_Field2;
            else parms[7].Value = DBNull.Value;
            // The DataSet-free overload is used; only the out count matters to the caller.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PresentCouponMain_ADD", parms, out count);
            // Returning the caller's own PC_ID signals success; any count of 0 or less gives null.
            if (count > 0)
                return model.PC_ID;
            else return null;

        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.PresentCouponMain model)
        {
            int count;
            SqlParameter[] parms = new SqlParameter[]{
					new SqlParameter("@PC_ID", SqlDbType.VarChar,20),
					new SqlParameter("@PC_Creator", SqlDbType.VarChar,20),
					new SqlParameter("@PC_CreateDate", SqlDbType.DateTime),
					new SqlParameter("@PC_Check", SqlDbType.SmallInt),
					new SqlParameter("@PC_Checker", SqlDbType.VarChar,20),
					new SqlParameter("@PC_CheckDate", SqlDbType.DateTime),
					new SqlParameter("@PC_Note", SqlDbType.VarChar,200),
					new SqlParameter("@PC_Field1", SqlDbType.VarChar,20),
					new SqlParameter("@PC_Field2", SqlDbType.VarChar,20)};
            parms[0].Value = model.PC_ID;
            parms[1].Value = model.PC_Creator;
            parms[2].Value = model.PC_CreateDate;
            // PC_Check is sent unconditionally as SmallInt; a model that never set it sends its
            // default value.
            parms[3].Value = model.PC_Check;
            if (model.PC_Checker != null)
                parms[4].Value = model.PC_Checker;
            else parms[4].Value = DBNull.Value;
            if (model.PC_CheckDate != DateTime.MinValue)
                parms[5].Value = model.PC_CheckDate;
            else parms[5].Value = DBNull.Value;
            if (model.PC_Note != null)
                parms[6].Value = model.PC_Note;
            else parms[6].Value = DBNull.Value;
            if (model.PC_Field1 != null)
                parms[7].Value = model.PC_Field1;
            else parms[7].Value = DBNull.Value;
            if (model.PC_Field2 != null)
                parms[8].Value = model.PC_Field2;
            else parms[8].Value = DBNull.Value;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PresentCouponMain_Update", parms, out count);
            // False when the procedure reports no affected row, for example when no record has
            // this PC_ID.
            return count > 0;

        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string PC_ID)
        {
            int count;
            SqlParameter[] parms = new SqlParameter[]{
					new SqlParameter("@PC_ID", SqlDbType.VarChar,20)			};
            parms[0].Value = PC_ID;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PresentCouponMain_Delete", parms, out count);
            // Same success rule as Update: a count of 0 means nothing was deleted.
            return count > 0;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string PC_ID)
        {
            int count;
            SqlParameter[] parms = new SqlParameter[]{
					new SqlParameter("@PC_ID", SqlDbType.VarChar,20)			};
            parms[0].Value = PC_ID;
            // Here the answer comes from the helper's return value, not from count; only exactly 1
            // means the record exists, so 0 or any other number gives false.
            int result = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_PresentCouponMain_Exists", parms, out count);
            return result == 1;
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.PresentCouponMain GetModel(string PC_ID)
        {

            SqlParameter[] parms = new SqlParameter[]{
					new SqlParameter("@PC_ID", SqlDbType.VarChar,20)			};
            parms[0].Value = PC_ID;

            // The "ds" argument names the table inside the returned DataSet; the code reads it
            // positionally as Tables[0].
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PresentCouponMain_GetModel", parms, "ds");
            // Only the first row is used, so if the procedure returns several rows for one PC_ID
            // the rest are ignored.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow row;
                row = ds.Tables[0].Rows[0];
                return GetModel(row);

            }
            // An empty result gives null rather than an empty model, so callers must check for
            // null.
            return null;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <returns></returns>
        public IList<Model.PresentCouponMain> GetList()
        {
            // An empty parameter array still goes through the procedure call; an empty first table
            // yields an empty list, never null.
            return GetList(SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PresentCouponMain_GetList", new SqlParameter[] { }, "ds"));
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="pageSize">pageSize</param>
        /// <param name="pageIndex">pageIndex</param>
        /// <param name="fldSort">排序字段</param>
        /// <param name="sort">是否排序</param>
        /// <param name="pageCount">返回的总页数</param>
        /// <param name="count">返回的数据总数</param>
        /// <returns></returns>
        public IList<Model.PresentCouponMain> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string attSQL;
            // PageList works on the [PresentCouponMain] table with PC_ID as the key column and
            // fills the page and record totals; the extra SQL string it returns through attSQL is
            // discarded.
            return GetList(SqlHelper.PageList(SqlHelper.LocalSqlServer, "[PresentCouponMain]", null, pageSize, pageIndex, fldSort, sort, strCondition, "PC_ID", false, out pageCount, out count, out attSQL));
        }


        #endregion  BasicMethod

        #region 私有方法
        //GetModel的私有方法
        private Model.PresentCouponMain GetModel(System.Data.DataRow r)
        {
            // Converts each column through SqlHelper's typed getters, so each column named here
            // must exist in every DataRow passed in or the indexer throws.
            Model.PresentCouponMain model = new Model.PresentCouponMain();
            model.PC_ID = SqlHelper.GetString(r["PC_ID"]);
            model.PC_Creator = SqlHelper.GetString(r["PC_Creator"]);
            model.PC_CreateDate = SqlHelper.GetDateTime(r["PC_CreateDate"]);
            // PC_Check is read with GetInt even though Update sends it as SmallInt.
            model.PC_Check = SqlHelper.GetInt(r["PC_Check"]);
            model.PC_Checker = SqlHelper.GetString(r["PC_Checker"]);
            model.PC_CheckDate = SqlHelper.GetDateTime(r["PC_CheckDate"]);
            model.PC_Note = SqlHelper.GetString(r["PC_Note"]);
            model.PC_Field1 = SqlHelper.GetString(r["PC_Field1"]);
            model.PC_Field2 = SqlHelper.GetString(r["PC_Field2"]);
            return model;
        }

        private IList<Model.PresentCouponMain> GetList(DataSet ds)
        {
            List<Model.PresentCouponMain> modelList = new List<Model.PresentCouponMain>();

            // Only the first table is read; each row becomes one model, in the order the procedure
            // returned them.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                modelList.Add(GetModel(row));
            }
            return modelList;
        }

        #endregion
        

		/// <summary>
        /// 返回新建单号
		/// </summary>
		/// <returns></returns>
        public string GetNewID()
        {

            // outMessage only seeds @RES; the procedure writes the real value into it.
            int outMessage = 0;
            SqlParameter[] id = new SqlParameter[] 
            {
                SqlHelper.MakeInParam("@m",SqlDbType.VarChar,20, "300400111"),
                SqlHelper.MakeInParam("@RES",SqlDbType.VarChar,20, outMessage)
            };
            // MakeInParam builds @RES as input, so its direction is switched to Output before the
            // call; without this the generated number would not come back.
            id[1].Direction = ParameterDirection.Output;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "GETDM", id);
            // The output value is read after RunProcedure returns and turned into a string for the
            // caller.
            return id[1].Value.ToString();
        }

        /// <summary>
        /// 取赠送单据
        /// </summary>
        /// <param name="startIndex">开始序号</param>
        /// <param name="pageSize">页记录数</param>
        /// <param name="where">条件</param>
        /// <param name="recordCount">总记录数</param>
        /// <returns>赠送单据表</returns>
        public DataSet GetMain(int startIndex, int pageSize, string where, out int recordCount)
        {
            SqlParameter[] parms = 
            {
                SqlHelper.MakeInParam("@startIndex", SqlDbType.Int, 4, startIndex),
                SqlHelper.MakeInParam("@pageSize", SqlDbType.Int, 4, pageSize),
                SqlHelper.MakeInParam("@where", SqlDbType.VarChar, 200, where),
                SqlHelper.MakeInParam("@recordCount", SqlDbType.Int, 4)
            };
            // Marks @recordCount as output before the call so the procedure can return the total
            // row count alongside the page.
            parms[3].Direction = ParameterDirection.Output;
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_PresentCouponMain_GetMain", parms, "tblMain");
            // The total is only available after execution, which is why it is read after
            // RunProcedure and copied into the out argument.
            recordCount = Convert.ToInt32(parms[3].Value);
            return ds;
        }

        /// <summary>
        /// 取赠送单据 by id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataSet GetMainById(string id)
        {
            SqlParameter[] parms = 
            {
                SqlHelper.MakeInParam("@id", SqlDbType.VarChar, 20, id)
            };
            // Returns the DataSet as-is, with its table named "tblMain", leaving the caller to
            // read the columns.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_PresentCouponMain_GetMainId", parms, "tblMain");
            return ds;
        }
	}
}
