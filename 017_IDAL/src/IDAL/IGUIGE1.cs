using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层GUIGE1
    /// </summary>
    public interface IGUIGE1
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.GUIGE1 model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.GUIGE1 model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string GGDM);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string GGDM);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.GUIGE1 GetModel(string GGDM);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.GUIGE1> GetList();
        /// <summary>
        /// 分页获得数据列表
        /// </summary>
        IList<Model.GUIGE1> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 保存颜色图片路径
        /// </summary>
        bool InsertColorPic(string ggdm, string path);
        System.Data.DataSet GetMC(string ggdm);
        /// <summary>
        /// 分页获得数据列表
        /// </summary>
        IList<Model.GUIGE1> GetList(int pageSize, int pageIndex, string TableName, string FieldName, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
