/*
 * Passes country reads to the data layer, through a data-access object held by the instance:
 * either the full country list or one country by its id.
 */
using System.Collections.Generic;
using b2cModel;
using b2cCommon;

namespace b2cWebBLL
{
    public class CountryBL
    {
        private b2cWebDAL.CountryDA mDA = new b2cWebDAL.CountryDA();

        /// <summary>
        /// 返回国家列表
        /// </summary>
        /// <returns></returns>
        public List<Country> GetCountryList()
        {
            return mDA.GetCountryList();
        }

        public Country GetCountryById(int countryId)
        {
            return mDA.GetCountryById(countryId);
        }
    }
}
