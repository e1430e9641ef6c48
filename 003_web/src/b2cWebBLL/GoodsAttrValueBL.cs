/*
 * Turns attribute value ids into readable "name:value" text for goods. The two lookups forward to
 * the data-access object and return a status string, with the result in an out parameter. The two
 * formatters call those lookups, compare the status with def.SUCCESS, and read each attribute name
 * through the value's MyGoodsAttribute. On any other status the formatters return an empty string
 * instead of the error.
 */
using System.Collections.Generic;
using b2cModel;
using b2cCommon;

namespace b2cWebBLL
{
    /// <summary>
    /// GoodsAttrValueBLL 的摘要说明
    /// </summary>
    public class GoodsAttrValueBL
    {
        private b2cWebDAL.GoodsAttrValueDA _mAttrValueDA = new b2cWebDAL.GoodsAttrValueDA();

        /// <summary>
        /// 根据编号获取属性值
        /// </summary>
        /// <param name="attrValueId">属性值编号</param>
        /// <param name="attrValue"></param>
        /// <returns></returns>
        public string GetValueById(int attrValueId, out GoodsAttrValue attrValue)
        {
            return _mAttrValueDA.GetValueById(attrValueId, out attrValue);
        }

        /// <summary>
        /// 根据编号列表获取属性值列表
        /// </summary>
        /// <param name="attrValueIdList"></param>
        /// <param name="attrValueList"></param>
        /// <returns></returns>
        public string GetValueListByIdList(string attrValueIdList, out List<GoodsAttrValue> attrValueList)
        {
            return _mAttrValueDA.GetValueListByIdList(attrValueIdList, out attrValueList);

        }

        /// <summary>
        /// 根据单个ID获取属性名与属性值的组合
        /// </summary>
        /// <param name="attrValueId"></param>
        /// <returns></returns>
        public string GetNameValueById(int attrValueId)
        {
            string nameValueList = "";
            GoodsAttrValue xAttrValue;
            // Only def.SUCCESS counts. Any other status yields "" and xAttrValue is not read.
            string xReturn = GetValueById(attrValueId, out xAttrValue);
            if (xReturn == def.SUCCESS)
            {
                // For example, attribute name Color with value Red gives "Color:Red".
                nameValueList = xAttrValue.MyGoodsAttribute.AttrName + ":" + xAttrValue.AttrValue;
            }
            return nameValueList;
        }

        /// <summary>
        /// 获取属性名与属性值的组合
        /// </summary>
        /// <param name="attrValueIdList">编号列表</param>
        /// <param name="split">分隔符</param>
        /// <returns></returns>
        public string GetNameValueListByIdList(string attrValueIdList,string split)
        {
            string nameValueList = "";
            List<GoodsAttrValue> xAttrValueList = null;
            // The id list string is passed through unchanged; its format is whatever the
            // data-access method accepts.
            string xReturn = GetValueListByIdList(attrValueIdList, out xAttrValueList);
            if (xReturn == def.SUCCESS)
            {
                foreach (GoodsAttrValue xAttrValue in xAttrValueList)
                {
                    // The separator goes only between entries: Color:Red and Size:L with split ";"
                    // give "Color:Red;Size:L". After the first entry the text holds at least ":",
                    // so this branch is taken only once.
                    if (nameValueList == "")
                    {
                        nameValueList = xAttrValue.MyGoodsAttribute.AttrName + ":" + xAttrValue.AttrValue;
                    }
                    else 
                    {
                        nameValueList = nameValueList + split + xAttrValue.MyGoodsAttribute.AttrName +":" + xAttrValue.AttrValue;
                    }
                }
            }
            return nameValueList;
        }
    }
}
