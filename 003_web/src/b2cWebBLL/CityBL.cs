/*
 * Passes city reads straight through to a data-access object held by each instance: the cities
 * under one province id, or a single city by its id.
 */
using System.Collections.Generic;
using b2cModel;

namespace b2cWebBLL
{
    public class CityBL
    {
        private b2cWebDAL.CityDA mDA = new b2cWebDAL.CityDA();

        /// <summary>
        /// 根据省编号查找市级列表
        /// </summary>
        /// <param name="provinceId"></param>
        /// <returns></returns>
        public List<City> GetCityList(int provinceId)
        {
            return mDA.GetCityList(provinceId);
        }

        public City GetCityById(int cityId)
        {
            return mDA.GetCityById(cityId);
        }
    }
}
