namespace b2cWebDAL
{
    using b2cModel;
    using System;
    using System.Data;
    using System.Collections.Generic;

    /// <summary>
    /// GoodsAttrRelationDA
    /// </summary>
    public class GoodsAttrRelationDA
    {
        /// <summary>
        /// 获取商品某种输入方式的属性及属性值
        /// </summary>
        /// <param name="goodsId">商品ID</param>
        /// <param name="inputTypeId">属性输入方式</param>
        /// <param name="attrList">属性列表</param>
        /// <returns>返回错误信息</returns>
        public string GetGoodsAttr(int goodsId, int inputTypeId, out List<GoodsAttrRelationV> attrList)
        {
            DataSet ds;
            attrList = null;

            // Sorted by attribute, then value, so the values of one attribute are adjacent. Both
            // ids are ints, concatenated as numbers.
            string strSql = "select * from GoodsAttrRelationV where GoodsId = " + goodsId + " and InputTypeId = " + inputTypeId + " order by AttrId ASC, AttrValueId ASC";
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(strSql, out ds);
            if (ret.Equals(b2cCommon.def.SUCCESS))
            {
                attrList = new List<GoodsAttrRelationV>(ds.Tables[0].Rows.Count);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    GoodsAttrRelationV attr = new GoodsAttrRelationV();
                    attr.Load(dr);

                    attrList.Add(attr);
                }
            }

            return ret;
        }
    }
}
