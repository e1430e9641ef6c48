using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层AUTOPROP5
    /// </summary>
    public interface IAUTOPROP5
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.AUTOPROP5 model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.AUTOPROP5 model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string AP5_CODE);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string AP5_CODE);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.AUTOPROP5 GetModel(string AP5_CODE);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.AUTOPROP5> GetList();
        IList<Model.AUTOPROP5> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        IList<Model.AUTOPROP5> GetList(int pageSize, int pageIndex, string TableName,string FieldName,string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
