using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层CREDIT
    /// </summary>
    public interface ICREDIT
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.CREDIT model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.CREDIT model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int CREDIT_ID);
        /// <summary>
        ///得到最大ID
        /// </summary>
        int GetMaxId();
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int CREDIT_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.CREDIT GetModel(int CREDIT_ID);
        /// <summary>
        /// 得到所有实体列表
        /// </summary>
        IList<Model.CREDIT> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.CREDIT> GetList(int pageSize, int pageIndex, string fldSort,bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 积分检查
        /// </summary>
        /// <param name="creditCode"></param>
        /// <param name="userCode"></param>
        /// <param name="fs"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        int Check(int creditCode, string userCode, decimal fs, decimal limit);
        #endregion  成员方法
    }
}
