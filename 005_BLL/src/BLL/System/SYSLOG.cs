/*
 * Business layer for system log records that hands each call to a log data object obtained from
 * DataAccess.CreateSYSLOG, adding no checks or caching of its own. The list overloads of Add,
 * Update and Delete walk their list and make one DAL call per item, and the per-item results are
 * discarded. Paged reads return either a typed list or a DataSet, with the page and row totals in
 * out parameters. Purging old entries goes to SQLServerDAL.SYSLOG directly and does not use the
 * factory-made object.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using Model;
using SQLServerDAL;
using IDAL;
using DALFactory;
namespace BLL
{
    /// <summary>
    /// 业务逻辑类:SYSLOG
    /// </summary>
    public class SYSLOG
    {
        /// <summary>
        /// Created once per instance from the factory, and shared by every basic method below.
        /// </summary>
        private readonly ISYSLOG dal = DataAccess.CreateSYSLOG();
        public SYSLOG()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.SYSLOG model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(List<Model.SYSLOG> l)
        {
            // Makes one DAL call per element, in list order. An exception from the DAL ends the
            // loop and leaves later elements unprocessed. A null list throws at GetEnumerator.
            using (List<Model.SYSLOG>.Enumerator e = l.GetEnumerator())
                while (e.MoveNext())
                {
                    Model.SYSLOG d = e.Current;
                    dal.Add(d);
                }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.SYSLOG model)
        {
            return dal.Update(model);
        }
        /// <summary>
        /// 修改数据
        /// </summary>
        public void Update(List<Model.SYSLOG> l)
        {
            using (List<Model.SYSLOG>.Enumerator e = l.GetEnumerator())
                while (e.MoveNext())
                {
                    Model.SYSLOG d = e.Current;
                    dal.Update(d);
                }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int SL_ID)
        {

            return dal.Delete(SL_ID);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(List<int> l)
        {
            // Deletes ids one at a time. A duplicate id reaches the DAL twice, and the boolean
            // results are not collected.
            using (List<int>.Enumerator e = l.GetEnumerator())
                while (e.MoveNext())
                {
                    int id = e.Current;
                    dal.Delete(id);
                }
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int SL_ID)
        {
            return dal.Exists(SL_ID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.SYSLOG GetModel(int SL_ID)
        {

            return dal.GetModel(SL_ID);
        }

        /// <summary>
        /// 得到所有对象实体列表
        /// </summary>
        public List<Model.SYSLOG> GetAllList()
        {
            // The as cast yields null instead of throwing when the DAL's return value is not a
            // List of Model.SYSLOG.
            return (object)dal.GetList() as List<Model.SYSLOG>;
        }

        /// <summary>
        /// 得到对象实体列表
        /// </summary>
        public List<Model.SYSLOG> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
        {
            // pageCount and Counts come straight from the DAL, and the list is cast the same way
            // as in GetAllList.
            return (object)dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.SYSLOG>;
        }

        /// <summary>
        /// 得到对象实体列表
        /// </summary>
        public DataSet GetList(int pageSize, int pageIndex, string tblName, string fldName, string fldSort, string zbzj, bool sort, string strCondition, out int pageCount, out int count)
        {
            // Returns the DAL's DataSet unchanged. The table, field, sort and condition strings
            // are forwarded without any checks here.
            return dal.GetList(pageSize, pageIndex, tblName, fldName, fldSort, zbzj, sort, strCondition, out pageCount, out count);
        }

        #endregion

        #region ExtensionMethod

        public bool ClearLogBeforeOneMonth(DateTime date)
        {
            // A new SQLServerDAL.SYSLOG is built on every call, so this path does not go through
            // the dal field. The date is forwarded as given.
            return new SQLServerDAL.SYSLOG().ClearLogBeforeOneMonth(date);
        }
        #endregion
    }
}
