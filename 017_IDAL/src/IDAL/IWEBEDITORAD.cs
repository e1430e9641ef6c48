using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层WEBEDITORAD
    /// </summary>
    public interface IWEBEDITORAD
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.WEBEDITORAD model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.WEBEDITORAD model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int WEBEDITORAD_ID);
        /// <summary>
        /// 获取当前最大编码
        /// </summary>
        int GetMaxId();
        /// <summary>
        /// 是否存在记录
        /// </summary>
        bool Exists(int WEBEDITORAD_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.WEBEDITORAD GetModel(int WEBEDITORAD_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.WEBEDITORAD> GetList();
        /// <summary>
        /// 获得指定表名的数据列表
        /// </summary>
        IList<Model.WEBEDITORAD> GetList(string tablename);
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.WEBEDITORAD> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 获取指定标识列，指定表名和字段名的数据列表
        /// </summary>
        DataTable GetList(string tablename, string fieldname,int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
