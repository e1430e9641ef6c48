using System;
using System.Collections.Generic;
using System.Data;

namespace IDAL
{
    /// <summary>
    /// 接口层ORDERNOTE
    /// </summary>
    public interface IORDERNOTE
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.ORDERNOTE model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.ORDERNOTE model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(Int32 ON_NO);
        /// <summary>
        /// 得到一个表中最大id的值
        /// </summary>
        int GetMaxId();
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int ON_NO);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.ORDERNOTE GetModel(Int32 ON_NO);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.ORDERNOTE> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.ORDERNOTE> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        DataSet GetOrderNoteById(string where);
        #endregion  成员方法
    }
}
