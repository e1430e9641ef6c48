/*
 * Reads and writes stock rows of the SPKCB table, converting them to and from Model.SPKCB objects.
 * Every call goes to SqlHelper.LocalSqlServer and, except for the paged read, runs a named stored
 * procedure. Add, Update and Delete build SqlParameter arrays from model values and count a
 * positive Result from SqlHelper.RunProcedure as success. Reads fill a DataSet, and the private
 * GetModel(DataRow) and GetList(DataSet) turn its first table into models. The methods in the
 * ISPKCB region pass caller-built where strings and paging values through SqlOld and return
 * strings, DataTables or a DataSet without mapping them. The class has no fields, so its methods
 * can be called in any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using IDAL;
using DBUtility;

namespace SQLServerDAL
{
    /// <summary>
    /// 商品仓库表
    /// </summary>
    public class SPKCB : ISPKCB
    {
        public SPKCB()
        { }

        #region  基本方法

        #region SPKCB 成员

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.SPKCB model)
        {
            // Add sends only the five code columns and none of the SL quantities; in this class
            // only Update sends those.
            int Result;

            SqlParameter[] parameters = {
					new SqlParameter("@CKDM", SqlDbType.VarChar,6),
					new SqlParameter("@KWDM", SqlDbType.VarChar,20),
					new SqlParameter("@SPDM", SqlDbType.VarChar,20),
					new SqlParameter("@GG1DM", SqlDbType.VarChar,6),
					new SqlParameter("@GG2DM", SqlDbType.VarChar,6)};

            // Values are set by array index, so index 0 is @CKDM through index 4 @GG2DM;
            // reordering one list without the other binds values to the wrong names.
            parameters[0].Value = model.CKDM;
            parameters[1].Value = model.KWDM;
            parameters[2].Value = model.SPDM;
            parameters[3].Value = model.GG1DM;
            parameters[4].Value = model.GG2DM;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_SPKCB_ADD", parameters, out Result);
            // A positive Result returns model.CKDM as the key of the new row; zero or a negative
            // value returns null.
            if (Result > 0)
            {
                return model.CKDM;
            }
            else
                return null;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.SPKCB model)
        {
            int Result;

            // Update sends the five codes plus all eleven quantities, SL and SL1 to SL10, in one
            // call, so a caller changing one quantity must supply the others as well.
            SqlParameter[] parameters = {
					new SqlParameter("@CKDM", SqlDbType.VarChar,6),
					new SqlParameter("@KWDM", SqlDbType.VarChar,20),
					new SqlParameter("@SPDM", SqlDbType.VarChar,20),
					new SqlParameter("@GG1DM", SqlDbType.VarChar,6),
					new SqlParameter("@GG2DM", SqlDbType.VarChar,6),
					new SqlParameter("@SL", SqlDbType.Decimal),
					new SqlParameter("@SL1", SqlDbType.Decimal),
					new SqlParameter("@SL2", SqlDbType.Decimal),
					new SqlParameter("@SL3", SqlDbType.Decimal),
					new SqlParameter("@SL4", SqlDbType.Decimal),
					new SqlParameter("@SL5", SqlDbType.Decimal),
					new SqlParameter("@SL6", SqlDbType.Decimal),
					new SqlParameter("@SL7", SqlDbType.Decimal),
					new SqlParameter("@SL8", SqlDbType.Decimal),
					new SqlParameter("@SL9", SqlDbType.Decimal),
					new SqlParameter("@SL10", SqlDbType.Decimal)};
            // Indexes 5 to 15 take SL, then SL1 through SL10 in order, matching the declaration
            // order above.
            parameters[0].Value = model.CKDM;
            parameters[1].Value = model.KWDM;
            parameters[2].Value = model.SPDM;
            parameters[3].Value = model.GG1DM;
            parameters[4].Value = model.GG2DM;
            parameters[5].Value = model.SL;
            parameters[6].Value = model.SL1;
            parameters[7].Value = model.SL2;
            parameters[8].Value = model.SL3;
            parameters[9].Value = model.SL4;
            parameters[10].Value = model.SL5;
            parameters[11].Value = model.SL6;
            parameters[12].Value = model.SL7;
            parameters[13].Value = model.SL8;
            parameters[14].Value = model.SL9;
            parameters[15].Value = model.SL10;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_SPKCB_Update", parameters, out Result);

            return Result > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string CKDM)
        {
            // Delete, Exists and GetModel pass CKDM alone, while Add and Update carry five code
            // columns; the procedures decide how many rows one CKDM matches.
            int Result;
            SqlParameter[] parameters = {					
					new SqlParameter("@CKDM", SqlDbType.VarChar,6)};
            parameters[0].Value = CKDM;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_SPKCB_Delete", parameters, out Result);
            return Result > 0;
        }

        /// <summary>
        /// 是否存在
        /// </summary>
        public bool Exists(string CKDM)
        {
            int Result;
            SqlParameter[] parameters = {					
					new SqlParameter("@CKDM", SqlDbType.VarChar,6)};
            parameters[0].Value = CKDM;
            // Exists ignores the out Result and compares the int that RunProcedure itself returns
            // with 1, so 0, 2 or any other value reads as false.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_SPKCB_Exists", parameters, out Result) == 1;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.SPKCB GetModel(string CKDM)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@CKDM", SqlDbType.VarChar,6)			};
            parameters[0].Value = CKDM;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_SPKCB_GetModel", parameters, "ds");
            // Only the first row of the first table is mapped; an empty result returns null rather
            // than an empty model.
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
        /// 得到所有对象
        /// </summary>
        public IList<Model.SPKCB> GetList()
        {
            SqlParameter[] parameters = {				};
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_SPKCB_GetList", parameters, "ds");
            return GetList(ds);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IList<Model.SPKCB> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string result;
            // The paged query runs against [SPKCB] with CKDM given as the key column; pageCount
            // and count pass straight back to the caller, and the helper's result string is
            // discarded.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[SPKCB]", null, pageSize, pageIndex, fldSort, sort, strCondition, "CKDM", false, out pageCount, out count, out result);
            return GetList(ds);
        }

        /// <summary>
        /// 获取model定义
        /// </summary>
        private Model.SPKCB GetModel(DataRow r)
        {
            // Column names must match the result set exactly, because the DataRow indexer throws
            // ArgumentException for a missing column; value conversion is left to
            // SqlHelper.GetString and GetDecimal.
            Model.SPKCB model = new Model.SPKCB();
            model.CKDM = SqlHelper.GetString(r["CKDM"]);
            model.KWDM = SqlHelper.GetString(r["KWDM"]);
            model.SPDM = SqlHelper.GetString(r["SPDM"]);
            model.GG1DM = SqlHelper.GetString(r["GG1DM"]);
            model.GG2DM = SqlHelper.GetString(r["GG2DM"]);
            model.SL = SqlHelper.GetDecimal(r["SL"]);
            model.SL1 = SqlHelper.GetDecimal(r["SL1"]);
            model.SL2 = SqlHelper.GetDecimal(r["SL2"]);
            model.SL3 = SqlHelper.GetDecimal(r["SL3"]);
            model.SL4 = SqlHelper.GetDecimal(r["SL4"]);
            model.SL5 = SqlHelper.GetDecimal(r["SL5"]);
            model.SL6 = SqlHelper.GetDecimal(r["SL6"]);
            model.SL7 = SqlHelper.GetDecimal(r["SL7"]);
            model.SL8 = SqlHelper.GetDecimal(r["SL8"]);
            model.SL9 = SqlHelper.GetDecimal(r["SL9"]);
            model.SL10 = SqlHelper.GetDecimal(r["SL10"]);
            return model;
        }

        /// <summary>
        /// 获取model列表
        /// </summary>
        private IList<Model.SPKCB> GetList(DataSet ds)
        {
            List<Model.SPKCB> model_list = new List<Model.SPKCB>();
            // Only Tables[0] is read; an empty table gives an empty list, not null.
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                model_list.Add(GetModel(r));
            }
            return model_list;
        }

        #region ISPKCB 成员

        public string OC_Product_StockCount(string @where, string check)
        {
            // The where text is sent as a parameter of up to 8000 characters and check as a single
            // character, and the procedure decides how to use both.
            SqlParameter[] parameters ={
                                        SqlHelper.MakeInParam("@Where",SqlDbType.VarChar,8000,@where),
                                       SqlHelper.MakeInParam("@Check",SqlDbType.VarChar,1,check)
                                      };
            // The scalar is converted with ToString, so the count reaches the caller as text.
            return SqlOld.ExecuteScalar(SqlHelper.LocalSqlServer, CommandType.StoredProcedure, "OC_Product_StocksListCountBP", parameters).ToString();
        }

        public DataTable OC_Product_StockListBywhere(int start, int pagesize, string by, string @where, int flag, string quantityWhere)
        {
            SqlParameter[] parameters ={ 
                                        SqlHelper.MakeInParam("@startIndex",SqlDbType.Int,4,start),
                                        SqlHelper.MakeInParam("@pageSize",SqlDbType.Int,4,pagesize),
                                        SqlHelper.MakeInParam("@By",SqlDbType.VarChar,30,by),
                                        SqlHelper.MakeInParam("@Where",SqlDbType.VarChar,8000,@where),
                                        SqlHelper.MakeInParam("@quantityWhere",SqlDbType.VarChar,2000,quantityWhere)
                                       };
            // A flag of 0 selects OC_Product_StocksListByP; any other value, for example 1 or -1,
            // selects OC_Product_StocksListByPGG. Both procedures receive the same five
            // parameters.
            if (flag == 0)
            {
                return SqlOld.ExecuteDataTable(SqlHelper.LocalSqlServer, CommandType.StoredProcedure, "OC_Product_StocksListByP", parameters);
            }
            else
            {
                return SqlOld.ExecuteDataTable(SqlHelper.LocalSqlServer, CommandType.StoredProcedure, "OC_Product_StocksListByPGG", parameters);
            }
            
        }

        public DataTable OC_Product_Stocks_KWDM()
        {
            // Takes no parameters and returns the procedure's DataTable unchanged.
            return SqlOld.ExecuteDataTable(SqlHelper.LocalSqlServer, CommandType.StoredProcedure, "OC_Product_Stocks_KWDM");
        }

        public string OC_Product_KEYONG_Stocks(string @where)
        {
            SqlParameter[] parameters ={SqlHelper.MakeInParam("@Where",SqlDbType.VarChar,8000,@where)};
            // Same pattern as OC_Product_StockCount, but with @Where only; the scalar comes back
            // as a string.
            return SqlOld.ExecuteScalar(SqlHelper.LocalSqlServer, CommandType.StoredProcedure, "OC_Product_KEYONG_Stocks", parameters).ToString();
        }

        public void OrderCart_SPKCJUDGE(string cartid, string ckdm, string kwdm, out string result)
        {
            // Only @Result is an output parameter; the other three are inputs, and cartid is bound
            // to @UserCode.
            SqlParameter[] parameters = {
                    new SqlParameter("@CKDM",SqlDbType.VarChar,20),
                    new SqlParameter("@KWDM",SqlDbType.VarChar,20),
                    new SqlParameter("@UserCode",SqlDbType.VarChar,20),
                    new SqlParameter("@Result",SqlDbType.VarChar,8000),       
                    };
            parameters[0].Value = ckdm;
            parameters[1].Value = kwdm;
            parameters[2].Value = cartid;
            // The parameter must be marked Output before the call so that its value can be read
            // back after it.
            parameters[3].Direction = ParameterDirection.Output;
            SqlHelper.RunProcedureExecuteScalar(SqlHelper.LocalSqlServer, "sp_SPKCJUDGE", parameters);
            // The outcome is read from @Result after the call; the scalar returned by
            // RunProcedureExecuteScalar is not used.
            result = parameters[3].Value.ToString();
        }

        public DataSet GetProductStockByProductIdAndCKKWDM(string productId, string ckdm, string kwdm)
        {
            SqlParameter[] parameters = {
											SqlHelper.MakeInParam("@productId", SqlDbType.VarChar,20,productId),
											SqlHelper.MakeInParam("@ckdm", SqlDbType.VarChar,20,ckdm),
											SqlHelper.MakeInParam("@kwdm", SqlDbType.VarChar,20,kwdm)
										};

            // The DataSet is returned without mapping, so callers read its columns themselves;
            // "tbl" is passed here where the other readers pass "ds".
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_SPKCB_GetProductStockByProductIdAndCKKWDM", parameters, "tbl");
        }
        #endregion

        #endregion
        #endregion
    }
}
