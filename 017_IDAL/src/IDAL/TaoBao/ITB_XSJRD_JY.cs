using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL.TaoBao
{
    /// <summary>
    /// 接口层TB_XSJRD_JY
    /// </summary>
    public interface ITB_XSJRD_JY
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.TaoBao.TB_XSJRD_JY model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.TaoBao.TB_XSJRD_JY model);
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
        Model.TaoBao.TB_XSJRD_JY GetModel(int MID);
        /// <summary>
        /// 得到所有的列表
        /// </summary>
        System.Collections.Generic.IList<Model.TaoBao.TB_XSJRD_JY> GetList();
        /// <summary>
        /// 分页器
        /// </summary>
        System.Collections.Generic.IList<Model.TaoBao.TB_XSJRD_JY> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
