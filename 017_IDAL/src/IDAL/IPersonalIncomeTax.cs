using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层PersonalIncomeTax
    /// </summary>
    public interface IPersonalIncomeTax
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.PersonalIncomeTax model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.PersonalIncomeTax model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int ID);
        /// <summary>
        /// 获取最大编号
        /// </summary>
        int GetMaxId();
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.PersonalIncomeTax GetModel(int ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.PersonalIncomeTax> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.PersonalIncomeTax> GetList(int pageSize, int pageIndex, string fldSort, bool sort,string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 获取全部税率
        /// </summary>
        /// <returns></returns>
        DataTable GetAllTax();
        #endregion  成员方法
    }
}
