/*
 * Reads goods types, either the whole list through an out parameter or one type name by its id, by
 * forwarding to the data layer.
 */
using System.Collections.Generic;
using b2cModel;
using b2cWebDAL;

namespace b2cWebBLL
{
    /// <summary>
    /// 货到类型
    /// </summary>
    public class GoodsTypeBL
    {
        /// <summary>
        /// 获取货到类型集合
        /// </summary>
        /// <param name="typeList"></param>
        /// <returns></returns>
        public string GetTypeList(out List<GoodsType> typeList)
        {
            // A new data-access object is made for each call, so no state is kept between calls.
            GoodsTypeDA xTypeDA = new GoodsTypeDA();
            return xTypeDA.GetTypeList(out typeList);
        }

        /// <summary>
        /// 根据编号获取类型名称
        /// </summary>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public string GetTypeNameById(int typeId)
        {
            GoodsTypeDA xTypeDA = new GoodsTypeDA();
            return xTypeDA.GetTypeNameById(typeId);
        }
    }
}
