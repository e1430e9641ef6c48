using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层AUTOPROP6
    /// </summary>
    public interface IAUTOPROP6
    {
        #region  成员方法
        string Add(Model.AUTOPROP6 model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.AUTOPROP6 model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string AP6_CODE);
        /// <summary>
        /// 是否存在记录
        /// </summary>
        bool Exists(string AP6_CODE);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.AUTOPROP6 GetModel(string AP6_CODE);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.AUTOPROP6> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.AUTOPROP6> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 获取指定标识列，指定表名和字段名的数据列表
        /// </summary>
        IList<Model.AUTOPROP6> GetList(int pageSize, int pageIndex, string TableName, string FieldName, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
