/*
 * Holds the names of order-related stored procedures as public static strings. Unlike those in
 * GoodsSP they are not read-only, so any code can reassign them.
 */
namespace b2cWebDAL.Procedure
{
    public class OrderSP
    {
        public OrderSP() { }

        public static string UserCancelOrder = "UserCancelOrder";
        public static string OrderReceivingFeedbackAdd = "OrderReceivingFeedbackAdd";
        public static string OrderInfoInsert = "OrderInfoInsert";
        public static string OrderGoodsInfoInsert = "OrderGoodsInfoInsert";
        public static string UserPaymentOrder = "UserPaymentOrder";
    }
}
