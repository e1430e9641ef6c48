using System.Collections.Generic;
using b2cWebDAL;
using b2cModel;

namespace b2cWebBLL
{
    /// <summary>
    /// 地区业务层.
    /// </summary>
    public class RegionBL
    {
        /// <summary>
        /// Plain pass-throughs to RegionDA; ids are not validated at this layer.
        /// </summary>
        private RegionDA mRegionDA = new RegionDA();

        /// <summary>
        /// 根据提供的城市Id获取此城市下的地区列表.
        /// </summary>
        /// <param name="cityId">城市Id</param>
        /// <returns>城市列表</returns>
        public List<Region> GetRegionByCity(int cityId)
        {
            // Returns the regions under the given city.
            return mRegionDA.GetRegionByCity(cityId);
        }

        /// <summary>
        /// 根据Id获取Region实体
        /// </summary>
        /// <param name="regionId"></param>
        /// <returns></returns>
        public Region GetRegionById(int regionId)
        {
            return mRegionDA.GetRegionById(regionId);
        }

    }
}
