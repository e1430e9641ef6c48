/*
 * Maps ProductsDP rows to and from Model.ProductsDP through stored procedures on
 * SqlHelper.LocalSqlServer, one procedure per operation. Writers fill a fixed, index-addressed
 * SqlParameter array, send DBNull for null strings and for a DateTime.MinValue create date, and
 * treat a positive count from the helper as success. Model reads pass a DataSet's first table
 * through the private GetModel(DataRow) and GetList(DataSet) pair, which index columns by name.
 * The other public methods count the rows GetByDpType gets back, read a new ID from GETDM through
 * an output parameter, or return paged DataSets together with a total record count from an output
 * parameter.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using DBUtility;
using IDAL;
using Model;
using System.Collections;


namespace SQLServerDAL
{

    /// <summary>
    /// 数据访问类:ProductsDP
    /// </summary>
    public class ProductsDP : IProductsDP
    {
        public ProductsDP()
        { }


        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.ProductsDP model)
        {
            // Set by the helper after the insert; only a positive value counts as success.
            int count;
            // Values are assigned by array index below, so a new or reordered parameter requires
            // shifting every later index. Add sends no @PDP_ISDEL; Update is the only writer that
            // sends it.
            SqlParameter[] parms = new SqlParameter[]{
                    new SqlParameter("@PDP_ID", SqlDbType.VarChar,20),
                    new SqlParameter("@PDP_Name", SqlDbType.VarChar,255),
                    new SqlParameter("@PDP_Note", SqlDbType.VarChar,255),
                    new SqlParameter("@PDP_Photo", SqlDbType.VarChar,100),
                    new SqlParameter("@PDP_Create", SqlDbType.DateTime),
                    new SqlParameter("@DP_Type", SqlDbType.Int) ,
                    new SqlParameter("@BYZD1", SqlDbType.VarChar,100),
                    new SqlParameter("@BYZD2", SqlDbType.VarChar,100)
            };
            // The key is assigned without the null check used for the text fields that follow.
            parms[0].Value = model.PDP_ID;
            if (model.PDP_Name != null)
                parms[1].Value = model.PDP_Name;
            else parms[1].Value = DBNull.Value;
            if (model.PDP_Note != null)
                parms[2].Value = model.PDP_Note;
            else parms[2].Value = DBNull.Value;
            if (model.PDP_Photo != null)
                parms[3].Value = model.PDP_Photo;
            else parms[3].Value = DBNull.Value;
            // DateTime.MinValue is read as "no create date", so an unset PDP_Create is sent as
            // NULL.
            if (model.PDP_Create != DateTime.MinValue)
                parms[4].Value = model.PDP_Create;
            else parms[4].Value = DBNull.Value;
            // DP_Type is an int on both sides and sent unconditionally; an unset model sends its
            // default value.
            parms[5].Value = model.DP_Type;
            if (model.BYZD1 != null)
                parms[6].Value = model.BYZD1;
            else parms[6].Value = DBNull.Value;
            if (model.BYZD2 != null)
                parms[7].Value = model.BYZD2;
            else parms[7].Value = DBNull.Value;
            // Only the out count is used from this call.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ProductsDP_ADD", parms, out count);
            // Success returns the model's own PDP_ID; a count of 0 or less gives null.
            if (count > 0)
                return model.PDP_ID;
            else return null;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.ProductsDP model)
        {
            int count;
            SqlParameter[] parms = new SqlParameter[]{
                    new SqlParameter("@PDP_ID", SqlDbType.VarChar,20),
                    new SqlParameter("@PDP_Name", SqlDbType.VarChar,255),
                    new SqlParameter("@PDP_Note", SqlDbType.VarChar,255),
                    new SqlParameter("@PDP_Photo", SqlDbType.VarChar,100),
                    new SqlParameter("@PDP_ISDEL", SqlDbType.Int),
                    new SqlParameter("@PDP_Create", SqlDbType.DateTime),
                    new SqlParameter("@DP_Type", SqlDbType.Int) ,
                    new SqlParameter("@BYZD1", SqlDbType.VarChar,100),
                    new SqlParameter("@BYZD2", SqlDbType.VarChar,100)};
            parms[0].Value = model.PDP_ID;
            if (model.PDP_Name != null)
                parms[1].Value = model.PDP_Name;
            else parms[1].Value = DBNull.Value;
            if (model.PDP_Note != null)
                parms[2].Value = model.PDP_Note;
            else parms[2].Value = DBNull.Value;
            if (model.PDP_Photo != null)
                parms[3].Value = model.PDP_Photo;
            else parms[3].Value = DBNull.Value;
            // PDP_ISDEL is sent unconditionally as an int, so an update writes whatever value the
            // model holds, including its default.
            parms[4].Value = model.PDP_ISDEL;
            if (model.PDP_Create != DateTime.MinValue)
                parms[5].Value = model.PDP_Create;
            else parms[5].Value = DBNull.Value;
            parms[6].Value = model.DP_Type;
            if (model.BYZD1 != null)
                parms[7].Value = model.BYZD1;
            else parms[7].Value = DBNull.Value;
            if (model.BYZD2 != null)
                parms[8].Value = model.BYZD2;
            else parms[8].Value = DBNull.Value;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ProductsDP_Update", parms, out count);
            // False when the procedure reports no affected row, for example when no record has
            // this PDP_ID.
            return count > 0;

        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string PDP_ID)
        {
            int count;
            SqlParameter[] parms = new SqlParameter[]{
                    new SqlParameter("@PDP_ID", SqlDbType.VarChar,20)};
            parms[0].Value = PDP_ID;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ProductsDP_Delete", parms, out count);
            // A count of 0 means nothing was deleted and the method returns false.
            return count > 0;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string PDP_ID)
        {
            int count;
            SqlParameter[] parms = new SqlParameter[]{
                    new SqlParameter("@PDP_ID", SqlDbType.VarChar,20)};
            parms[0].Value = PDP_ID;
            // The answer comes from the helper's return value rather than count; only exactly 1
            // yields true.
            int result = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_ProductsDP_Exists", parms, out count);
            return result == 1;
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.ProductsDP GetModel(string PDP_ID)
        {

            SqlParameter[] parms = new SqlParameter[]{
					new SqlParameter("@PDP_ID", SqlDbType.VarChar,20)};
            parms[0].Value = PDP_ID;

            // "ds" names the result table, but the code below reads it positionally as Tables[0].
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ProductsDP_GetModel", parms, "ds");
            // Only the first row is mapped; any further rows are ignored.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow row;
                row = ds.Tables[0].Rows[0];
                return GetModel(row);
            }
            // No matching row gives null, so callers must check before using the model.
            return null;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <returns></returns>
        public IList<Model.ProductsDP> GetList()
        {
            // An empty parameter array; an empty first table gives an empty list, not null.
            return GetList(SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ProductsDP_GetList", new SqlParameter[] { }, "ds"));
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
        public IList<Model.ProductsDP> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string attSQL;
            // PageList pages over [ProductsDP] using PDP_ID as the key column and fills the page
            // and record totals; its attSQL output is not used.
            return GetList(SqlHelper.PageList(SqlHelper.LocalSqlServer, "[ProductsDP]", null, pageSize, pageIndex, fldSort, sort, strCondition, "PDP_ID", false, out pageCount, out count, out attSQL));
        }


        #endregion  BasicMethod

        #region 私有方法
        //GetModel的私有方法
        private Model.ProductsDP GetModel(System.Data.DataRow r)
        {
            // Each column is converted by a SqlHelper typed getter; the DataRow must contain every
            // column named here or the indexer throws.
            Model.ProductsDP model = new Model.ProductsDP();
            model.PDP_ID = SqlHelper.GetString(r["PDP_ID"]);
            model.PDP_Name = SqlHelper.GetString(r["PDP_Name"]);
            model.PDP_Note = SqlHelper.GetString(r["PDP_Note"]);
            model.PDP_Photo = SqlHelper.GetString(r["PDP_Photo"]);
            // PDP_ISDEL and DP_Type are both read with GetInt, matching the int parameters the
            // writers send.
            model.PDP_ISDEL = SqlHelper.GetInt(r["PDP_ISDEL"]);
            model.PDP_Create = SqlHelper.GetDateTime(r["PDP_Create"]);
            model.DP_Type = SqlHelper.GetInt(r["DP_Type"]);
            model.BYZD1 = SqlHelper.GetString(r["BYZD1"]);
            model.BYZD2 = SqlHelper.GetString(r["BYZD2"]);
            return model;
        }

        private IList<Model.ProductsDP> GetList(DataSet ds)
        {
            List<Model.ProductsDP> modelList = new List<Model.ProductsDP>();

            // Only the first table is read, one model per row, in result order.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                modelList.Add(GetModel(row));
            }
            return modelList;
        }

        #endregion



        /// <summary>
        /// 返回指定类别的套装数量
        /// </summary>
        /// <returns></returns>
        public int GetByDpType(string id)
        {
            // The id string is passed as VarChar(20) under the @DP_Type name.
            SqlParameter[] parms = 
            {
                SqlHelper.MakeInParam("@DP_Type", SqlDbType.VarChar,20, id)
            };
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_ProductsDP_GetByDpType", parms, "tbl");
            // The count is the number of rows the procedure returned, not a scalar it computed; an
            // empty table gives 0.
            return ds.Tables[0].Rows.Count;
        }



        /// <summary>
        /// 得到最大ID
        /// </summary>
        public string GetNewCollocationId()
        {
            // outMessage only seeds @RES; GETDM writes the real value into it.
            int outMessage = 0;
            SqlParameter[] id = new SqlParameter[] 
            {
                SqlHelper.MakeInParam("@m",SqlDbType.VarChar,20, "200300111"),
                SqlHelper.MakeInParam("@RES",SqlDbType.VarChar,20,outMessage)
            };
            // MakeInParam creates @RES as input, so its direction must be switched to Output
            // before the call or the new ID would not come back.
            id[1].Direction = ParameterDirection.Output;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "GETDM", id);
            // The generated ID is read from the output parameter after RunProcedure returns and
            // handed back as a string.
            return id[1].Value.ToString();



        }

        /// <summary>
        /// 取预设的服装搭配
        /// </summary>
        /// <param name="startIndex">开始记录数</param>
        /// <param name="pageSize">一页记录数</param>
        /// <param name="where">条件</param>
        /// <param name="recordCount">总记录数</param>
        /// <returns>服装搭配表</returns>
        public DataSet GetClothesCollocation(int startIndex, int pageSize, string where, out int recordCount)
        {
            SqlParameter[] parms = 
            {
                SqlHelper.MakeInParam("@startIndex", SqlDbType.Int, 4, startIndex),
                SqlHelper.MakeInParam("@pageSize", SqlDbType.Int, 4, pageSize),
                SqlHelper.MakeInParam("@where", SqlDbType.VarChar, 200, where),
                SqlHelper.MakeInParam("@recordCount", SqlDbType.Int, 4)
            };
            // Switching @recordCount to Output before the call lets the procedure report the total
            // matching rows while returning only one page.
            parms[3].Direction = ParameterDirection.Output;
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_ClothesCollocation_GetClothesCollocation", parms, "tblClothesCollocation");
            // The total is readable only after execution, so it is taken from the parameter after
            // RunProcedure returns.
            recordCount = Convert.ToInt32(parms[3].Value);
            return ds;

        }


        /// <summary>
        /// Same paging contract as GetClothesCollocation, but the procedure's result is loaded
        /// through RunProcedureWithOutTableName, so its tables are not given the
        /// "tblClothesCollocation" name.
        /// </summary>
        public DataSet GetClothesCollocationAndDetails(int startIndex, int pageSize, string where, out int recordCount)
        {
            SqlParameter[] parms = 
            {
                SqlHelper.MakeInParam("@startIndex", SqlDbType.Int, 4, startIndex),
                SqlHelper.MakeInParam("@pageSize", SqlDbType.Int, 4, pageSize),
                SqlHelper.MakeInParam("@where", SqlDbType.VarChar,200, where),
                SqlHelper.MakeInParam("@recordCount", SqlDbType.Int, 4)
            };
            // @recordCount must be set to Output before the call so the total can be read back
            // below.
            parms[3].Direction = ParameterDirection.Output;
            DataSet ds = SqlHelper.RunProcedureWithOutTableName(SqlHelper.LocalSqlServer, "SP_ClothesCollocation_GetClothesCollocationAndDetails", parms);
            // The total record count is taken from the output parameter after execution.
            recordCount = Convert.ToInt32(parms[3].Value);
            return ds;
        }
    }
}
