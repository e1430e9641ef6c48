/*
 * Passes paged goods-list requests for a user straight to a SQL Server data-access object, without
 * caching; the string result and out parameters come from it unchanged.
 */
using System.Collections.Generic;
using Model;

namespace BLL
{
    public class MyGoodsListBL
    {
        private readonly SQLServerDAL.MyGoodsListDA dal = new SQLServerDAL.MyGoodsListDA();

        /// <summary>
        /// 获取分页商品数据。
        /// </summary>
        public string GetPagingGoodsList(int pageIndex, int pageSize, string userId, out int recordCount, out List<Model.SHANGPIN> orderGoodsList)
        {
            return dal.GetPagingGoodsList(pageIndex, pageSize, userId,out recordCount, out orderGoodsList);
        }
    }
}
