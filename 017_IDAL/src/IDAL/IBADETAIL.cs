using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层BADETAIL
    /// </summary>
    public interface IBADETAIL
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.BADETAIL model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.BADETAIL model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string BAD_ID);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string BAD_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.BADETAIL GetModel(string BAD_ID);
        DataSet GetDetailsById(string id);
        /// <summary>
        /// 获得个人更多详细
        /// </summary>
        DataSet GetDetailsByIdAndCustomerId(string id , string customerId);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.BADETAIL> GetList();
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        IList<Model.BADETAIL> GetList(int pageSize,int pageIndex,string fldSort,bool sort,string strCondition,out int pageCount,out int count);
        /// <summary>
        /// 得到细节
        /// </summary>
        DataSet GetDetails(string id);
        #endregion  成员方法
    }
}
