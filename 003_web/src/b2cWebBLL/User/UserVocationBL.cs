/*
 * Read-only access to job-title records through UserVocationDA, returning either the full list or
 * one entry by id exactly as the data layer gives them.
 */
using System.Collections.Generic;
using b2cWebDAL;
using b2cModel;

namespace b2cWebBLL
{
    /// <summary>
    /// 用户职称业务类
    /// </summary>
    public class UserVocationBL
    {
        UserVocationDA mDA = new UserVocationDA();

        /// <summary>
        /// 得到用户职称集合
        /// </summary>
        /// <returns></returns>
        public List<UserVocation> GetVocationList()
        {
            return mDA.GetVocationList();
        }

        /// <summary>
        /// 根据职称ID得到职称实体
        /// </summary>
        /// <param name="vocationId">职称id</param>
        /// <returns></returns>
        public UserVocation GetVocationById(int vocationId)
        {
            return mDA.GetVocationById(vocationId);
        }
    }
}
