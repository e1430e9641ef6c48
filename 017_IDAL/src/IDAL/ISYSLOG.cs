using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层SYSLOG
    /// </summary>
    public interface ISYSLOG
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.SYSLOG model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.SYSLOG model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int SL_ID);
        /// <summary>
        /// 最大主键值
        /// </summary>
        int GetMaxId();
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int SL_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.SYSLOG GetModel(int SL_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.SYSLOG> GetList();
        IList<Model.SYSLOG> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        DataSet GetList(int pageSize, int pageIndex, string tblName, string fldName, string fldSort, string zbzj, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 清空一个月前的信息
        /// </summary>
        bool ClearLogBeforeOneMonth(System.DateTime date);
        #endregion  成员方法
    }
}
