using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层V_VIPSET
    /// </summary>
    public interface IV_VIPSET
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.V_VIPSET model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.V_VIPSET model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string DM);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string DM);
        /// <summary>
        /// 按顾客代码得到一个对象实体
        /// </summary>
        Model.V_VIPSET GetModelByGKDM(string GKDM);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.V_VIPSET> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.V_VIPSET> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 会员余额更新(表VIPSET[更改余额])
        /// </summary>
        bool VipSet_Up_ByZD13(string GKDM, decimal money, SqlTransaction tran);
        /// <summary>
        /// 会员余额更新(表VIPSET[更改余额])
        /// </summary>
        bool VipSet_Up_ByZD13(string GKDM, decimal money);
        /// <summary>
        /// 会员信息查询(表VIPSET)
        /// </summary>
        DataSet GetVipInfoByGKDM(string customerId);
        #endregion  成员方法
    }
}
