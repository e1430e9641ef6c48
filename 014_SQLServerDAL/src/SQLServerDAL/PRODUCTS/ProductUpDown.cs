/*
 * Reads and writes rows of the ProductUpDown table for the IProductUpDown interface, almost
 * entirely through stored procedures run by SqlHelper against SqlHelper.LocalSqlServer. Add,
 * Update, Delete and Exists each build a SqlParameter array, fill it from the model or key, run a
 * procedure and turn a numeric result into their return value. The single-row GetModel, both
 * public GetList methods and the paged query all map DataSet rows through the private
 * GetModel(DataRow) and GetList(DataSet) helpers, so every query feeding them must return the same
 * nine columns. The statistics region returns raw DataSets unmapped, each under a table name
 * chosen per call.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using IDAL;
using DBUtility;
using System.Collections.Generic;
using System.Collections;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:ProductUpDown
	/// </summary>
	public class ProductUpDown:IProductUpDown
	{
        /// <summary>
        /// Holds no fields; each method builds its own parameters, so calls do not depend on one
        /// another or on call order.
        /// </summary>
        public ProductUpDown()
        { }

		#region  BasicMethod



		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.ProductUpDown model)
		{
            // The code below fills parameters by array index, so adding or moving a parameter here
            // means renumbering every parameters[n] assignment; Add sends no ISUP or
            // ISReplenishment, unlike Update.
            SqlParameter[] parameters = {
					new SqlParameter("@SPDM", SqlDbType.NVarChar,50),
					new SqlParameter("@GG1DM", SqlDbType.NVarChar,50),
					new SqlParameter("@GG2DM", SqlDbType.NVarChar,50),                    
					new SqlParameter("@BYZD1", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50)            
                                        };

            // SPDM and the two GG codes are assigned as they stand, without the null check used
            // for the BYZD fields below.
            parameters[0].Value = model.SPDM;
            parameters[1].Value = model.GG1DM;
            parameters[2].Value = model.GG2DM;            
            // Each optional BYZD field maps a null model value to DBNull.Value; for example BYZD1
            // = null and BYZD2 = "x" sends SQL NULL for @BYZD1 and "x" for @BYZD2.
            if (model.BYZD1 != null)
                parameters[3].Value = model.BYZD1;
            else
                parameters[3].Value = DBNull.Value;
            if (model.BYZD2 != null)
                parameters[4].Value = model.BYZD2;
            else
                parameters[4].Value = DBNull.Value;
            if (model.BYZD3 != null)
                parameters[5].Value = model.BYZD3;
            else
                parameters[5].Value = DBNull.Value;
            if (model.BYZD4 != null)
                parameters[6].Value = model.BYZD4;
            else
                parameters[6].Value = DBNull.Value;

            // result receives the procedure's out value from SqlHelper, and only a value above
            // zero counts as success.
            int result;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ProductUpDown_ADD", parameters, out result);
            // On success the method returns the key the caller passed in, not a value read back
            // from the database; a result of 0 or less yields null, so callers must test for null.
            if (result > 0)
            {
                return model.SPDM;
            }
            else
            {
                return null;
            }		
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.ProductUpDown model)
		{
            // Same index-based filling as Add, but @ISUP and @ISReplenishment sit at positions 3
            // and 4, which shifts the four BYZD parameters to positions 5 through 8.
            SqlParameter[] parameters = {
					new SqlParameter("@SPDM", SqlDbType.NVarChar,50),
					new SqlParameter("@GG1DM", SqlDbType.NVarChar,50),
					new SqlParameter("@GG2DM", SqlDbType.NVarChar,50),
					new SqlParameter("@ISUP", SqlDbType.Int),
                    new SqlParameter("@ISReplenishment", SqlDbType.Int),
					new SqlParameter("@BYZD1", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50)};
            parameters[0].Value = model.SPDM;
            parameters[1].Value = model.GG1DM;
            parameters[2].Value = model.GG2DM;
            // ISUP and ISReplenishment are written straight from the model; GetModel(DataRow)
            // reads them back through SqlHelper.GetInt.
            parameters[3].Value = model.ISUP;
            parameters[4].Value = model.ISReplenishment;
            if (model.BYZD1 != null)
                parameters[5].Value = model.BYZD1;
            else
                parameters[5].Value = DBNull.Value;
            if (model.BYZD2 != null)
                parameters[6].Value = model.BYZD2;
            else
                parameters[6].Value = DBNull.Value;
            if (model.BYZD3 != null)
                parameters[7].Value = model.BYZD3;
            else
                parameters[7].Value = DBNull.Value;
            if (model.BYZD4 != null)
                parameters[8].Value = model.BYZD4;
            else
                parameters[8].Value = DBNull.Value;

            // Returns true only when the out result is positive; 0 or a negative value gives
            // false.
            int result;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ProductUpDown_Update", parameters, out result);
            return result > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string SPDM)
		{
            // Only the key is sent, and the same result > 0 test as Update decides the return
            // value.
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@SPDM", SqlDbType.NVarChar,50)			};
            parameters[0].Value = SPDM;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ProductUpDown_Delete", parameters, out result);
            return result > 0;
		}
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string SPDM)
        {
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@SPDM", SqlDbType.NVarChar,50)			};
            parameters[0].Value = SPDM;

            // Here the helper's own return value decides the answer, not the out result: true only
            // when RunProcedure returns exactly 1, so 0, 2 or any other value gives false.
            int ret = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ProductUpDown_Exists", parameters, out result);
            return ret == 1;
        }

		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.ProductUpDown GetModel(string SPDM)
		{
            SqlParameter[] parameters = {
					new SqlParameter("@SPDM", SqlDbType.NVarChar,50)			};
            parameters[0].Value = SPDM;

            // The trailing "ds" argument selects the RunProcedure overload that returns a DataSet;
            // only the first row of the first table is mapped, and an empty table gives null.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_ProductUpDown_GetModel",parameters,"ds");
			if (ds.Tables[0].Rows.Count>0)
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
        /// No parameters are sent; every row of the first returned table is mapped through
        /// GetList(DataSet).
        /// </summary>
        public IList<Model.ProductUpDown> GetList()
        {
            SqlParameter[] parameters = new SqlParameter[0];
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ProductUpDown_GetList", parameters, "ds");
            return GetList(ds);
        }


        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IList<Model.ProductUpDown> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string strGetFields = "*";
            string tblName = "[ProductUpDown]";

            // Pages the [ProductUpDown] table through SqlHelper.PageList rather than a stored
            // procedure, keyed on SPDM; fldSort, sort and strCondition pass through unchanged and
            // the totals come back in pageCount and count.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, tblName, null, pageSize, pageIndex, fldSort, sort, strCondition, "SPDM", false, out pageCount, out count, out strGetFields);
            return GetList(ds);
        }
		/// <summary>
		/// 对象实体绑定数据
		/// </summary>
		private Model.ProductUpDown GetModel(DataRow r)
		{
            // Columns are read by name, and a DataRow indexer throws for a missing column, so
            // every procedure and the paged query that feed this helper must return all nine
            // columns.
            Model.ProductUpDown oldinfo = new Model.ProductUpDown();
            oldinfo.SPDM = SqlHelper.GetString(r["SPDM"]);
            oldinfo.GG1DM = SqlHelper.GetString(r["GG1DM"]);
            oldinfo.GG2DM = SqlHelper.GetString(r["GG2DM"]);
            oldinfo.ISUP = SqlHelper.GetInt(r["ISUP"]);
            oldinfo.ISReplenishment = SqlHelper.GetInt(r["ISReplenishment"]);
            oldinfo.BYZD1 = SqlHelper.GetString(r["BYZD1"]);
            oldinfo.BYZD2 = SqlHelper.GetString(r["BYZD2"]);
            oldinfo.BYZD3 = SqlHelper.GetString(r["BYZD3"]);
            oldinfo.BYZD4 = SqlHelper.GetString(r["BYZD4"]);

            return oldinfo;
        }

        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        private IList<Model.ProductUpDown> GetList(DataSet ds)
        {
            // Rows are mapped in table order, so the list follows the order the query returned; an
            // empty table gives an empty list rather than null.
            DataRow r;
            List<Model.ProductUpDown> modelList = new List<Model.ProductUpDown>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                r = (DataRow)dr;
                if (r != null)
                {
                    modelList.Add(GetModel(r));
                }
            }
            return modelList;
        }


        #region 统计方法


        /// <summary>
        /// 根据产品编码 查询产品信息
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        public DataSet GetProductByProductId(string productId)
        {
            // @productId is declared VarChar 20 here, whereas the CRUD methods declare SPDM as
            // NVarChar 50.
            SqlParameter[] parameters = new SqlParameter[]{
                SqlHelper.MakeInParam("@productId",SqlDbType.VarChar,20,productId)
            };
            // All four product lookups pass tblProducts as the table name, so callers read the
            // same name from whichever one they call.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_ProductUpDown_GetProductById", parameters, "tblProducts");
        }

        /// <summary>
        /// 根据SPDM  查询产品信息
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        public DataSet GetProduct(string productId)
        {
            SqlParameter[] parameters = new SqlParameter[]{
                SqlHelper.MakeInParam("@productId",SqlDbType.VarChar,20,productId)
            };
            // Same shape as GetProductByProductId; only the procedure called differs.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_ProductUpDown_GetProduct", parameters, "tblProducts");
        }

        /// <summary>
        /// 根据产品编码查询是否上柜 得出上柜的颜色
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        public DataSet GetColorByProductIdAndIsUp(string productId)
        {
            SqlParameter[] parameters = new SqlParameter[]{
                SqlHelper.MakeInParam("@productId",SqlDbType.VarChar,20,productId)
            };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_ProductUpDown_GetColorByProductIdAndIsUp", parameters, "tblProducts");
        }

        /// <summary>
        /// 根据产品编码+颜色查询是否上柜，得出上柜的尺码
        /// </summary>
        /// <param name="productId"></param>
        /// <param name="colorCode"></param>
        /// <returns></returns>
        public DataSet GetSizeByProductIdAndColorAndIsUP(string productId,string colorCode)
        {
            // Both codes go as VarChar 20 parameters matched by name, so their order in the array
            // does not affect the procedure.
            SqlParameter[] parameters = new SqlParameter[]{
                SqlHelper.MakeInParam("@productId",SqlDbType.VarChar,20,productId),
                SqlHelper.MakeInParam("@colorCode",SqlDbType.VarChar,20,colorCode)
            };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_ProductUpDown_GetSizeByProductIdAndColorAndIsUP", parameters, "tblProducts");
        }

        /// <summary>
        /// 商品分局统计
        /// </summary>
        /// <param name="startIndex">起始量</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="where">where条件</param>
        /// <param name="recordCount">总记录数</param>
        /// <returns></returns>
        public DataSet GetProductsStatistics(int startIndex, int pageSize, string where, out int recordCount)
        {
            // @recordCount is created without a value and made an output below; the code reads it
            // by index 3, so it must stay last or that index must change.
            SqlParameter[] parameters = new SqlParameter[]{
                SqlHelper.MakeInParam("@startIndex",SqlDbType.Int,4,startIndex),
                SqlHelper.MakeInParam("@pageSize",SqlDbType.Int,4,pageSize),
                SqlHelper.MakeInParam("@where",SqlDbType.VarChar,200,where),
                SqlHelper.MakeInParam("@recordCount",SqlDbType.Int,4)
            };
            // The direction has to be set before the call so the procedure can write the total
            // back into this parameter.
            parameters[3].Direction = ParameterDirection.Output;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_SHANGPIN_GetProductsStatistics", parameters, "tblProductsStatistics");
            // The output value exists only after RunProcedure returns; per the parameter doc it is
            // the total matching record count, not the number of rows on this page in ds.
            recordCount = Convert.ToInt32(parameters[3].Value);
            return ds;
        }


        /// <summary>
        /// 商品分局统计
        /// </summary>
        /// <param name="startIndex">起始量</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="where">where条件</param>
        /// <param name="recordCount">总记录数</param>
        /// <returns></returns>
        public DataSet GetProductsStatisticsWithoutColorSize(int startIndex, int pageSize, string where, out int recordCount)
        {
            // Same parameter layout and output handling as GetProductsStatistics; only the
            // procedure name differs, and index 3 is again the output read after the call.
            SqlParameter[] parameters = new SqlParameter[]{
                SqlHelper.MakeInParam("@startIndex",SqlDbType.Int,4,startIndex),
                SqlHelper.MakeInParam("@pageSize",SqlDbType.Int,4,pageSize),
                SqlHelper.MakeInParam("@where",SqlDbType.VarChar,200,where),
                SqlHelper.MakeInParam("@recordCount",SqlDbType.Int,4)
            };
            parameters[3].Direction = ParameterDirection.Output;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_SHANGPIN_GetProductsStatisticsWithoutColorSize", parameters, "tblProductsStatistics");

            recordCount = Convert.ToInt32(parameters[3].Value);
            return ds;
        }

        /// <summary>
        /// 获取商品库存下限、上限
        /// </summary>
        /// <param name="productId">商品编码</param>
        /// <param name="colorCode">颜色编码</param>
        /// <param name="sizeCode">尺码编码</param>
        /// <returns></returns>
        public DataSet GetProductUpDownModal(string productId,string colorCode,string sizeCode)
        {
            // Three lookup codes, each VarChar 20 and matched by name; the result table is named
            // tblProductUpDown, as in GetProductUpDownModalByProductId.
            SqlParameter[] parameters = new SqlParameter[]{
                SqlHelper.MakeInParam("@productId",SqlDbType.VarChar,20,productId),
                SqlHelper.MakeInParam("@colorCode",SqlDbType.VarChar,20,colorCode),
                SqlHelper.MakeInParam("@sizeCode",SqlDbType.VarChar,20,sizeCode)
            };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"SP_ProductUpDown_GetProductUpDownModal",parameters,"tblProductUpDown");            
        }

        /// <summary>
        /// 获取商品库存下限、上限
        /// </summary>
        /// <param name="productId">商品编码</param>
        /// <returns></returns>
        public DataSet GetProductUpDownModalByProductId(string productId)
        {
            // Same lookup as GetProductUpDownModal, but filtered on the product code alone, with
            // no colour or size.
            SqlParameter[] parameters = new SqlParameter[]{
                SqlHelper.MakeInParam("@productId",SqlDbType.VarChar,20,productId)
            };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_ProductUpDown_GetProductUpDownModalByProductId", parameters, "tblProductUpDown");
        }
        #endregion

        #endregion  BasicMethod
    }
}
