using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层COSTCITY
    /// </summary>
    public interface ICOSTCITY
    {
        #region  成员方法
        string Add(Model.COSTCITY model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.COSTCITY model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string CC_TRANERCODE);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string CC_TRANERCODE);
        Model.COSTCITY GetModel(string CC_TRANERCODE);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.COSTCITY> GetList();
        /// <summary>
        /// 分页获得数据列表
        /// </summary>
        IList<Model.COSTCITY> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 是否存在该快递公司的补运费地区记录
        /// </summary>
        /// <param name="code">快递公司</param>
        /// <param name="id">地区编码</param>
        /// <returns></returns>
        bool IsGetCostCityProvince(string code, string id);
        /// <summary>
        /// 补运费地区-省-列表
        /// </summary>
        /// <param name="code">快递公司</param>
        /// <param name="id">快递区域ID</param>
        /// <returns></returns>
        DataSet GetCostCityProvince_List(string code, string id);
        /// <summary>
        /// 事务批量添加区域
        /// </summary>
        /// <param name="l"></param>
        /// <returns></returns>
        bool TranCost_InsertMore(List<Model.COSTCITY> l);
        /// <summary>
        /// 添加区域
        /// </summary>
        /// <param name="costcity">实体</param>
        /// <returns></returns>
        bool TranCost_insert(Model.COSTCITY costcity);
        /// <summary>
        /// 事务-添加区域
        /// </summary>
        /// <param name="tran">SQL事务</param>
        /// <param name="costcity">实体</param>
        /// <returns></returns>
        bool TranCost_insert(SqlTransaction tran, Model.COSTCITY costcity);
        #endregion  成员方法
    }
}
