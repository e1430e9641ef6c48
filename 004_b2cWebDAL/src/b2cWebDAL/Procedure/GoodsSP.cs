/*
 * Holds the names of goods-related stored procedures as static read-only strings. Data-access code
 * such as GoodsCollectionDA passes GoodsSP.GoodsCollectionAdd to ExecNonSP instead of a literal.
 */
namespace b2cWebDAL.Procedure
{
    public class GoodsSP
    {
        public GoodsSP() { }
        public static readonly string GoodsCollectionAdd = "GoodsCollectionAdd";
        public static readonly string GoodsInfoStatUpdate = "GoodsInfoStatUpdate";
        public static readonly string GoodsInfoGetByIdList = "GoodsInfoGetByIdList";

        public static readonly string UserVisitGoodsAdd = "UserVisitGoodsAdd";
        public static readonly string UserOrderOtherGoodsByAGoods = "UserOrderOtherGoodsByAGoods";
        public static readonly string UserVisitOtherGoodsByAGoods = "UserVisitOtherGoodsByAGoods";

  
    }
}
