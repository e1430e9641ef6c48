using System.Collections.Generic;
namespace IDAL
{
    /// <summary>
    /// 接口层CZKZCD(储值卡制作单)
    /// </summary>
    public interface ICZKZCD
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.CZKZCD model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.CZKZCD model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string DJBH);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string DJBH);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.CZKZCD GetModel(string DJBH);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.CZKZCD> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.CZKZCD> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
