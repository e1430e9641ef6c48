using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层CMDDOWNDETAIL
    /// </summary>
    public interface ICMDDOWNDETAIL
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.CMDDOWNDETAIL model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.CMDDOWNDETAIL model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string CDD_ID);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string CDD_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.CMDDOWNDETAIL GetModel(string CDD_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.CMDDOWNDETAIL> GetList();
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        IList<Model.CMDDOWNDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        SqlDataReader GetModelList(string CDD_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        DataSet GetCMDDOWNDETAIL(string CDD_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        DataSet GetCMDDOWNDETAILWithoutColorSize(string CDD_ID);
        #endregion  成员方法
    }
}
