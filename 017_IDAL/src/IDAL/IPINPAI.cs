using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层PINPAI
    /// </summary>
    public interface IPINPAI
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.PINPAI model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.PINPAI model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string PPDM);
        bool Exists(string PPDM);
        /// <summary>
        /// 得到一个对象实体 -
        /// </summary>
        Model.PINPAI GetModel(string PPDM);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.PINPAI> GetList();
        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        IList<Model.PINPAI> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        DataSet GetYearList();
        DataSet GetPinPai();
        #endregion  成员方法
    }
}
