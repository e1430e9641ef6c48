/*
 * Stores and loads service-site records by running sp_ServiceSites_* stored procedures through
 * SqlHelper on SqlHelper.LocalSqlServer, implementing IServiceSites with Model.ServiceSites as the
 * row type. Add and Update copy model properties into SqlParameter arrays by index, sending null
 * strings and a DateTime.MinValue add time as DBNull. They then judge success by the out row
 * count. Reads pass each DataSet through the private GetList(DataSet), which builds one model per
 * row with the private GetModel(DataRow). The class holds no fields, so calls are independent, and
 * GetMain returns a raw DataSet together with a record count.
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
    /// 数据访问类:ServiceSites
    /// </summary>
    public class ServiceSites : IServiceSites
    {
        public ServiceSites()
        { }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.ServiceSites model)
        {
            // The position of each parameter in this array sets the indexes used below; here
            // @SS_IsDel comes last, at index 14.
            SqlParameter[] parameters = {					
					new SqlParameter("@SS_ID", SqlDbType.Int),
					new SqlParameter("@SS_Name", SqlDbType.VarChar,50),
					new SqlParameter("@Phone1", SqlDbType.VarChar,50),
					new SqlParameter("@Phone2", SqlDbType.VarChar,50),
					new SqlParameter("@SS_ProId", SqlDbType.VarChar,20),
					new SqlParameter("@SS_CityId", SqlDbType.VarChar,20),
					new SqlParameter("@SS_AreaId", SqlDbType.VarChar,20),
					new SqlParameter("@SS_Address", SqlDbType.VarChar,100),
					new SqlParameter("@SS_admin", SqlDbType.VarChar,50),
					new SqlParameter("@SS_AddTime", SqlDbType.DateTime),
					new SqlParameter("@BYZD1", SqlDbType.Int),
					new SqlParameter("@BYZD2", SqlDbType.Int),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50),
                    new SqlParameter("@SS_IsDel", SqlDbType.Int,4)
                                        };
            // @SS_ID is an output filled by the procedure with the new key, so model.SS_ID is not
            // sent.
            parameters[0].Direction = ParameterDirection.Output;

            parameters[1].Value = model.SS_Name;
            if (model.Phone1 != null)
                parameters[2].Value = model.Phone1;
            else
                parameters[2].Value = DBNull.Value;
            if (model.Phone2 != null)
                parameters[3].Value = model.Phone2;
            else
                parameters[3].Value = DBNull.Value;
            if (model.SS_ProId != null)
                parameters[4].Value = model.SS_ProId;
            else
                parameters[4].Value = DBNull.Value;
            if (model.SS_CityId != null)
                parameters[5].Value = model.SS_CityId;
            else
                parameters[5].Value = DBNull.Value;
            if (model.SS_AreaId != null)
                parameters[6].Value = model.SS_AreaId;
            else
                parameters[6].Value = DBNull.Value;
            if (model.SS_Address != null)
                parameters[7].Value = model.SS_Address;
            else
                parameters[7].Value = DBNull.Value;
            if (model.SS_admin != null)
                parameters[8].Value = model.SS_admin;
            else
                parameters[8].Value = DBNull.Value;
            // A value equal to DateTime.MinValue is sent as DBNull rather than as a date.
            if (model.SS_AddTime != DateTime.MinValue)
                parameters[9].Value = model.SS_AddTime;
            else
                parameters[9].Value = DBNull.Value;
            // BYZD1 and BYZD2 are assigned without a DBNull branch.
            parameters[10].Value = model.BYZD1;
            parameters[11].Value = model.BYZD2;
            if (model.BYZD3 != null)
                parameters[12].Value = model.BYZD3;
            else
                parameters[12].Value = DBNull.Value;
            if (model.BYZD4 != null)
                parameters[13].Value = model.BYZD4;
            else
                parameters[13].Value = DBNull.Value;
            int result;
            // SS_IsDel is set here to match its index 14 in this array and is sent as given.
            parameters[14].Value = model.SS_IsDel;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ServiceSites_ADD", parameters, out result);
            // A positive out count is taken as success and the generated SS_ID is returned;
            // otherwise 0 is returned instead of the output value.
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
        public bool Update(Model.ServiceSites model)
        {

            // This array orders its parameters differently from Add: @SS_IsDel sits at index 9 and
            // @SS_AddTime through @BYZD4 move to 10 to 14. The indexes below must therefore follow
            // this list, not the one in Add.
            SqlParameter[] parameters = {					
					new SqlParameter("@SS_ID", SqlDbType.Int),
					new SqlParameter("@SS_Name", SqlDbType.VarChar,50),
					new SqlParameter("@Phone1", SqlDbType.VarChar,50),
					new SqlParameter("@Phone2", SqlDbType.VarChar,50),
					new SqlParameter("@SS_ProId", SqlDbType.VarChar,20),
					new SqlParameter("@SS_CityId", SqlDbType.VarChar,20),
					new SqlParameter("@SS_AreaId", SqlDbType.VarChar,20),
					new SqlParameter("@SS_Address", SqlDbType.VarChar,100),
					new SqlParameter("@SS_admin", SqlDbType.VarChar,50),
                    new SqlParameter("@SS_IsDel", SqlDbType.Int),
					new SqlParameter("@SS_AddTime", SqlDbType.DateTime),
					new SqlParameter("@BYZD1", SqlDbType.Int),
					new SqlParameter("@BYZD2", SqlDbType.Int),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50)};
            // Here @SS_ID is an input taken from model.SS_ID and names the row that
            // sp_ServiceSites_Update receives.
            parameters[0].Value = model.SS_ID;
            parameters[1].Value = model.SS_Name;
            if (model.Phone1 != null)
                parameters[2].Value = model.Phone1;
            else
                parameters[2].Value = DBNull.Value;
            if (model.Phone2 != null)
                parameters[3].Value = model.Phone2;
            else
                parameters[3].Value = DBNull.Value;
            if (model.SS_ProId != null)
                parameters[4].Value = model.SS_ProId;
            else
                parameters[4].Value = DBNull.Value;
            if (model.SS_CityId != null)
                parameters[5].Value = model.SS_CityId;
            else
                parameters[5].Value = DBNull.Value;
            if (model.SS_AreaId != null)
                parameters[6].Value = model.SS_AreaId;
            else
                parameters[6].Value = DBNull.Value;
            if (model.SS_Address != null)
                parameters[7].Value = model.SS_Address;
            else
                parameters[7].Value = DBNull.Value;
            if (model.SS_admin != null)
                parameters[8].Value = model.SS_admin;
            else
                parameters[8].Value = DBNull.Value;
            parameters[9].Value = model.SS_IsDel;
            // As in Add, an add time equal to DateTime.MinValue is sent as DBNull.
            if (model.SS_AddTime != DateTime.MinValue)
                parameters[10].Value = model.SS_AddTime;
            else
                parameters[10].Value = DBNull.Value;
            parameters[11].Value = model.BYZD1;
            parameters[12].Value = model.BYZD2;
            if (model.BYZD3 != null)
                parameters[13].Value = model.BYZD3;
            else
                parameters[13].Value = DBNull.Value;
            if (model.BYZD4 != null)
                parameters[14].Value = model.BYZD4;
            else
                parameters[14].Value = DBNull.Value;

            int result;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ServiceSites_Update", parameters, out result);
            // The bool reflects only whether the out count is positive.
            return result > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int SS_ID)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@SS_ID", SqlDbType.Int)			};
            parameters[0].Value = SS_ID;
            int result;
            // Only the key is passed; like Update, Delete reports true only for a positive out
            // count.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ServiceSites_Delete", parameters, out result);
            return result > 0;
        }

        /// <summary>
        /// 获取当前表主键最大值
        /// </summary>
        public int GetMaxId()
        {
            int result;
            SqlParameter[] parameters = new SqlParameter[0];
            // The number returned is RunProcedure's own return value; the out result is not used.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ServiceSites_GetMaxId", parameters, out result);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int SS_ID)
        {
            int result;
            SqlParameter[] parameters = { new SqlParameter("@SS_ID", SqlDbType.Int) };
            parameters[0].Value = SS_ID;

            // Exists is true only when RunProcedure returns exactly 1.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ServiceSites_Exists", parameters, out result) == 1;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.ServiceSites GetModel(int SS_ID)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@SS_ID", SqlDbType.Int)			};
            parameters[0].Value = SS_ID;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ServiceSites_GetModel", parameters, "ds");
            // Only the first row of the first table is mapped; an empty result yields null.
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
        public IList<Model.ServiceSites> GetList()
        {
            SqlParameter[] parameters = new SqlParameter[0];

            // An empty result gives an empty list, because GetList(DataSet) then adds nothing.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ServiceSites_GetList", parameters, "ds");
            return GetList(ds);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IList<Model.ServiceSites> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string strFieldShow;
            // SqlHelper.PageList does the paging over [ServiceSites] with SS_ID as the key column;
            // pageCount and count pass straight to the caller, and strFieldShow is dropped.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[ServiceSites]", null, pageSize, pageIndex, fldSort, sort, strCondition, "SS_ID", false, out pageCount, out count, out strFieldShow);
            return GetList(ds);
        }


        /// <summary>
        /// 私有使用 数据行转模型对象
        /// </summary>
        private Model.ServiceSites GetModel(DataRow r)
        {
            Model.ServiceSites model = new Model.ServiceSites();
            // All fifteen columns are read by name, so the DataSet must contain each of them or
            // the DataRow indexer throws ArgumentException; SqlHelper's GetInt, GetString and
            // GetDateTime convert the values.
            model.SS_ID = SqlHelper.GetInt(r["SS_ID"]);
            model.SS_Name = SqlHelper.GetString(r["SS_Name"]);
            model.Phone1 = SqlHelper.GetString(r["Phone1"]);
            model.Phone2 = SqlHelper.GetString(r["Phone2"]);
            model.SS_ProId = SqlHelper.GetString(r["SS_ProId"]);
            model.SS_CityId = SqlHelper.GetString(r["SS_CityId"]);
            model.SS_AreaId = SqlHelper.GetString(r["SS_AreaId"]);
            model.SS_Address = SqlHelper.GetString(r["SS_Address"]);
            model.SS_admin = SqlHelper.GetString(r["SS_admin"]);
            model.SS_IsDel = SqlHelper.GetInt(r["SS_IsDel"]);
            model.SS_AddTime = SqlHelper.GetDateTime(r["SS_AddTime"]);
            model.BYZD1 = SqlHelper.GetInt(r["BYZD1"]);
            model.BYZD2 = SqlHelper.GetInt(r["BYZD2"]);
            model.BYZD3 = SqlHelper.GetString(r["BYZD3"]);
            model.BYZD4 = SqlHelper.GetString(r["BYZD4"]);

            return model;
        }

        /// <summary>
        /// 私有使用 数据集转模型对象集
        /// </summary>
        private IList<Model.ServiceSites> GetList(DataSet ds)
        {
            List<Model.ServiceSites> list = new List<Model.ServiceSites>();
            // Rows of Tables[0] are mapped in order, so the list keeps the order in which the
            // procedure returned them.
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                list.Add(GetModel(r));
            }
            return list;
        }

        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetMain(int startIndex, int pageSize, string where, out int recordCount)
        {
            // @startIndex, @pageSize and @where are inputs built with SqlHelper.MakeInParam, with
            // @where declared at length 200; @recordCount is made the same way and switched to an
            // output just below.
            SqlParameter[] parameters = {
                    SqlHelper.MakeInParam("@startIndex", SqlDbType.Int, 4, startIndex),
                    SqlHelper.MakeInParam("@pageSize", SqlDbType.Int, 4, pageSize),
                    SqlHelper.MakeInParam("@where", SqlDbType.VarChar, 200, where),
                    SqlHelper.MakeInParam("@recordCount",SqlDbType.Int, 4)
                    };
            // @recordCount must be marked as output before RunProcedure runs so that its value can
            // be read back after the call.
            parameters[3].Direction = ParameterDirection.Output;
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_ServiceSites_GetMain", parameters, "tbl");
            // The output is read only after the call and converted with Convert.ToInt32; the
            // DataSet, whose table is named tbl, is returned unconverted.
            recordCount = Convert.ToInt32(parameters[3].Value);
            return ds;
        }

        #endregion  ExtensionMethod
    }
}
