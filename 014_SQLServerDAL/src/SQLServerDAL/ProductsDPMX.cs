/*
 * Maps ProductsDPMX records to and from SQL Server by calling stored procedures through SqlHelper
 * on the LocalSqlServer connection, with one procedure per operation. Writes build a fixed
 * SqlParameter array and fill it by index, so the order of the entries must match the index
 * assignments that follow them. Reads come back as a DataSet, and the private GetModel(DataRow)
 * and GetList(DataSet) turn its first table into models row by row; the single-record, full-list
 * and paged lookups all share them. GetByDpId is the exception and returns its DataSet
 * unconverted. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DBUtility;//Please add references
using IDAL;
namespace SQLServerDAL
{
    /// <summary>
    /// 数据访问类:ProductsDPMX
    /// </summary>
    public class ProductsDPMX : IProductsDPMX
    {
        public ProductsDPMX()
        { }
        #region  ExtensionMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.ProductsDPMX model)
        {
             int result;
             // Positions are fixed: index 0 is the key, 1 to 5 are set directly, and 6 and 7 are
             // the nullable strings. Adding a column here means shifting every index assigned
             // after it.
             SqlParameter[] parameters ={
					new SqlParameter("@PMX_ID", SqlDbType.Int),
					new SqlParameter("@PMX_MID", SqlDbType.Int),
					new SqlParameter("@ProductID", SqlDbType.VarChar,50),
					new SqlParameter("@PMX_GG1", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD1", SqlDbType.Int),
					new SqlParameter("@BYZD2", SqlDbType.Int),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,100),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50)};
            // @PMX_ID is an output, so the new key comes from the procedure and any PMX_ID already
            // on the model is ignored.
            parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Value = model.PMX_MID;
            parameters[2].Value = model.ProductID;
            parameters[3].Value = model.PMX_GG1;
            parameters[4].Value = model.BYZD1;
            parameters[5].Value = model.BYZD2;
            // A null string is sent as DBNull.Value so the procedure receives SQL NULL; leaving
            // Value as null would make ADO.NET omit the parameter.
            if (model.BYZD3 != null)
                parameters[6].Value = model.BYZD3;
            else
                parameters[6].Value = DBNull.Value;
            if (model.BYZD4 != null)
                parameters[7].Value = model.BYZD4;
            else
                parameters[7].Value = DBNull.Value;

            // The out result is used only by its sign below, and the return value of RunProcedure
            // is ignored here.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ProductsDPMX_ADD", parameters, out result);
            // Example: if result comes back 1 and the procedure set @PMX_ID to 42, Add returns 42;
            // if result is 0 or less it returns 0, so callers treat 0 as no row added.
            if (result > 0)
            {
                return (int)parameters[0].Value;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.ProductsDPMX model)
        {
            int result;
            SqlParameter[] parameters ={
					new SqlParameter("@PMX_ID", SqlDbType.Int),
					new SqlParameter("@PMX_MID", SqlDbType.Int),
					new SqlParameter("@ProductID", SqlDbType.VarChar,50),
					new SqlParameter("@PMX_GG1", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD1", SqlDbType.Int),
					new SqlParameter("@BYZD2", SqlDbType.Int),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,100),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50)};
            // Unlike Add, the key is an input that selects the row to change. Every column is
            // overwritten, so a null BYZD3 or BYZD4 on the model clears that column.
            parameters[0].Value = model.PMX_ID;
            parameters[1].Value = model.PMX_MID;
            parameters[2].Value = model.ProductID;
            parameters[3].Value = model.PMX_GG1;
            parameters[4].Value = model.BYZD1;
            parameters[5].Value = model.BYZD2;
            if (model.BYZD3 != null)
                parameters[6].Value = model.BYZD3;
            else
                parameters[6].Value = DBNull.Value;
            if (model.BYZD4 != null)
                parameters[7].Value = model.BYZD4;
            else
                parameters[7].Value = DBNull.Value;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_ProductsDPMX_Update",parameters, out result);
            // True only when the out result is positive.
            return result > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
		public bool Delete(int PMX_ID)
		{
			
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@PMX_ID", SqlDbType.Int)			};
			parameters[0].Value = PMX_ID;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ProductsDPMX_Delete", parameters, out result);
            // False whenever the out result is zero or less.
            return result > 0;
		}

        /// <summary>
        /// 最大主键值
        /// </summary>
        public int GetMaxId()
        {
            int result = 0;
            SqlParameter[] parameters ={};

            // Here the return value of RunProcedure is the answer and the out result is discarded,
            // the reverse of Add, Update and Delete.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_ProductsDPMX_GetMaxId", parameters, out result);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int PMX_ID)
        {
            int result;
            SqlParameter[] parameters ={
					new SqlParameter("@PMX_ID", SqlDbType.Int)			};
            parameters[0].Value = PMX_ID;

            // True only for a return value of exactly 1; any other value, including 2, gives
            // false.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ProductsDPMX_Exists", parameters, out result) == 1;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.ProductsDPMX GetModel(int PMX_ID)
        {            
            
            SqlParameter[] parameters ={
					new SqlParameter("@PMX_ID", SqlDbType.Int)			};
            parameters[0].Value = PMX_ID;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_ProductsDPMX_GetModel",parameters,"ds");
            // Only the first row is used, and an empty first table gives null, so callers must
            // check for null.
            if (ds.Tables[0].Rows.Count > 0)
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
        public IList<Model.ProductsDPMX> GetList()
        {
             SqlParameter[] parameters = { };
           
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ProductsDPMX_GetList", parameters, "ds");

            return GetList(ds);
        }
        /// <summary>
        /// Pages over [ProductsDPMX] with PMX_ID as the key column. pageCount and count pass
        /// straight back from PageList, and the SQL text it reports is discarded.
        /// </summary>
        public IList<Model.ProductsDPMX> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string strSql;
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[ProductsDPMX]", null, pageSize, pageIndex, fldSort, sort, strCondition, "PMX_ID", false, out pageCount, out count, out strSql);
            return GetList(ds);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        private Model.ProductsDPMX GetModel(DataRow r)
        {
            // Column names must match what the procedures and PageList return, because the DataRow
            // indexer throws when a named column is missing.
            Model.ProductsDPMX m = new Model.ProductsDPMX();
            m.PMX_ID = SqlHelper.GetInt(r["PMX_ID"]);
            m.PMX_MID = SqlHelper.GetInt(r["PMX_MID"]);
            m.ProductID = SqlHelper.GetString(r["ProductID"]);
            m.PMX_GG1 = SqlHelper.GetString(r["PMX_GG1"]);
            m.BYZD1 = SqlHelper.GetInt(r["BYZD1"]);
            m.BYZD2 = SqlHelper.GetInt(r["BYZD2"]);
            m.BYZD3 = SqlHelper.GetString(r["BYZD3"]);
            m.BYZD4 = SqlHelper.GetString(r["BYZD4"]);

            return m;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        private IList<Model.ProductsDPMX> GetList(DataSet ds)
        {
            List<Model.ProductsDPMX> lst = new List<Model.ProductsDPMX>();
            // An empty first table yields an empty list, not null.
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                lst.Add(GetModel(r));
            }
            return lst;
        }

        #endregion  ExtensionMethod
        /// <summary>
        /// GetByDpId  根据参数DP_ID获取参数
        /// </summary>
        public DataSet GetByDpId(string DP_ID)
        {
            // DP_ID is sent as a VarChar input of size 20.
            SqlParameter[] _SqlParameter = { SqlHelper.MakeInParam("@DP_ID", SqlDbType.VarChar, 20, DP_ID) };
            // The result stays a DataSet with its table named tblProductsDPMX, so callers read
            // columns directly instead of getting models.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_ProductDpMx_GetByDpId", _SqlParameter,"tblProductsDPMX");
        }
    }
}
