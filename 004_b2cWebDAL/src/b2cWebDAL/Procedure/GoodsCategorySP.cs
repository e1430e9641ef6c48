/*
 * Holds the name of a goods-category stored procedure as a static string, so data-access code can
 * refer to it through a field instead of a literal.
 */
using System.Data.SqlClient;
using static b2cWebDAL.SqlManager;
using b2cCommon;

namespace b2cWebDAL.Procedure
{
    /// <summary>
    /// 存储过程：GoodsCategory
    /// </summary>
    public class GoodsCategorySP
    {
        public GoodsCategorySP() { }

        /// <summary>
        /// 存储过程名称：GoodsCategoryAllChildGet
        /// </summary>
        public static readonly string GoodsCategoryAllChildGet = "GoodsCategoryAllChildGet";
    }
}
