using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层REMITTANCE
    /// </summary>
    public interface IREMITTANCE
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.REMITTANCE model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.REMITTANCE model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int R_ID);
        /// <summary>
        /// 得到最大ID
        /// </summary>
        int GetMaxId();
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int R_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.REMITTANCE GetModel(int R_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.REMITTANCE> GetList();
        /// <summary>
        /// 获得数据列表（分页）
        /// </summary>
        /// <param name="pageSize">每页大小</param>
        /// <param name="pageIndex">页码（从1开始）</param>
        /// <param name="fldSort">排序字符串，必须有ASC或DESC</param>
        /// <param name="sort">排序方向</param>
        /// <param name="strCondition">查询条件</param>
        /// <returns>数据列表</returns>
        IList<Model.REMITTANCE> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 获取网汇——浦发数据列表，分页
        /// </summary>
        /// <param name="startIndex">开始序号</param>
        /// <param name="pageSize">每页大小</param>
        /// <param name="where">条件</param>
        /// <param name="rowCount">结果总数</param>
        /// <returns>DataSet</returns>
        DataSet GetRemittance_List(int startIndex, int pageSize, string where, out int rowCount);
        /// <summary>
        /// 存不存在,取款单或支付单
        /// </summary>
        /// <param name="dealNo">订单号</param>
        /// <param name="payType">支付方式</param>
        /// <returns>true存在</returns>
        bool CheckRepeat(string dealNo, string payType);
        /// <summary>
        /// 存不存在,取款单或支付单
        /// </summary>
        /// <param name="remittanceId">取款单ID</param>
        /// <param name="dealNo">订单号</param>
        /// <param name="isAdd">是否是新增</param>
        /// <param name="payType">支付方式</param>
        /// <returns></returns>
        bool CheckRepeat(string remittanceId, string dealNo, bool isAdd,string payType);
        /// <summary>
        ///  存不存在,取款单或支付单
        /// </summary>
        /// <param name="dealNo">订单号</param>
        /// <param name="remittanceId">类型主键</param>
        /// <param name="payType">支付方式</param>
        /// <returns>是否重复</returns>
        bool CheckRepeat(string dealNo, out string remittanceId, string payType);
        #endregion  成员方法
    }
}
