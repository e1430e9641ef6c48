using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层CXFAD7
    /// </summary>
    public interface ICXFAD7
    {
        #region  成员方法
        /// <summary>
        /// 增加一条新记录
        /// </summary>
        string Add(Model.CXFAD7 model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.CXFAD7 model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string DJBH);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string DJBH);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.CXFAD7 GetModel(string DJBH);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.CXFAD7> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.CXFAD7> GetList(int pageSize,int pageIndex,string fldSort,bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 根据条件获取CXFAD7单据信息
        /// </summary>
        /// <param name="table">报表名（CTMS3或CTMS3Backup）</param>
        /// <param name="djbh">单据编号</param>
        /// <param name="sdate">单据起始日期</param>
        /// <param name="edate">单据截至日期</param>
        /// <param name="status">单据状态</param>
        /// <returns>包含单据信息的DataSet</returns>
        DataSet GetListByCondition(string table, string djbh, DateTime sdate, DateTime edate, int status);
        /// <summary>
        /// 更新单据状态
        /// </summary>
        /// <returns>操作结果</returns>
        int UpdateCXFAD7Status(string djbh, string operate);
        #endregion  成员方法
    }
}
