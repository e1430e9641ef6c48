using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层ProductsDPMX
    /// </summary>
    public interface IProductsDPMX
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.ProductsDPMX model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.ProductsDPMX model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int PMX_ID);
        /// <summary>
        /// 最大主键值
        /// </summary>
        int GetMaxId();
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int PMX_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.ProductsDPMX GetModel(int PMX_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.ProductsDPMX> GetList();
        IList<Model.ProductsDPMX> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// GetByDpId  根据参数DP_ID获取参数
        /// </summary>
        DataSet GetByDpId(string DP_ID);
        #endregion  成员方法
    }
}
