/*
 * Business-layer wrapper for Model.BRANDSHOW records keyed by the string BS_CODE. Every method
 * forwards to the IBRANDSHOW object built by DataAccess.CreateBRANDSHOW, and the list overloads
 * only loop over single-record calls.
 */
using System.Collections.Generic;
using Model;
using IDAL;
using DALFactory;
namespace BLL
{
    public class BRANDSHOW
    {
        /// <summary>
        /// One data-access object is created per BRANDSHOW instance and shared by every method; the
        /// factory picks the concrete implementation.
        /// </summary>
        private readonly IBRANDSHOW dal = DataAccess.CreateBRANDSHOW();
        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(Model.BRANDSHOW model)
        {
            dal.Add(model);
        }

        /// <summary>
        /// 增加多条数据
        /// </summary>
        public void Add(List<Model.BRANDSHOW> l)
        {
            // Records are sent one call at a time in list order; if a call throws, the earlier
            // records have already been passed to dal.Add and the rest are skipped.
            foreach (Model.BRANDSHOW model in l)
            {
                dal.Add(model);
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.BRANDSHOW model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 更新多条数据
        /// </summary>
        public void Update(List<Model.BRANDSHOW> l)
        {
            foreach (Model.BRANDSHOW model in l)
            {
                // The bool from each dal.Update is dropped, so the caller of this overload can't
                // tell which records changed.
                dal.Update(model);
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string BS_CODE)
        {

            return dal.Delete(BS_CODE);
        }

        /// <summary>
        /// 删除多条数据
        /// </summary>
        public void Delete(List<string> l)
        {
            foreach (string BS_CODE in l)
            {
                // An empty list makes no calls; each code is deleted on its own, in list order.
                dal.Delete(BS_CODE);
            }
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string BS_CODE)
        {
            return dal.Exists(BS_CODE);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.BRANDSHOW GetModel(string BS_CODE)
        {
            return dal.GetModel(BS_CODE);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.BRANDSHOW> GetAllList()
        {
            // The as-cast gives null instead of throwing when the data layer's result is not a
            // List<Model.BRANDSHOW>.
            return dal.GetList() as List<Model.BRANDSHOW>;
        }


        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.BRANDSHOW> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
        {
            // pageCount and Counts are filled by the data layer; the same as-cast applies to the
            // returned page.
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.BRANDSHOW>;
        }
        #endregion  BasicMethod
    }
}
