using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层CXFAD8MX1
    /// </summary>
    public interface ICXFAD8MX1
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.CXFAD8MX1 model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.CXFAD8MX1 model);
        /// <summary>
        /// 删除
        /// </summary>
        bool Delete(string DJBH,string SPDM);
        /// <summary>
        /// 得到最大ID
        /// </summary>
        int GetMaxId();
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int MXBH);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.CXFAD8MX1 GetModel(int MXBH);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.CXFAD8MX1 GetModel(string DJBH,string SPDM);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.CXFAD8MX1> GetList();
        /// <summary>
        /// 分页获得数据列表
        /// </summary>
        IList<Model.CXFAD8MX1> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        DataTable GetList(string DJBH);
        DataSet GetPromotion(string spdm);
        DataSet GetSpecifiedPresentAmount(string spdm,string djbh);
        #endregion  成员方法
    }
}
