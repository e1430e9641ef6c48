using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层ExpressBillTemplate
    /// </summary>
    public interface IExpressBillTemplate
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.ExpressBillTemplate model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.ExpressBillTemplate model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int Template_ID);
        /// <summary>
        /// 得到最大ID
        /// </summary>
        int GetMaxId();
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int Template_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.ExpressBillTemplate GetModel(int Template_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.ExpressBillTemplate> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.ExpressBillTemplate> GetList(int pageSize, int pageIndex,string fldSort,bool sort,string strCondition,out int pageCount,out int count);
        DataSet GetByTranerId(string tranerId);
        DataSet GetTranerAndExpressBillTemplate();
        #endregion  成员方法
    }
}
