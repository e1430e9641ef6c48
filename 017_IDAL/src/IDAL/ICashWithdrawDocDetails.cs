using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层CashWithdrawDocDetails
    /// </summary>
    public interface ICashWithdrawDocDetails
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.CashWithdrawDocDetails model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.CashWithdrawDocDetails model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string Doc_ID);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string Doc_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.CashWithdrawDocDetails GetModel(string Doc_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.CashWithdrawDocDetails> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.CashWithdrawDocDetails> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        DataSet GetDetailsById(string id);
        /// <summary>
        /// 根据Id获得客户明细记录
        /// </summary>
        DataSet GetDetails(string id);
        DataSet GetDetailsByIdAndCustomerId(string id, string customerId);
        #endregion  成员方法
    }
}
