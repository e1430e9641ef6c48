/*
 * Finds the consumption-reward amount for a spent amount by looking it up in the enabled
 * PresentAmount ranges.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using b2cModel;
using b2cCommon;
using b2cWebDAL;
using static b2cWebDAL.SqlManager;
using b2cWebDAL.Procedure;
using SiteCommon;

namespace b2cWebDAL
{
    public class PresentAmountDA
    {
        #region 获取消费赠送数量
        /// <summary>
        /// Bounds are inclusive: with a row of MinAmount 100, MaxAmount 200, enabled 1, both 150
        /// and 200 match. A failed query returns 0, and Common.GetDecimal is given 0 as its
        /// default.
        /// </summary>
        public decimal GetPresentAmont(decimal amount)
        {
            decimal presentAmout = 0;
            string scalar = null;
            string sql = "select PresentAmountNum from PresentAmount where MinAmount <= " + amount + " and MaxAmount >= " + amount + " and enabled = 1";
            string result = MySqlHelper.ExecScalarSql(sql, out scalar);
            if (result.Equals(def.SUCCESS))
            {
                presentAmout = Common.GetDecimal(scalar, 0);
            }
            return presentAmout;
        }
        #endregion
    }
}
