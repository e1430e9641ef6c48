using Model.TaoBao;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL.TaoBao
{
    /// <summary>
    /// 接口层TB_XSJRD_SP
    /// </summary>
    public interface ITB_XSJRD_SP
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.TaoBao.TB_XSJRD_SP model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.TaoBao.TB_XSJRD_SP model);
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
        Model.TaoBao.TB_XSJRD_SP GetModel(int MID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.TaoBao.TB_XSJRD_SP> GetList();
        /// <summary>
        /// 分页获取数据列表 GET PAGE LIST @tablename varchar(200),@pagesize int ,@pageindex int, @fldsort varchar(100), @sort bit,@strCondition varchar(500)
        /// </summary>
        IList<Model.TaoBao.TB_XSJRD_SP> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
