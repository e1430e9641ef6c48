using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层PAYDOCDETAIL
    /// </summary>
    public interface IPAYDOCDETAIL
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.PAYDOCDETAIL model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.PAYDOCDETAIL model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string PDD_ID);
        /// <summary>
        /// 得到是否存在
        /// </summary>
        Boolean Exists(string PDD_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.PAYDOCDETAIL GetModel(string PDD_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        System.Collections.Generic.IList<Model.PAYDOCDETAIL> GetList();
        /// <summary>
        /// 获得数据列表
        /// </summary>
        System.Collections.Generic.IList<Model.PAYDOCDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 根据单据的ID，查询该单据的详细信息的结果集，查找详细的不涉及多表关联
        /// </summary>
        DataSet GetPayDocDetailByID(string where);
        #endregion  成员方法
    }
}
