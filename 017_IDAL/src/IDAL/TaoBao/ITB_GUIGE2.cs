using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL.TaoBao
{
    /// <summary>
    /// 接口层TB_GUIGE2
    /// </summary>
    public interface ITB_GUIGE2
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.TaoBao.TB_GUIGE2 model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.TaoBao.TB_GUIGE2 model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int MID);
        /// <summary>
        /// 得到最大ID
        /// </summary>
        int GetMaxId();
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int MID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.TaoBao.TB_GUIGE2 GetModel(int MID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.TaoBao.TB_GUIGE2> GetList();
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.TaoBao.TB_GUIGE2> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
