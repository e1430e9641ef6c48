/*
 * Names the stored procedures used for order promotion activities and their gift lists, kept as
 * constants for use as SqlCommand text.
 */
using System.Data.SqlClient;
using static b2cWebDAL.SqlManager;

namespace b2cWebDAL.Procedure
{
    public class ActivitySP
    {
        #region 获取订单促销优惠活动相关存储过程
        public static readonly string ActivityFavourInfoGetByGoods = "ActivityFavourInfoGetByGoods";
        public static readonly string ActivityFavourInfoGetByActivityAndGoods = "ActivityFavourInfoGetByActivityAndGoods";
        public static readonly string ActivityFavourGiftListGet = "ActivityFavourGiftListGet";
        #endregion
    }
}
