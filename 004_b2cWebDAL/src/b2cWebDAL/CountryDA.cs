/*
 * Reads country rows. GetCountryList returns every Country row ordered by SortOrder, and
 * GetCountryById returns the row with a given CountryId. Both run SQL through
 * SqlManager.MySqlHelper.ExecDatasetSql, map rows with Country.Load, and return null when that
 * call does not report b2cCommon.def.SUCCESS.
 */
using System;
using System.Collections.Generic;
using SiteCommon;
using b2cModel;
using System.Data;
using System.Data.SqlClient;

namespace b2cWebDAL
{
    public class CountryDA
    {
        public CountryDA() { }

        public List<Country> GetCountryList()
        {
            DataSet ds;
            string strSql = "select * from Country order by SortOrder ASC";
            List<Country> countryList = null;
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(strSql, out ds);
            if (ret.Equals(b2cCommon.def.SUCCESS))
            {
                // The list is sized to the row count, so a successful query with no rows yields an
                // empty list, not null.
                countryList = new List<Country>(ds.Tables[0].Rows.Count);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    Country country = new Country();
                    country.Load(dr);
                    countryList.Add(country);
                }
            }
            return countryList;
        }

        public Country GetCountryById(int countryId)
        {
            DataSet ds;
            string strSql = "select * from Country where CountryId = " + countryId;
            Country country = null;
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(strSql, out ds);
            if (ret.Equals(b2cCommon.def.SUCCESS))
            {
                // An id with no matching row leaves country null, the same result as a failed
                // query.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    country = new Country();
                    DataRow dr = ds.Tables[0].Rows[0];
                    country.Load(dr);
                }
            }
            return country;
        }
    }
}
