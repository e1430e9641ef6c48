using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层RECORDCATEGORY
    /// </summary>
    public interface IRECORDCATEGORY
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.RECORDCATEGORY model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.RECORDCATEGORY model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int ID);
        /// <summary>
        /// 获取最大ID
        /// </summary>
        int GetMaxId();
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.RECORDCATEGORY GetModel(int ID);
        /// <summary>
        /// 获得全部数据列表
        /// </summary>
        IList<Model.RECORDCATEGORY> GetList();
        /// <summary>
        /// 获取指定页数的数据列表
        /// </summary>
        IList<Model.RECORDCATEGORY> GetList(int pageSize, int pageIndex, string fldSort, bool sort,string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
