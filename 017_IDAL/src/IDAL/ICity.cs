using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层City
    /// </summary>
    public interface ICity
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.City model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.City model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string CityId);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string CityId);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.City GetModel(string CityId);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.City> GetList(string ProID);
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.City> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 根据省ID查询城市信息
        /// </summary>
        DataSet GetCityByProvinceId(string provinceId);
        #endregion  成员方法
    }
}
