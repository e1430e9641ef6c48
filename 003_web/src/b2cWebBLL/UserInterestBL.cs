/*
 * Reads the interest list, or one interest by id, through UserInterestDA.
 */
using b2cModel;
using b2cWebDAL;
using System.Collections.Generic;

namespace b2cWebBLL
{
    public class UserInterestBL
    {
        /// <summary>
        /// One data-access object per instance, shared by both methods.
        /// </summary>
        UserInterestDA mDA = new UserInterestDA();


        /// <summary>
        /// 获取数据库兴趣列表.
        /// </summary>
        /// <returns></returns>
        public List<UserInterest> GetInterestList()
        {
            return mDA.GetInterestList();
        }

        /// <summary>
        /// 根据ID获取兴趣
        /// </summary>
        /// <param name="interestId"></param>
        /// <returns></returns>
        public UserInterest GetInterestById(int interestId)
        {
            return mDA.GetInterestById(interestId);
        }
    }
}
