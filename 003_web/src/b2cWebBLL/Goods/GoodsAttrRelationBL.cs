/*
 * Thin business layer over GoodsAttrRelationDA that fetches the attributes a goods item offers,
 * filtered by input type. Results come back through the out list, and the return string is SUCCESS
 * or an error.
 */
using System.Collections.Generic;
using b2cWebDAL;
using b2cModel;

namespace b2cWebBLL
{
    /// <summary>
    /// 商品属性和商品关系管理
    /// </summary>
    public class GoodsAttrRelationBL
    {
        GoodsAttrRelationDA _mRelationDA = new GoodsAttrRelationDA();

        /// <summary>
        /// 通过商品查询可选择属性
        /// </summary>
        /// <param name="goodsId">商品ID</param>
        /// <param name="attrList">属性列表</param>
        /// <returns>成功:SUCCESS,失败返回错误</returns>
        public string GetGoodsAttr(int goodsId, int inputTypeId, out List<GoodsAttrRelationV> attrList)
        {
            return _mRelationDA.GetGoodsAttr(goodsId, inputTypeId, out attrList);
        }

        /// <summary>
        /// 通过商品查询多选属性
        /// </summary>
        /// <param name="goodsId">商品ID</param>
        /// <param name="attrList">属性列表</param>
        /// <returns>成功:SUCCESS,失败返回错误</returns>
        public string GetGoodsAttrMulti(int goodsId, out List<GoodsAttrRelationV> attrList)
        {
            // Input type 4 selects the multi-choice attributes, as this method's summary states.
            return GetGoodsAttr(goodsId, 4, out attrList);
        }
    }
}
