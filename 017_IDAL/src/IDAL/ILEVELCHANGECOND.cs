using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层LEVELCHANGECOND
    /// </summary>
    public interface ILEVELCHANGECOND
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.LEVELCHANGECOND model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.LEVELCHANGECOND model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int LCC_ID);
        int GetMaxId();
        /// <summary>
        /// 得到是否存在
        /// </summary>
        Boolean Exists(int LCC_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.LEVELCHANGECOND GetModel(int LCC_ID);
        /// <summary>
        /// 查询所有用户的信息，除去那些不更新级别的人。
        /// </summary>
        DataSet GetAllUser();
        /// <summary>
        /// 根据传入的SQL语句查询结果
        /// </summary>
        DataSet GetJFByType(string _sql);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        System.Collections.Generic.IList<Model.LEVELCHANGECOND> GetList();
        /// <summary>
        /// 获得数据列表
        /// </summary>
        System.Collections.Generic.IList<Model.LEVELCHANGECOND> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
