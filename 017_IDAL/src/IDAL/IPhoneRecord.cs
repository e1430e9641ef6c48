using System;
using System.Collections.Generic;
using System.Data;

namespace IDAL
{
    /// <summary>
    /// 接口层PhoneRecord
    /// </summary>
    public interface IPhoneRecord
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.PhoneRecord model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.PhoneRecord model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(Int32 RD_ID);
        /// <summary>
        /// 得到一个表中最大id的值
        /// </summary>
        int GetMaxId();
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int RD_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.PhoneRecord GetModel(Int32 RD_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.PhoneRecord> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.PhoneRecord> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
