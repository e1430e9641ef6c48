using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层CREDITADJUSTDETAIL
    /// </summary>
    public interface ICREDITADJUSTDETAIL
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据记录
        /// </summary>
        string Add(Model.CREDITADJUSTDETAIL model);
        /// <summary>
        /// 更新一条数据记录
        /// </summary>
        bool Update(Model.CREDITADJUSTDETAIL model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string CAD_ID);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string CAD_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.CREDITADJUSTDETAIL GetModel(string CAD_ID);
        /// <summary>
        /// 获得所有信息
        /// </summary>
        IList<Model.CREDITADJUSTDETAIL> GetList();
        /// <summary>
        /// 分页列表(利用Tool工具生成的分页存储过程,其它也可用)
        /// </summary>
        IList<Model.CREDITADJUSTDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        DataSet GetDetailsById(string id);
        DataSet GetDetails(string id);
        #endregion  成员方法
    }
}
