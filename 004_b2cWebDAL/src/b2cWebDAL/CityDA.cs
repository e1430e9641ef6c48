/*
 * Reads rows from the City table and turns each one into a City model through its Load method.
 * Both queries get a fresh helper from SqlManager and compare the returned status with
 * def.SUCCESS. On any other status the caller gets null instead of the helper's message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using b2cCommon;
using b2cModel;

namespace b2cWebDAL
{
    public class CityDA
    {
        public List<City> GetCityList(int provinceId)
        {
            DataSet ds = null;
            // Rows come back in ascending SortOrder, so the list keeps the order stored in the
            // table rather than the CityId order.
            string sql = "select * from City where ProvinceId = " + provinceId + " order by SortOrder ASC";
            List<City> cityList = null;
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(sql, out ds);
            if (ret.Equals(def.SUCCESS))
            {
                // The list is created only after a successful query, so a province with no cities
                // gives an empty list while a failed query gives null.
                cityList = new List<City>(ds.Tables[0].Rows.Count);
                foreach (DataRow dr in ds.Tables[0].Rows)//枚举城市
                {
                    City c = new City();
                    c.Load(dr);
                    cityList.Add(c);
                }
            }
            return cityList;
        }

        public City GetCityById(int cityId)
        {
            DataSet ds = null;
            string sql = "select * from City where CityId = " + cityId;
            City city = null;
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(sql, out ds);
            if (ret.Equals((def.SUCCESS)))
            { 
                // A CityId with no row returns null, the same as a failed query, so callers cannot
                // tell the two cases apart.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    city = new City();
                    DataRow dr = ds.Tables[0].Rows[0];
                    city.Load(dr);
                }
            }
            return city;
        }
    }
}
