using System.Collections.Generic;
using b2cModel;
using b2cWebDAL;

namespace b2cWebBLL
{
    /// <summary>
    /// 省份管理
    /// </summary>
    public class ProvinceBL
    {
        /// <summary>
        /// Both methods pass straight to ProvinceDA. No checks or caching are done here.
        /// </summary>
        ProvinceDA mDA = new ProvinceDA();
        /// <summary>
        /// 得到省份集合
        /// </summary>
        /// <param name="countryId"></param>
        /// <returns></returns>
        public List<Province> GetProvinceList(int countryId)
        {
            return mDA.GetProvinceList(countryId);
        }

        /// <summary>
        /// 得到省份实体类
        /// </summary>
        /// <param name="provinceId">省份ID</param>
        /// <returns>省份实体类</returns>
        public Province GetProvinceById(int provinceId)
        {
            return mDA.GetProvinceById(provinceId);
        }
    }
}
