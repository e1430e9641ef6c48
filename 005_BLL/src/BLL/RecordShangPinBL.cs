/*
 * Validates and forwards customer product-enquiry records to RecordShangPinDA, reporting problems
 * as returned strings rather than exceptions. Add checks the record's fields in a fixed order,
 * builds the combined GGDes text and then saves. The paging method checks the phone before
 * querying.
 */
using System;
using System.Collections.Generic;
using SQLServerDAL.CustomerServiceDA;
using Model;
using System.Data.SqlClient;

namespace BLL
{
    public class RecordShangPinBL
    {
        /// <summary>
        /// One data-access instance per business object, created with it and used by both methods.
        /// </summary>
        RecordShangPinDA _mDAInter = new RecordShangPinDA();

        /// <summary>
        /// 新增用户询问商品记录
        /// </summary>
        /// <param name="product">网站产品对象</param>
        /// <returns></returns>
        public string Add(Model.RECORDSHANGPIN product)
        {
            string ggdes;
            // Checks run in order and the first failure returns its message, so a record with RDID
            // 0 reports that whatever its other fields hold. ProductName and SPDM must be non-null
            // because Trim is called on them.
            if (product.RDID == 0)
            {
                return "请先添加来电记录";
            }
            else if (product.ProductName.Trim() == "")
            {
                return "商品名称不能为空";
            }
            else if (product.SPDM.Trim() == "")
            {
                return "商品代码不能为空";
            }
            else
            {
                // Non-empty GG1 and GG2 are joined with a pipe. GG1 "Red" and GG2 "XL" give
                // "|Red|XL", and removing the leading pipe leaves "Red|XL". GG2 "XL" alone gives
                // "XL", and neither gives an empty string.
                ggdes = "";
                if (product.GG1 != "")
                {
                    ggdes = ggdes + "|" + product.GG1;
                }
                if (product.GG2 != "")
                {
                    ggdes = ggdes + "|" + product.GG2;
                }
                if (ggdes != "")
                {
                    ggdes = ggdes.Remove(0, 1);

                }
                // The model is changed in place before the save, so the caller's object keeps the
                // new GGDes.
                product.GGDes = ggdes;
                return _mDAInter.Add(product);
            }
        }


        /// <summary>
        /// 根据电话号码获取客户关注商品列表
        /// </summary>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">每页数量</param>
        /// <param name="callPhone">客户的电话</param>
        /// <param name="productList">返回的客户关注商品列表</param>
        /// <param name="recordCount">记录数</param>
        /// <returns>返回执行状态值</returns>
        public string GetPagingCustomerAttentionProductList(int pageIndex, int pageSize, string callPhone, out List<Model.RECORDSHANGPIN> productList, out int recordCount)
        {
            // The out parameters are set first so they hold null and 0 on the early return.
            productList = null;
            recordCount = 0;

            // A null, empty or whitespace-only phone returns a fixed status code without touching
            // the data layer.
            if (callPhone == null || callPhone.Trim() == "")
            {
                return "100002";
            }

            // The trimmed phone is what the data layer receives.
            callPhone = callPhone.Trim();

            return _mDAInter.GetPagingCustomerAttentionProductList(pageIndex, pageSize, callPhone, out productList, out recordCount);
        }

    }

}
