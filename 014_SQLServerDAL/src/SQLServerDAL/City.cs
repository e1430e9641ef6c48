/*
 * Maps Model.City rows to and from stored procedures on SqlHelper.LocalSqlServer, with each public
 * method building its own parameters and making one call. CityId and ProId travel as six-character
 * Char values and IsDel as a single Char. None of these values is turned into DBNull, so every
 * field must be set before Add or Update. Reads pass through the private GetModel(DataRow) and
 * GetList(DataSet), except GetCityByProvinceId, which returns the procedure's DataSet with its
 * table named tblCity.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using IDAL;
using DBUtility;

namespace SQLServerDAL
{
    /// <summary>
    /// 数据访问类:City
    /// </summary>
    public class City : ICity
    {
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.City model)
        {
            int result;
            // The order of indexes 0 to 3 must stay in step with the assignments below and with
            // the names sp_City_ADD expects.
            SqlParameter[] parameters = {
					new SqlParameter("@CityId", SqlDbType.Char,6),
					new SqlParameter("@CityName", SqlDbType.VarChar,50),
					new SqlParameter("@ProId", SqlDbType.Char,6),
					new SqlParameter("@IsDel", SqlDbType.Char,1)};
            parameters[0].Value = model.CityId;
            parameters[1].Value = model.CityName;
            parameters[2].Value = model.ProId;
            parameters[3].Value = model.IsDel;

            // result from this call decides the outcome: above zero returns the caller's CityId,
            // and otherwise the method returns null.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_City_ADD", parameters, out result);
            if (result > 0)
            {
                return model.CityId;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.City model)
        {
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@CityId", SqlDbType.Char,6),
					new SqlParameter("@CityName", SqlDbType.VarChar,50),
					new SqlParameter("@ProId", SqlDbType.Char,6),
					new SqlParameter("@IsDel", SqlDbType.Char,1)};
            parameters[0].Value = model.CityId;
            parameters[1].Value = model.CityName;
            parameters[2].Value = model.ProId;
            parameters[3].Value = model.IsDel;
            // Update sends the same four values as Add and reports true only when result is above
            // zero.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_City_Update", parameters, out result);
            return result > 0;
        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string CityId)
        {
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@CityId", SqlDbType.Char,6)			};
            parameters[0].Value = CityId;
            // Delete needs only the key and reports true when result is above zero.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_City_Delete", parameters, out result);
            return result > 0;
        }



        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string CityId)
        {
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@CityId", SqlDbType.Char,6)			};
            parameters[0].Value = CityId;

            // Existence comes from RunProcedure's return value, not from result, and only 1 means
            // the city exists.
            int ret = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_City_Exists", parameters, out result);
            return ret == 1;
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.City GetModel(string CityId)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@CityId", SqlDbType.Char,6)			};
            parameters[0].Value = CityId;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_City_GetModel", parameters, "ds");
            // Only the first row is mapped, and no rows returns null.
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
        public IList<Model.City> GetList(string ProID)
        {
            // Filters by province: ProID goes to SP_City_List as VarChar(20), which is wider than
            // the Char(6) used for ProId in Add and Update.
            SqlParameter[] parameters = {
                                        new SqlParameter("@ProID", SqlDbType.VarChar ,20)
					                    };
            parameters[0].Value = ProID;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_City_List", parameters, "ds");
            return GetList(ds);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IList<Model.City> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string strGetFields = null;
            // strGetFields starts as null and is overwritten by the out argument, while City and
            // CityId are the fixed table and key column.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[City]", strGetFields, pageSize, pageIndex, fldSort, sort, strCondition, "CityId", false, out pageCount, out count, out strGetFields);
            return GetList(ds);
        }

        /// <summary>
        /// 从DataRow中读取数据
        /// </summary>
        private Model.City GetModel(DataRow r)
        {
            Model.City model = new Model.City();
            // IsDel is read back as a string, matching the Char(1) written by Add and Update.
            model.CityId = SqlHelper.GetString(r["CityId"]);
            model.CityName = SqlHelper.GetString(r["CityName"]);
            model.ProId = SqlHelper.GetString(r["ProId"]);
            model.IsDel = SqlHelper.GetString(r["IsDel"]);

            return model;
        }
        /// <summary>
        /// 从DataSet中读取对象集合
        /// </summary>
        private IList<Model.City> GetList(DataSet ds)
        {
            List<Model.City> ls = new List<Model.City>();
            // Each row of the first table becomes one model, and an empty table gives an empty
            // list.
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                ls.Add(GetModel(r));
            }
            return ls;
        }


        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 根据省ID查询城市信息
        /// </summary> 
        public DataSet GetCityByProvinceId(string provinceId)
        {
            SqlParameter[] parameters = {
					SqlHelper.MakeInParam("@provinceId", SqlDbType.VarChar,20,provinceId)};
            // Returns the raw DataSet instead of a model list, so callers read the columns from
            // tblCity themselves.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_CITY_GetCityByProvinceId", parameters, "tblCity");
        }
        #endregion  ExtensionMethod
    }
}
