using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层V_CUSTOMER_ADDRESS
    /// </summary>
    public interface IV_CUSTOMER_ADDRESS
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.V_CUSTOMER_ADDRESS model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.V_CUSTOMER_ADDRESS model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int id);
        int GetMaxId();
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int id);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.V_CUSTOMER_ADDRESS GetModel(int id);
        /// <summary>
        /// 根据省市区代码取得地址名称
        /// </summary>
        SqlDataReader GetModel(Model.V_CUSTOMER_ADDRESS model);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.V_CUSTOMER_ADDRESS> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.V_CUSTOMER_ADDRESS> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 收货地址管理--初始化收货地址列表
        /// </summary>
        /// <param name="UserCode">用户ID</param>
        /// <returns>返回用户收货地址数据集</returns>
        DataSet Address_Init(string UserCode);
        /// <summary>
        /// 个人中心-收货地址管理  动态SQL查询
        /// </summary>
        /// <param name="tablename">表名</param>
        /// <param name="fieldName">要显示的字段名</param>
        /// <param name="pageSize">每页显示的数量</param>
        /// <param name="pageIndex">每页索引</param>
        /// <param name="fldSort">排序字段</param>
        /// <param name="sort">排序字段</param>
        /// <param name="strCondition">查询条件</param>
        /// <param name="pageCount">总页数</param>
        /// <param name="count">总数</param>
        /// <returns></returns>
        DataSet UserManage_address(string tablename, string fieldName, int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 根据用户id取得收货地址信息集
        /// </summary>
        /// <param name="customerId">用户id</param>
        /// <returns></returns>
        DataSet GetCustomerReceiveAddressByCustomerId(string customerId);
        /// <summary>
        /// 删除当前收货地址
        /// </summary>
        /// <param name="id">收货地址ID</param>
        /// <returns>是否删除成功</returns>
        bool Address_Del(int id);
        #endregion  成员方法
    }
}
