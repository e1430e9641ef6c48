/*
 * Forwards every create, update, delete, existence and lookup call for DOWNTYPE records to a
 * directly constructed SQL Server data-access object, with no caching in between. Batch overloads
 * loop over their lists, call the single-record data methods one by one and drop the individual
 * results, so callers that need per-item outcomes must use the single overloads.
 */
using System.Collections.Generic;

namespace BLL
{
    /// <summary>
    /// 下载编码规则
    /// </summary>
    public class DOWNTYPE
    {
        /// <summary>
        /// Each instance of this class builds its own data-access object, and that object lives as
        /// long as the instance.
        /// </summary>
        private readonly SQLServerDAL.DOWNTYPE dal = new SQLServerDAL.DOWNTYPE();
        public DOWNTYPE()
        { }

        #region 增加、增加（批量）
        /// <summary>
        /// 增加数据。返回自增列
        /// </summary>
        public string Add(Model.DOWNTYPE model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 批量Add数据
        /// </summary>
        public void Add(List<Model.DOWNTYPE> l)
        {
            // The key that dal.Add returns for each record is ignored here. An empty list makes no
            // calls, and a null list throws at the foreach.
            foreach (Model.DOWNTYPE model in l)
                dal.Add(model);
        }
        #endregion

        #region 修改、修改（批量）
        /// <summary>
        /// 修改数据
        /// </summary>
        public bool Update(Model.DOWNTYPE model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 批量修改数据
        /// </summary>
        public void Update(List<Model.DOWNTYPE> l)
        {
            foreach (Model.DOWNTYPE model in l)
            {
                dal.Update(model);
            }
        }
        #endregion

        #region 删除、删除（批量）
        /// <summary>
        /// 删除数据
        /// </summary>
        public bool Delete(string DT_CODE)
        {
            return dal.Delete(DT_CODE);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public void Delete(List<string> l)
        {
            // Duplicate codes in the list are each passed to the data layer. Because the boolean
            // result is ignored, a second delete of the same code goes unreported.
            foreach (string DT_CODE in l)
            {
                dal.Delete(DT_CODE);
            }
        }
        #endregion

        #region Exists
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string DT_CODE)
        {
            return dal.Exists(DT_CODE);
        }
        #endregion

        #region GetModel
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.DOWNTYPE GetModel(string DT_CODE)
        {
            return dal.GetModel(DT_CODE);
        }
        #endregion

        #region GetList 与 GetxList
        /// <summary>
        /// 获得数据列表全部
        /// </summary>
        public List<Model.DOWNTYPE> GetAllList()
        {
            return dal.GetList() as List<Model.DOWNTYPE>;
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.DOWNTYPE> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
        {
            // The data layer must assign pageCount and Counts before it returns, so both are set
            // even when the as cast turns the list into null.
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.DOWNTYPE>;
        }
        #endregion
    }
}
