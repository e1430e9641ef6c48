using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层FJSX6
    /// </summary>
    public interface IFJSX6
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.FJSX6 model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.FJSX6 model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string SXDM);
        /// <summary>
        /// 判断一个属性类别是否已经存在
        /// </summary>
        /// <param name="SXDM"></param>
        /// <returns></returns>
        bool Exists(string SXDM);
        /// <summary>
        /// 获得一个对象实体
        /// </summary>
        Model.FJSX6 GetModel(string SXDM);
        IList<Model.FJSX6> GetList();
        IList<Model.FJSX6> GetList(int pageSize, int pageIndex, string fldSort,bool sort, string strCondition, out int pageCount, out int count);
        IList<Model.FJSX6> GetList(int pageSize, int pageIndex, string TableName, string FieldName,string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
