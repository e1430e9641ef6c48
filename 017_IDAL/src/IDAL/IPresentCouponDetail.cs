using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层PresentCouponDetail
    /// </summary>
    public interface IPresentCouponDetail
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.PresentCouponDetail model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.PresentCouponDetail model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string PC_MainId);
        bool Exists(string PC_MainId);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.PresentCouponDetail GetModel(string PC_MainId);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.PresentCouponDetail> GetList();
        /// <summary>
        /// 获得数据分页列表
        /// </summary>
        IList<Model.PresentCouponDetail> GetList(int pageSize,int pageIndex,string fldSort,bool sort, string strCondition, out int pageCount, out int count);
        DataSet GetDetailsById(string id);
        #endregion  成员方法
    }
}
