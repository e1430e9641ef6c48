using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层LIQUAN_CUSTOMER
    /// </summary>
    public interface ILIQUAN_CUSTOMER
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.LIQUAN_CUSTOMER model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.LIQUAN_CUSTOMER model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string CouponCode);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string CouponCode);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.LIQUAN_CUSTOMER GetModel(string CouponCode);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.LIQUAN_CUSTOMER> GetList();
        /// <summary>
        /// 分页获取数据
        /// </summary>
        IList<Model.LIQUAN_CUSTOMER> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        IList<Model.LIQUAN_CUSTOMER> GetList(string UserCode);
        bool ActiveCoupon(string UserCode, string CouponCode);
        /// <summary>
        /// 根据订单号查找可以使用的优惠券
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        DataSet GetCouponCodeByOrderId(string orderId);
        /// <summary>
        /// 根据会员ID、订单号查找可以使用的优惠券
        /// </summary>
        /// <param name="customerCode"></param>
        /// <param name="orderCode"></param>
        /// <returns></returns>
        DataSet GetUsableCouponByCustomerCode(string customerCode, string orderCode);
        #endregion  成员方法
    }
}
