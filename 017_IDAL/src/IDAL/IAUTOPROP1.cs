using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层AUTOPROP1
    /// </summary>
    public interface IAUTOPROP1
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.AUTOPROP1 model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.AUTOPROP1 model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string AP1_CODE);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string AP1_CODE);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.AUTOPROP1 GetModel(string AP1_CODE);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.AUTOPROP1> GetList();
        /// <summary>
        /// 分页查询数据
        /// </summary>
        IList<Model.AUTOPROP1> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 分页查询数据
        /// </summary>
        IList<Model.AUTOPROP1> GetList(int pageSize, int pageIndex, string TableName, string FieldName, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
