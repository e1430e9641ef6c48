/*
 * Business-layer wrapper for record-type rows that forwards every call to an IDAL.IRECORDTYPE
 * implementation obtained from the DataAccess factory. Single-row add, update, delete, existence
 * and fetch calls pass straight through and return the data layer's result. The list overloads
 * loop over their input, make one data-layer call per item and discard each result. Counting and
 * the full list are built on the data layer's free-form GetDataSet and three-string GetList
 * queries rather than on dedicated calls.
 */
using System;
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
    //RECORDTYPE
    /// <summary>
    /// 属性类型表(表格数据类型:文本、单选、多选)
    /// </summary>
    public class RECORDTYPE
    {
        /// <summary>
        /// Created once per RECORDTYPE instance and reached only through the interface, so the
        /// factory chooses the concrete data class, not this class.
        /// </summary>
        private readonly IDAL.IRECORDTYPE dal = DataAccess.CreateRECORDTYPE();

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public RECORDTYPE()
        { }
        #endregion

        #region 增加

        /// <summary>
        /// 增加一条记录
        /// </summary>
        public int Add(Model.RECORDTYPE model)
        {
            return dal.Add(model);
        }


        /// <summary>
        /// 向数据表里批量增加记录
        /// </summary>
        /// <param name="l"></param>
        public void Add(List<Model.RECORDTYPE> l)
        {
            // Each item is a separate data-layer call, and this method opens no transaction. An
            // exception stops the loop and leaves the earlier items already sent. An empty list
            // does nothing.
            foreach (Model.RECORDTYPE model in l)
            {
                dal.Add(model);
            }
        }
        #endregion

        #region 更改

        /// <summary>
        /// 更改一行记录1
        /// </summary>
        public bool Update(Model.RECORDTYPE model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 更新一个List数据表里批量批量更新
        /// </summary>
        /// <param name="l"></param>
        public void Update(List<Model.RECORDTYPE> l)
        {
            foreach (Model.RECORDTYPE model in l)
            {
                dal.Update(model);
            }
        }
        #endregion

        #region 删除

        #region Cache管理

        /// <summary>
        /// 根据主键id删除表里的一条数据记录
        /// </summary>
        /// <param name="RT_ID"></param>
        public bool Delete(int RT_ID)
        {
            return dal.Delete(RT_ID);
        }

        /// <summary>
        /// 删除一个List<int>列表的记录
        /// </summary>
        /// <param name="l"></param>
        public void Delete(List<int> l)
        {
            foreach (int RT_ID in l)
            {
                dal.Delete(RT_ID);
            }
        }
        #endregion

        #endregion

        #region 获取单条数据
        
        #region Cache管理
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int RT_ID)
        {
            return dal.Exists(RT_ID);
        }

        /// <summary>
        /// 根据表中的所有行的内容构造实体(强类型得到实体)
        /// </summary>
        /// <param name="RT_ID"></param>
        /// <returns></returns>
        public Model.RECORDTYPE GetModel(int RT_ID)
        {
            return dal.GetModel(RT_ID);
        }

        /// <summary>
        /// 取得记录数
        /// </summary>
        public int GetCount()
        {
            // Passes count(*) as the field list with no filter or ordering, so the data set holds
            // a single cell. For a table of 12 rows, Tables[0].Rows[0][0] is 12 and that value is
            // returned.
            DataSet ds = dal.GetDataSet("count(*)", null, null);
            return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 得到记录的一些属性
        /// </summary>
        /// <param name="strWhat">查询字段</param>
        /// <param name="strWhere">查询语句</param>
        /// <param name="strOrderby">排序语句</param>
        /// <returns></returns>
        public List<Model.RECORDTYPE> GetList(string strWhat, string strWhere, string strOrderby)
        {
            // The as cast yields null instead of throwing if the data layer returns something
            // other than a List<Model.RECORDTYPE>.
            return dal.GetList(strWhat, strWhere, strOrderby) as List<Model.RECORDTYPE>;
        }
        #endregion
        #endregion

        #region 获取List
        #region Cache管理

        /// <summary>
        /// 分页获取记录总数(最好每页20条)
        /// </summary>
        /// <param name="strCondition"></param>
        /// <returns></returns>
        public List<Model.RECORDTYPE> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
        {
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.RECORDTYPE>;
        }

        /// <summary>
        /// 获取全部记录
        /// </summary>
        /// <returns></returns>
        public List<Model.RECORDTYPE> GetAllList()
        {
            // Calls the three-string GetList above with all arguments null, so the columns, filter
            // and order are whatever the data layer uses for null.
            return GetList(null, null, null);
        }
        #endregion
        #endregion
    }
}
