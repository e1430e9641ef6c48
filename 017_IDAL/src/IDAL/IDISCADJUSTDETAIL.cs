using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层DISCADJUSTDETAIL
    /// </summary>
    public interface IDISCADJUSTDETAIL
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.DISCADJUSTDETAIL model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.DISCADJUSTDETAIL model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string DAD_ID);
        /// <summary>
        /// 是否存在记录
        /// </summary>
        bool Exists(string DAD_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.DISCADJUSTDETAIL GetModel(string DAD_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.DISCADJUSTDETAIL> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.DISCADJUSTDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        DataSet GetDetailsById(string id);
        DataSet GetDetails(string id);
        #endregion  成员方法
    }
}
