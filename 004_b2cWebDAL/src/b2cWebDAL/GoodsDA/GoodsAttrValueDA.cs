/*
 * Loads goods attribute values from GoodsAttrValue joined to GoodsAttribute, either one row by ID
 * or several rows from a comma-separated ID string. Both methods run a text query through
 * SqlManager.MySqlHelper.ExecDatasetSql and fill each GoodsAttrValue with Load on the row. They
 * then attach a new GoodsAttribute that carries only the joined AttrName. Results come back
 * through the out parameter, and the returned string is the helper's status, checked against
 * b2cCommon.def.SUCCESS.
 */
namespace b2cWebDAL
{
    using b2cModel;
    using System;
    using System.Data;
    using System.Collections.Generic;

    /// <summary>
    /// GoodsAttrValueDA
    /// </summary>
    public class GoodsAttrValueDA
    {
        /// <summary>
        /// 根据属性值ID获取属性值实体
        /// </summary>
        /// <param name="attrValueId">属性值ID</param>
        /// <param name="attrValue">属性值实体</param>
        /// <returns>返回错误信息</returns>
        public string GetValueById(int attrValueId, out GoodsAttrValue attrValue)
        {
            // Set to null first, so the caller sees null on every failure path, including a failed
            // query.
            attrValue = null;

            // The inner join means a value whose AttrId has no GoodsAttribute row is treated as
            // not found.
            string strSql = "select AV.*, A.AttrName from GoodsAttrValue AV inner join GoodsAttribute A on AV.AttrId = A.AttrId where AV.AttrValueId = " + attrValueId;
            DataSet ds;
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(strSql, out ds);
            if (ret.Equals(b2cCommon.def.SUCCESS))
            {
                // An empty result is not a helper failure, so it is turned into a not-found
                // message below.
                if (ds.Tables[0].Rows.Count > 0)//返回的记录数可能等于0
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    attrValue = new GoodsAttrValue();
                    attrValue.Load(dr);
                    // Only AttrName is filled in on the attached attribute; its other members keep
                    // their defaults.
                    attrValue.MyGoodsAttribute = new GoodsAttribute();
                    attrValue.MyGoodsAttribute.AttrName = SiteCommon.Common.GetString(dr["AttrName"]);
                }
                else
                {
                    // This message replaces SUCCESS as the return value, and attrValue stays null.
                    ret = "数据不存在或已被删除";
                }
            }

            return ret;
        }

        /// <summary>
        /// 根据ID列表获取属性值列表
        /// </summary>
        /// <param name="attrValueIdList">属性值ID列表</param>
        /// <param name="attrValueList">属性值实体列表</param>
        /// <returns>返回错误信息</returns>
        public string GetValueListByIdList(string attrValueIdList, out List<GoodsAttrValue> attrValueList)
        {
            DataSet ds;
            attrValueList = null;

            List<string> safeIds = new List<string>();
            // A null input is treated as empty. Each piece is trimmed and parsed, and pieces that
            // are not integers are dropped. Example: " 3, x,5 ,," yields "3" and "5".
            foreach (string id in (attrValueIdList ?? string.Empty).Split(','))
            {
                int idValue;
                // The ID is re-emitted from the parsed int, so "007" becomes "7" in the query.
                if (int.TryParse(id.Trim(), out idValue)) safeIds.Add(idValue.ToString());
            }

            // With no usable IDs the method returns SUCCESS and an empty list without querying,
            // which avoids an empty "in ()" clause that SQL Server rejects.
            if (safeIds.Count == 0)
            {
                attrValueList = new List<GoodsAttrValue>();
                return b2cCommon.def.SUCCESS;
            }

            // There is no order by, so the rows come back in whatever order the database returns,
            // not in input order. A repeated ID matches its row only once.
            string strSql = "select AV.*, A.AttrName from GoodsAttrValue AV inner join GoodsAttribute A on AV.AttrId = A.AttrId where AV.AttrValueId in (" + string.Join(",", safeIds) + ")";
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(strSql, out ds);
            if (ret == b2cCommon.def.SUCCESS)
            {
                // On a failed query attrValueList stays null, which is distinct from the empty
                // list returned for no IDs.
                attrValueList = new List<GoodsAttrValue>(ds.Tables[0].Rows.Count);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    GoodsAttrValue attrValue = new GoodsAttrValue();
                    attrValue.Load(dr);
                    attrValue.MyGoodsAttribute = new GoodsAttribute();
                    attrValue.MyGoodsAttribute.AttrName = SiteCommon.Common.GetString(dr["AttrName"]);

                    attrValueList.Add(attrValue);
                }
            }

            return ret;
        }
    }
}
