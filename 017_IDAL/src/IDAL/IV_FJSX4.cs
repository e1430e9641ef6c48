using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层V_FJSX4
    /// </summary>
    public interface IV_FJSX4
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.V_FJSX4 model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.V_FJSX4 model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string DM);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string DM);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.V_FJSX4 GetModel(string DM);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.V_FJSX4> GetList();
        /// <summary>
        /// 分页
        /// </summary>
        IList<Model.V_FJSX4> GetList(Int32 pageSize, Int32 pageIndex, string fldSort, Boolean sort, string strCondition, out Int32 pageCount, out Int32 count);
        #endregion  成员方法
    }
}
