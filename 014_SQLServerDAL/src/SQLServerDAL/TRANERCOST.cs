/*
 * Maps rows of a transport-cost table to and from Model.TRANERCOST objects by calling named stored
 * procedures through SqlHelper on the LocalSqlServer connection. The write methods (Add, Update,
 * Delete, TranCost_Insert) build a parameter array, run a procedure, and turn the integer it
 * reports through its out argument into a success value. The read methods run a procedure or a
 * paged query into a DataSet. They then map the first table through the private GetModel(DataRow)
 * and GetList(DataSet) helpers, so every result set read that way must carry the nine TC_ columns.
 * The class keeps no state between calls, so the calls can come in any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Model;
using DBUtility;
namespace SQLServerDAL
{
    /// <summary>
    /// Implements IDAL.ITRANERCOST and adds two members that are not on that interface,
    /// GetTranerCostInfo and TranCost_Insert.
    /// </summary>
    public class TRANERCOST : IDAL.ITRANERCOST
    {
        public TRANERCOST()
        { }
        #region  BasicMethod


        /// <summary>
        /// 记录明细一条一条添加并且不包含MastID值
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string Add(Model.TRANERCOST model)
        {
            // Filled by RunProcedure's out argument, and only a value above zero counts as
            // success.
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@TC_TRANERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@TC_DETAILCODE", SqlDbType.VarChar,20),
					new SqlParameter("@TC_FWEIGHT", SqlDbType.Decimal),
					new SqlParameter("@TC_FWEIGHTPRICE", SqlDbType.Decimal),					
					new SqlParameter("@TC_NWEIGHT", SqlDbType.Decimal),
					new SqlParameter("@TC_NWEIGHTPRICE", SqlDbType.Decimal),
					new SqlParameter("@TC_NOTE", SqlDbType.VarChar,255),
					new SqlParameter("@TC_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@TC_FIELD2", SqlDbType.VarChar,20)};
            // The code, detail code and the four decimal fields are passed as they are, while the
            // three optional strings below are null-checked.
            parameters[0].Value = model.TC_TRANERCODE;
            parameters[1].Value = model.TC_DETAILCODE;
            parameters[2].Value = model.TC_FWEIGHT;
            parameters[3].Value = model.TC_FWEIGHTPRICE;
            parameters[4].Value = model.TC_NWEIGHT;
            parameters[5].Value = model.TC_NWEIGHTPRICE;
            // A null string is sent as DBNull.Value, so the procedure gets SQL NULL rather than a
            // missing parameter value; a non-null string, including an empty one, is sent
            // unchanged.
            if (model.TC_NOTE != null)
                parameters[6].Value = model.TC_NOTE;
            else
                parameters[6].Value = DBNull.Value;
            if (model.TC_FIELD1 != null)
                parameters[7].Value = model.TC_FIELD1;
            else
                parameters[7].Value = DBNull.Value;
            if (model.TC_FIELD2 != null)
                parameters[8].Value = model.TC_FIELD2;
            else
                parameters[8].Value = DBNull.Value;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TRANERCOST_ADD", parameters, out result);
            // The caller gets the code it passed in back as the success token, for example "T01"
            // when result is 1, and null when result is 0 or less.
            if (result > 0)
            {
                return model.TC_TRANERCODE;
            }
            else
                return null;

        }

        /// <summary>
        /// 修改物流情况表
        /// </summary>
        /// <param name="model">对象</param>
        /// <returns>true or false</returns>
        public bool Update(Model.TRANERCOST model)
        {
            int result;
            // Uses the same nine parameters in the same order as Add, so a change to the column
            // list has to be made in both methods and in GetModel(DataRow).
            SqlParameter[] parameters = {
					new SqlParameter("@TC_TRANERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@TC_DETAILCODE", SqlDbType.VarChar,20),
					new SqlParameter("@TC_FWEIGHT", SqlDbType.Decimal),
					new SqlParameter("@TC_FWEIGHTPRICE", SqlDbType.Decimal),					
					new SqlParameter("@TC_NWEIGHT", SqlDbType.Decimal),
					new SqlParameter("@TC_NWEIGHTPRICE", SqlDbType.Decimal),
					new SqlParameter("@TC_NOTE", SqlDbType.VarChar,255),
					new SqlParameter("@TC_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@TC_FIELD2", SqlDbType.VarChar,20)};
            parameters[0].Value = model.TC_TRANERCODE;
            parameters[1].Value = model.TC_DETAILCODE;
            parameters[2].Value = model.TC_FWEIGHT;
            parameters[3].Value = model.TC_FWEIGHTPRICE;
            parameters[4].Value = model.TC_NWEIGHT;
            parameters[5].Value = model.TC_NWEIGHTPRICE;
            if (model.TC_NOTE != null)
                parameters[6].Value = model.TC_NOTE;
            else
                parameters[6].Value = DBNull.Value;
            if (model.TC_FIELD1 != null)
                parameters[7].Value = model.TC_FIELD1;
            else
                parameters[7].Value = DBNull.Value;
            if (model.TC_FIELD2 != null)
                parameters[8].Value = model.TC_FIELD2;
            else
                parameters[8].Value = DBNull.Value;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TRANERCOST_Update", parameters, out result);
            // True only when the procedure reports a positive count through result.
            return result > 0;

        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string TC_TRANERCODE, string TC_DETAILCODE)
        {
            int result;
            // The code and the detail code together pick the row to remove.
            SqlParameter[] parameters = {
					new SqlParameter("@TC_TRANERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@TC_DETAILCODE", SqlDbType.VarChar,20)
                                        };

            parameters[0].Value = TC_TRANERCODE;
            parameters[1].Value = TC_DETAILCODE;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TRANERCOST_Delete", parameters, out result);
            return result > 0;
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string TC_TRANERCODE)
        {
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@TC_TRANERCODE", SqlDbType.VarChar,20)};
            parameters[0].Value = TC_TRANERCODE;

            // Unlike the other methods, this compares RunProcedure's return value, not the out
            // result, to exactly 1, so any other return value gives false.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TRANERCOST_Exists", parameters, out result) == 1;
        }

        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.TRANERCOST GetModel(string TC_TRANERCODE)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@TC_TRANERCODE", SqlDbType.VarChar,20)			};
            parameters[0].Value = TC_TRANERCODE;

            // The procedure result is loaded into a DataSet, and only its first table is read.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TRANERCOST_GetModel", parameters, "ds");
            // An empty first table gives null; when there are several rows, only the first is
            // mapped and the rest are ignored.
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
        /// 根据编码和子对象ID查询单条记录
        /// </summary>
        /// <param name="TC_TRANERCODE"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public Model.TRANERCOST GetModel(string TC_TRANERCODE, string id)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@TC_TRANERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@TC_DETAILCODE", SqlDbType.VarChar,20)
            
            };
            parameters[0].Value = TC_TRANERCODE;
            parameters[1].Value = id;

            // The code and the id are bound as @TC_DETAILCODE, so this finds a single detail row
            // under one code; no match gives null.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TRANERCOST_GetModelAndMX", parameters, "ds");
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
        /// 得到一个对象实体
        /// </summary>
        public Model.TRANERCOST GetModelForCity(string TC_TRANERCODE, string CC_CITYCODE)
        {

            // A city code is sent alongside the transport code, and the procedure's first row is
            // returned, or null when it has none.
            SqlParameter[] parameters = {
					new SqlParameter("@TC_TRANERCODE", SqlDbType.VarChar,20),
                    new SqlParameter("@CC_CITYCODE", SqlDbType.VarChar,20)	};
            parameters[0].Value = TC_TRANERCODE;
            parameters[1].Value = CC_CITYCODE;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TRANERCOST_GetModelByCity", parameters, "ds");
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


        public IList<Model.TRANERCOST> GetList()
        {

            // An empty parameter array means the procedure is called with no arguments.
            SqlParameter[] parameters = { };
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TRANERCOST_GetList", parameters, "ds");
            return GetList(ds);
        }

        public IList<Model.TRANERCOST> GetList(string code)
        {
            // The procedure takes the code as @Code, not @TC_TRANERCODE, and all rows it returns
            // are mapped in order.
            SqlParameter[] parameters = { new SqlParameter("@Code", SqlDbType.VarChar, 20) };
            parameters[0].Value = code;
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TRANERCOST_GetListMX", parameters, "ds");
            return GetList(ds);

        }

        /// <summary>
        /// 重载方法(实体类中的TC_TRANERCODE被加载)
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="fldSort"></param>
        /// <param name="sort"></param>
        /// <param name="strCondition"></param>
        /// <param name="pageCount"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public IList<Model.TRANERCOST> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            // Receives the SQL text that PageList builds; the text is discarded, and only the rows
            // and the two counts are used.
            string sql;
            // Pages over the [TRANERCOST] table, with a null field list, the caller's sort field,
            // sort flag and condition, TC_TRANERCODE as the key column and false for the next
            // flag. The page count and the total count flow straight back to the caller.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[TRANERCOST]", null, pageSize, pageIndex, fldSort, sort, strCondition, "TC_TRANERCODE", false, out pageCount, out count, out sql);
            return GetList(ds);
        }
        #region


        public DataSet GetTranerCostInfo(string tranerCode, string cityCode)
        {
            // Built with MakeInParam, which takes the value at construction instead of through the
            // Value assignments used elsewhere.
            SqlParameter[] sqlParam = { SqlHelper.MakeInParam("@tranerCode", SqlDbType.VarChar, 20, tranerCode)
                                        , SqlHelper.MakeInParam("@cityCode", SqlDbType.VarChar, 20, cityCode)
                                      };
            // Returns the raw DataSet with its table named "tblInfo", without mapping it to
            // models, so callers read its columns themselves.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_GetTranCostInfo", sqlParam, "tblInfo");

        }
        #endregion


        /// <summary>
        /// 得到一个实体类写在这
        /// </summary> 
        private Model.TRANERCOST GetModel(DataRow r)
        {
            // Each of the nine columns is read by name through the DataRow indexer, so a result
            // set that lacks one of them throws instead of giving a partly filled model.
            Model.TRANERCOST model = new Model.TRANERCOST();
            //将结果转换成对象
            model.TC_TRANERCODE = SqlHelper.GetString(r["TC_TRANERCODE"]);
            model.TC_DETAILCODE = SqlHelper.GetString(r["TC_DETAILCODE"]);
            // The four weight and price fields go through SqlHelper.GetDecimal, and the strings go
            // through SqlHelper.GetString.
            model.TC_FWEIGHT = SqlHelper.GetDecimal(r["TC_FWEIGHT"]);
            model.TC_FWEIGHTPRICE = SqlHelper.GetDecimal(r["TC_FWEIGHTPRICE"]);
            model.TC_NWEIGHT = SqlHelper.GetDecimal(r["TC_NWEIGHT"]);
            model.TC_NWEIGHTPRICE = SqlHelper.GetDecimal(r["TC_NWEIGHTPRICE"]);
            model.TC_NOTE = SqlHelper.GetString(r["TC_NOTE"]);
            model.TC_FIELD1 = SqlHelper.GetString(r["TC_FIELD1"]);
            model.TC_FIELD2 = SqlHelper.GetString(r["TC_FIELD2"]);
            return model;
        }

        /// <summary>
        /// 通过DataSet得到一个实体集
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        private IList<Model.TRANERCOST> GetList(DataSet ds)
        {
            // An empty first table gives an empty list, never null.
            List<Model.TRANERCOST> lists = new List<Model.TRANERCOST>();
            // Only Tables[0] is read, and any further tables in the DataSet are ignored.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                lists.Add(GetModel(dr));
            }
            return lists;
        }
        #endregion  ExtensionMethod

        /// <summary>
        /// 添加物流商标准资料
        /// </summary>
        /// <param name="tran_code"></param>
        /// <param name="id"></param>
        /// <param name="Fweight"></param>
        /// <param name="Fprice"></param>
        /// <param name="Eweight"></param>
        /// <param name="Eprice"></param>
        /// <returns></returns>
        public bool TranCost_Insert(string tran_code, string id, decimal Fweight, decimal Fprice, decimal Eweight, decimal Eprice)
        {
            int result;
            // Unlike Add and Update, the decimal parameters here are declared with size 9, and the
            // code and id are bound as @Tran_Code and @ID.
            SqlParameter[] para = 
                                    {
                                       new SqlParameter("@Tran_Code",SqlDbType.VarChar,20),
                                       new SqlParameter("@ID",SqlDbType.VarChar,20),
                                       new SqlParameter("@TC_FWEIGHT",SqlDbType.Decimal,9),
                                       new SqlParameter("@TC_FWEIGHTPRICE",SqlDbType.Decimal,9),
                                       new SqlParameter("@TC_NWEIGHT",SqlDbType.Decimal,9),
                                       new SqlParameter("@TC_NWEIGHTPRICE",SqlDbType.Decimal,9)
                                   };

            // The parameters are filled in the order they are declared, and the Fweight/Fprice and
            // Eweight/Eprice pairs go to the TC_FWEIGHT and TC_NWEIGHT columns.
            para[0].Value = tran_code;
            para[1].Value = id;
            para[2].Value = Fweight;
            para[3].Value = Fprice;
            para[4].Value = Eweight;
            para[5].Value = Eprice;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TranerStandardInsert", para, out result);
            // As with Update, only a positive out value from RunProcedure gives true.
            return result > 0;
        }

    }
}
