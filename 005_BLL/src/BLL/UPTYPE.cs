/*
 * Business-layer front for type master rows keyed by the string UT_CODE, forwarding every call to
 * a concrete SQLServerDAL.UPTYPE created with the instance. Single-row calls return the data
 * layer's result unchanged, and Add returns a string. Batch overloads loop and make one data-layer
 * call per item, discarding each result. The list readers cast the data layer's return to
 * List<Model.UPTYPE>.
 */
using System.Collections.Generic;
using System.Web;
using DBUtility;
using System.Data.SqlClient;
using Model;
using DALFactory;
using IDAL;
using SQLServerDAL;

namespace BLL
{
    //PDLX
    /// <summary>
    /// 类型主表
    /// </summary>
    public class UPTYPE
    {
        /// <summary>
        /// Not obtained from the DataAccess factory, so this class is tied to the SQL Server data
        /// class.
        /// </summary>
        private readonly SQLServerDAL.UPTYPE dal = new SQLServerDAL.UPTYPE();

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public UPTYPE()
        { }
        #endregion

        #region 增加

        /// <summary>
        /// 增加一条记录
        /// </summary>
        public string Add(Model.UPTYPE model)
        {
            return dal.Add(model);
        }


        /// <summary>
        /// 向数据表里批量增加记录
        /// </summary>
        /// <param name="l"></param>
        public void Add(List<Model.UPTYPE> l)
        {
            // An empty list does nothing. An exception from one item ends the loop, and the
            // earlier items have already been passed to the data layer.
            foreach (Model.UPTYPE model in l)
            {
                dal.Add(model);
            }
        }
        #endregion

        #region 更改

        /// <summary>
        /// 更改一行记录1
        /// </summary>
        public bool Update(Model.UPTYPE model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 更新一个List数据表里批量批量更新
        /// </summary>
        /// <param name="l"></param>
        public void Update(List<Model.UPTYPE> l)
        {
            foreach (Model.UPTYPE model in l)
            {
                dal.Update(model);
            }
        }
        #endregion

        #region 删除

        /// <summary>
        /// 根据主键id删除表里的一条数据记录
        /// </summary>
        /// <param name="UT_CODE"></param>
        public bool Delete(string UT_CODE)
        {
            return dal.Delete(UT_CODE);
        }

        /// <summary>
        /// 删除一个List<string>列表的记录
        /// </summary>
        /// <param name="l"></param>
        public void Delete(List<string> l)
        {
            // Each code is deleted by its own call and the bool results are dropped, so callers
            // cannot tell from here which codes were found.
            foreach (var UT_CODE in l)
            {
                dal.Delete(UT_CODE);
            }
        }
        #endregion

        #region 获取单条数据

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string UT_CODE)
        {
            return dal.Exists(UT_CODE);
        }

        /// <summary>
        /// 根据表中的所有行的内容构造实体(强类型得到实体)
        /// </summary>
        /// <param name="UT_CODE"></param>
        /// <returns></returns>
        public Model.UPTYPE GetModel(string UT_CODE)
        {
            return dal.GetModel(UT_CODE);
        }
        
        #endregion

        #region 获取List
        /// <summary>
        /// 获取全部记录
        /// </summary>
        /// <returns></returns>
        public List<Model.UPTYPE> GetAllList()
        {
            return dal.GetList() as List<Model.UPTYPE>;
        }

        /// <summary>
        /// 分页获取记录总数(最好每页20条)
        /// </summary>
        /// <param name="strCondition"></param>
        /// <returns></returns>
        public List<Model.UPTYPE> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
        {
            // The as cast returns null if the data layer's list is not of this exact type. The out
            // counts are still assigned by the data layer.
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.UPTYPE>;
        }
        #endregion
    }
}
