/*
 * Reads provinces from the Province table with inline SQL and maps rows through Province.Load. The
 * list method filters by CountryId and sorts by SortOrder. The lookup method fetches one province
 * by ProvinceId. Both return the data directly and signal failure by returning null rather than a
 * flag.
 */
using System;
using System.Collections.Generic;
using b2cModel;
using b2cCommon;
using System.Data;
using SiteCommon;
using static b2cWebDAL.SqlManager;

namespace b2cWebDAL
{
    public class ProvinceDA
    {        
        #region 取得省份列表
        /// <summary>
        /// 取得省份列表
        /// </summary>
        /// <returns>省份列表</returns>
        public List<Province> GetProvinceList(int countryId)
        {
            DataSet ds = null;
            string strSql = "select * from Province where CountryId = "+countryId+" order by SortOrder ASC";
            List<Province> provinceList = null;

            string resultFlag = MySqlHelper.ExecDatasetSql(strSql, out ds);
            if (resultFlag.Equals(def.SUCCESS))
            {
                // Null on a failed query, and empty when the country has no provinces.
                provinceList = new List<Province>(ds.Tables[0].Rows.Count);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    Province info = new Province();
                    info.Load(dr);
                    provinceList.Add(info);
                }
            }
            return provinceList;
        }
        #endregion

        #region 根据省份编号 取得省份实体
        /// <summary>
        /// 根据省份编号 取得省份实体
        /// </summary>
        /// <param name="provinceId">省份编号</param>
        /// <returns>省份实体</returns>
        public Province GetProvinceById(int provinceId)
        {
            DataSet ds = null;
            string strSql = "select * from Province where ProvinceId = " + provinceId;
            Province province = null;

           string resultFlag = MySqlHelper.ExecDatasetSql(strSql, out ds);
            if (resultFlag.Equals(def.SUCCESS))
            {
                // Only the first row is loaded. A failed query and an unknown id both return null.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    province = new Province();
                    DataRow dr = ds.Tables[0].Rows[0];
                    province.Load(dr);
                }
            }
            return province;
        }
        #endregion
        
    }
}
