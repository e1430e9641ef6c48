/*
 * Read-only access to income entries through UserIncomeDA, returning either the full list or one
 * entry by id, as the data layer supplies them.
 */
using System.Collections.Generic;
using b2cModel;
using b2cWebDAL;

namespace b2cWebBLL
{
    public class UserIncomeBL
    {
        UserIncomeDA mInter = new UserIncomeDA();

        /// <summary>
        /// 得到用户收入相应集合
        /// </summary>
        /// <returns>返回用户收入相应集合</returns>
        public List<UserIncome> GetIncomeList()
        {
            return mInter.GetIncomeList();
        }

        public UserIncome GetIncomeById(int incomeId)
        {
            return mInter.GetIncomeById(incomeId);
        }
    }
}
