using System.Collections.Generic;
namespace IDAL
{
    /// <summary>
    /// 接口层CustomerPreferenceRelation
    /// </summary>
    public interface ICustomerPreferenceRelation
    {
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.CustomerPreferenceRelation model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.CustomerPreferenceRelation model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string CustomerID);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string CustomerID);
        /// <summary>
        ///得到一个对象实体
        /// </summary>
        Model.CustomerPreferenceRelation GetModel(string CustomerID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.CustomerPreferenceRelation> GetList();
        /// <summary>
        /// 分页获得数据列表
        /// </summary>
        IList<Model.CustomerPreferenceRelation> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
    }
}
