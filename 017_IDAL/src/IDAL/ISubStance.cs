using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层SubStance
    /// </summary>
    public interface ISubStance
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.SubStance model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.SubStance model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string TRANER_CODE);
        /// <summary>
        /// 判断是否存在记录
        /// </summary>
        bool Exists(string TRANER_CODE);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.SubStance GetModel(string TRANER_CODE);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.SubStance> GetList();
        /// <summary>
        /// 获得数据列表（分页）
        /// </summary>
        IList<Model.SubStance> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        void SaveSubStance(string tranerId, string templateId, string stanceName, string top, string left, string width, string heigth, string text);
        void DeleteByTranerId(string tranerId,string templateId);
        #endregion  成员方法
    }
}
