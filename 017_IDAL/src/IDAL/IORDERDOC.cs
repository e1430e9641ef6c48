using System.Data;
using System.Collections.Generic;
namespace IDAL
{
    /// <summary>
    /// 接口层ORDERDOC(订单)
    /// </summary>
    public interface IORDERDOC
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.ORDERDOC model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.ORDERDOC model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string ORDER_ID);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string ORDER_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.ORDERDOC GetModel(string ORDER_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.ORDERDOC> GetList();
        /// <summary>
        /// 按条件获取订单
        /// </summary>
        DataSet GetOrder(string where);
        #endregion  成员方法
    }
}
