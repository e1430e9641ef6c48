using System.Data;
using System.Collections.Generic;
namespace IDAL
{
    /// <summary>
    /// 接口层CustomerPreferenceDetail
    /// </summary>
    public interface ICustomerPreferenceDetail
    {
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.CustomerPreferenceDetail model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.CustomerPreferenceDetail model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int Preference_DetailID);
        /// <summary>
        /// 得到最大ID
        /// </summary>
        int GetMaxId();
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int Preference_DetailID);
        /// <summary>
        ///得到一个对象实体
        /// </summary>
        Model.CustomerPreferenceDetail GetModel(int Preference_DetailID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.CustomerPreferenceDetail> GetList();
        /// <summary>
        /// 分页获得数据列表
        /// </summary>
        IList<Model.CustomerPreferenceDetail> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);

        #region  ExtensionMethod
        /// <summary>
        /// Unlike the other members, this returns a raw DataSet rather than models. Callers read
        /// its columns by name, so any change to the columns selected reaches them directly.
        /// </summary>
        DataSet GetByMainID(string mainId);
        #endregion  ExtensionMethod
    }
}
