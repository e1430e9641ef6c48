/*
 * Business-layer wrapper for CXFAD8MX1 records. Most calls go straight to the data-access object
 * that DALFactory builds, with no caching and no checks. The promotion lookups instead create a
 * SQLServerDAL.CXFAD8MX1 directly. Records are found by an int MXBH in Exists and GetModel, by
 * (djbh, spdm) in the second GetModel, and by the string pair (MXBH, SPDM) in Delete.
 */
using System.Data;
using System.Collections.Generic;
using SQLServerDAL;
using Model;

namespace BLL
{
    /// <summary>
    /// CXFAD8MX1
    /// </summary>
    public class CXFAD8MX1
    {
        /// <summary>
        /// Made once per BLL instance by the factory; every basic CRUD and list method below
        /// delegates to it.
        /// </summary>
        private readonly IDAL.ICXFAD8MX1 dal = DALFactory.DataAccess.CreateCXFAD8MX1();
        public CXFAD8MX1()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.CXFAD8MX1 model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 批处理：增加数据列表
        /// </summary>
        public void Add(List<Model.CXFAD8MX1> l)
        {
            // Rows are added one at a time and their results are ignored. If one call throws, the
            // loop stops and the rows added before it stay written.
            foreach (Model.CXFAD8MX1 model in l)
            {
                dal.Add(model);
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.CXFAD8MX1 model)
        {
            return dal.Update(model);
        }
        /// <summary>
        /// 批处理：更新数据列表
        /// </summary>
        public void Update(List<Model.CXFAD8MX1> l)
        {
            foreach (Model.CXFAD8MX1 model in l)
            {
                dal.Update(model);
            }
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string MXBH, string SPDM)
        {

            return dal.Delete(MXBH, SPDM);
        }
        /// <summary>
        /// 批处理：删除数据列表
        /// </summary>
        public void Delete(List<int> l)
        {
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int MXBH)
        {
            return dal.Exists(MXBH);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.CXFAD8MX1 GetModel(int MXBH)
        {
            return dal.GetModel(MXBH);
        }

        /// <summary>
        /// Looks a row up by the document number and product code pair rather than by the int MXBH.
        /// </summary>
        public Model.CXFAD8MX1 GetModel(string djbh, string spdm)
        {
            return dal.GetModel(djbh, spdm);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.CXFAD8MX1> GetAllList()
        {
            // The as cast gives null, not an exception, when the DAL returns something other than
            // a List<Model.CXFAD8MX1>.
            return dal.GetList() as List<Model.CXFAD8MX1>;
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.CXFAD8MX1> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string
            strCondition, out int pageCount, out int Counts)
        {
            // pageCount and Counts are filled by the DAL; this layer passes them through
            // unchanged.
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition,
            out pageCount, out Counts) as List<Model.CXFAD8MX1>;
        }

        public System.Data.DataTable GetList(string DJBH)
        {
            return dal.GetList(DJBH);
        }
        #endregion  BasicMethod

        #region 获取特价或打折信息
        /// <summary>
        /// 获取特价或打折信息
        /// </summary>
        /// <param name="spdm">商品代码</param>
        /// <returns></returns>
        public DataSet GetPromotion(string spdm)
        {
            // Goes to the SQL Server class directly rather than through the factory-built dal
            // field, so it is tied to that implementation.
            return new SQLServerDAL.CXFAD8MX1().GetPromotion(spdm);
        }
        #endregion

        #region 是否存在促销信息
        /// <summary>
        /// 是否存在促销信息
        /// </summary>
        /// <param name="spdm">商品代码</param>
        /// <returns></returns>
        public bool IsExistPromotion(string spdm)
        {
            // Runs the same query as GetPromotion and checks only its first table. For example,
            // two promotion rows give true and zero rows give false.
            if (new SQLServerDAL.CXFAD8MX1().GetPromotion(spdm).Tables[0].Rows.Count > 0)
                return true;
            else
                return false;
        }
        #endregion

        /// <summary>
        /// Another direct SQL Server call; it returns the DataSet as the DAL builds it.
        /// </summary>
        public DataSet GetSpecifiedPresentAmount(string spdm, string djbh)
        {
            return new SQLServerDAL.CXFAD8MX1().GetSpecifiedPresentAmount(spdm, djbh);
        }
    }
}
