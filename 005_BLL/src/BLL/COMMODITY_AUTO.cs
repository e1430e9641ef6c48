/*
 * Passes commodity auto-number records straight through to a SQL Server data-access object and
 * adds no caching or checks of its own. Each single-record method returns the data layer's result
 * unchanged. Each batch overload walks its list and calls the matching single-record data method,
 * discarding the per-item results.
 */
using System.Collections.Generic;
namespace BLL
{
    /// <summary>
    /// 商品自动编号表
    /// </summary>
    public class COMMODITY_AUTO
    {
        /// <summary>
        /// Created with new on each instance rather than through a factory, so every instance of
        /// this class holds its own SQL Server data-access object.
        /// </summary>
        private readonly SQLServerDAL.COMMODITY_AUTO dal = new SQLServerDAL.COMMODITY_AUTO();
        public COMMODITY_AUTO()
        { }

        #region 增加、增加（批量）
        /// <summary>
        /// 增加数据。返回自增列
        /// </summary>
        public string Add(Model.COMMODITY_AUTO model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 批量Add数据
        /// </summary>
        public void Add(List<Model.COMMODITY_AUTO> l)
        {
            // Items reach the data layer one at a time in list order. A null list throws, and an
            // empty list does nothing. An exception from one item stops the loop, and the items
            // before it have already been passed on.
            foreach (Model.COMMODITY_AUTO model in l)
                dal.Add(model);
        }
        #endregion

        #region 修改、修改（批量）
        /// <summary>
        /// 修改数据
        /// </summary>
        public bool Update(Model.COMMODITY_AUTO model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 批量修改数据
        /// </summary>
        public void Update(List<Model.COMMODITY_AUTO> l)
        {
            foreach (Model.COMMODITY_AUTO model in l)
            {
                dal.Update(model);
            }
        }
        #endregion

        #region 删除、删除（批量）
        /// <summary>
        /// 删除数据
        /// </summary>
        public bool Delete(string CA_CODE)
        {
            return dal.Delete(CA_CODE);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public void Delete(List<string> l)
        {
            foreach (string CA_CODE in l)
            {
                dal.Delete(CA_CODE);
            }
        }
        #endregion

        #region Exists
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string CA_CODE)
        {
            return dal.Exists(CA_CODE);
        }
        #endregion

        #region GetModel
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.COMMODITY_AUTO GetModel(string CA_CODE)
        {
            return dal.GetModel(CA_CODE);
        }
        #endregion

        #region GetList 与 GetxList
        /// <summary>
        /// 获得数据列表全部
        /// </summary>
        public List<Model.COMMODITY_AUTO> GetAllList()
        {
            // The as cast yields null instead of throwing when the data layer's result is not a
            // List of this model, so callers must be ready for a null return.
            return dal.GetList() as List<Model.COMMODITY_AUTO>;
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.COMMODITY_AUTO> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
        {
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.COMMODITY_AUTO>;
        }
        #endregion

    }
}
