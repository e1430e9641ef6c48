/*
 * Business-layer front for return-notice detail rows that forwards to a concrete
 * SQLServerDAL.RETURNDOCDETAIL rather than to an interface from the factory. Row operations use
 * the string key RDD_ID, and Add hands back the data layer's string result. Batch overloads make
 * one data-layer call per item and ignore the per-item results. Two business calls go beyond row
 * access: one saves a return document header together with its detail list in a single data-layer
 * call, and one audits a return order through P_ReturnOrder_Audit.
 */
using System.Collections.Generic;
using System.Data;
using System.Web;
using DBUtility;
using System.Data.SqlClient;
using Model;
using DALFactory;
using IDAL;
using CacheDependencyFactory;
using System.Web.Caching;


namespace BLL
{
    //RETURNDOCDETAIL
    /// <summary>
    /// 退仓通知单明细主表
    /// </summary>
    public class RETURNDOCDETAIL
    {
        /// <summary>
        /// Bound directly to the SQL Server data class, so changing the data provider means
        /// changing this line, not the factory.
        /// </summary>
        private readonly SQLServerDAL.RETURNDOCDETAIL dal = new SQLServerDAL.RETURNDOCDETAIL();

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public RETURNDOCDETAIL()
        { }
        #endregion

        #region 增加

        /// <summary>
        /// 增加一条记录
        /// </summary>
        public string Add(Model.RETURNDOCDETAIL model)
        {
            return dal.Add(model);
        }


        /// <summary>
        /// 向数据表里批量增加记录
        /// </summary>
        /// <param name="l"></param>
        public void Add(List<Model.RETURNDOCDETAIL> l)
        {
            // The result of each Add is discarded; callers that need the returned keys must use
            // the single-row Add instead.
            foreach (Model.RETURNDOCDETAIL model in l)
            {
                dal.Add(model);
            }
        }
        #endregion

        #region 更改

        /// <summary>
        /// 更改一行记录1
        /// </summary>
        public bool Update(Model.RETURNDOCDETAIL model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 更新一个List数据表里批量批量更新
        /// </summary>
        /// <param name="l"></param>
        public void Update(List<Model.RETURNDOCDETAIL> l)
        {
            foreach (Model.RETURNDOCDETAIL model in l)
            {
                dal.Update(model);
            }
        }
        #endregion

        #region 删除

        /// <summary>
        /// 根据主键id删除表里的一条数据记录
        /// </summary>
        /// <param name="RDD_ID"></param>
        public bool Delete(string RDD_ID)
        {
            return dal.Delete(RDD_ID);
        }

        /// <summary>
        /// 删除一个List<string>列表的记录
        /// </summary>
        /// <param name="l"></param>
        public void Delete(List<string> l)
        {
            foreach (var RDD_ID in l)
            {
                dal.Delete(RDD_ID);
            }
        }
        #endregion

        #region 获取单条数据

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string RDD_ID)
        {
            return dal.Exists(RDD_ID);
        }

        /// <summary>
        /// 根据表中的所有行的内容构造实体(强类型得到实体)
        /// </summary>
        /// <param name="RDD_ID"></param>
        /// <returns></returns>
        public System.Data.DataSet GetModel(string RDD_ID)
        {
            // Returns the data layer's DataSet as it is, not a Model.RETURNDOCDETAIL, so callers
            // read the row fields from its tables themselves.
            return dal.GetModel(RDD_ID);
        }
        #endregion

        #region 获取List
        /// <summary>
        /// 获取全部记录
        /// </summary>
        /// <returns></returns>
        public List<Model.RETURNDOCDETAIL> GetAllList()
        {
            // Because of the as cast, this is null if the data layer's result is not exactly a
            // List<Model.RETURNDOCDETAIL>.
            return dal.GetList() as List<Model.RETURNDOCDETAIL>;
        }

        /// <summary>
        /// 分页获取记录总数(最好每页20条)
        /// </summary>
        /// <param name="strCondition"></param>
        /// <returns></returns>
        public List<Model.RETURNDOCDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
        {
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.RETURNDOCDETAIL>;
        }
        #endregion

        #region 业务方法
        
        /// <summary>
        /// 保存退仓单
        /// </summary>
        public string ReturnDoc_Insert(Model.RETURNDOC rd, List<Model.RETURNDOCDETAIL> rddlist)
        {
            // The header and the detail lines go to the data layer together in one call, so no
            // detail is written here on its own. The returned string comes from the data layer.
            return dal.ReturnDoc_Insert(rd, rddlist);
        }
        
        /// <summary>
        /// 退仓单审核
        /// </summary>
        public bool P_ReturnOrder_Audit(string ckdm, string kwdm, string cpkwdm, string orderid, string admin, string wldh)
        {
            // The six strings are passed by position in the same order, so callers must keep ckdm,
            // kwdm, cpkwdm, orderid, admin and wldh in exactly this sequence.
            return dal.P_ReturnOrder_Audit(ckdm, kwdm, cpkwdm, orderid, admin, wldh);
        }
        #endregion
    }
}
