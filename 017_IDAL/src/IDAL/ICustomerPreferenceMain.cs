using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层CustomerPreferenceMain
    /// </summary>
    public interface ICustomerPreferenceMain
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.CustomerPreferenceMain model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.CustomerPreferenceMain model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string Preference_ID);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string Preference_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.CustomerPreferenceMain GetModel(string Preference_ID);
        /// <summary>
        /// 得到所有实体列表
        /// </summary>
        IList<Model.CustomerPreferenceMain> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.CustomerPreferenceMain> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 得到最大的rp编号
        /// </summary>
        /// <returns></returns>
        string GetNewPreferenceId();
        /// <summary>
        /// 查询客户的优惠信息
        /// </summary>
        /// <param name="startIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="where"></param>
        /// <param name="recordCount"></param>
        /// <returns></returns>
        DataSet GetCustomerPreference(int startIndex, int pageSize, string where, out int recordCount);
        #endregion  成员方法
    }
}
