using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层CXFAD8
    /// </summary>
    public interface ICXFAD8
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.CXFAD8 model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.CXFAD8 model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string DJBH);
        /// <summary>
        /// 是否存在
        /// </summary>
        bool Exists(string DJBH);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.CXFAD8 GetModel(string DJBH);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.CXFAD8> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.CXFAD8> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 按条件获取商品
        /// </summary>
        DataTable GetProductByParams(int type, int stop, int up, string pinpai, string gift);
        /// <summary>
        /// 散存更新CXFAD8表
        /// </summary>
        int UpdateCXFAD8(string djbh, string spdms, string gifts, int yhfw, int type, string pinpai, int yhfs, decimal zk, decimal je, int sl);
        /// <summary>
        /// 根据查询条件获取CXFAD主表信息
        /// </summary>
        DataSet GetListByCondition(string table,string djbh, DateTime sdate, DateTime edate, int status);
        /// <summary>
        /// 修改改促销方案的状态
        /// </summary>
        int UpdateCXFADStatus(string djbh, string operate);
        /// <summary>
        /// 按条件查询商品
        /// </summary>
        DataSet GetShangpinByCondition(string spdm, string spmc);
        #endregion  成员方法
    }
}
