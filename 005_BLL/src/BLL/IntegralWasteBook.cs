/*
 * Business layer for points ledger rows keyed by a string id, forwarding every call to the
 * factory-made data object without caching. Add returns the data layer's string result, and the
 * batch methods loop per row and discard the results. GetCount and GetAllList reuse the generic
 * GetDataSet and GetList calls with null filters.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Model;

namespace BLL
{
    /// <summary>
    /// 积分流水表
    /// </summary>
    public class IntegralWasteBook
    {
        /// <summary>
        /// Built by DALFactory, so the database implementation is chosen outside this class.
        /// </summary>
        private readonly IDAL.IIntegralWasteBook dal = DALFactory.DataAccess.CreateIntegralWasteBook();
        #region  方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.IntegralWasteBook model)
        {
            // Returns whatever string the data layer produces; no check is made on it here.
            return dal.Add(model);
        }
        /// <summary>
        /// 增加一批数据
        /// </summary>
        public void Add(List<Model.IntegralWasteBook> l)
        {
            // Per-row results from Add are dropped, and a null list throws from foreach.
            foreach (Model.IntegralWasteBook model in l) dal.Add(model);
   
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.IntegralWasteBook model)
        {
            bool reruslt = dal.Update(model);
            return reruslt;
        }
        /// <summary>
        /// 更新一批数据
        /// </summary>
        public void Update(List<Model.IntegralWasteBook> l)
        {
            foreach (Model.IntegralWasteBook model in l)
            {
                // The result is discarded, and a failed update does not stop the loop.
                bool reruslt = dal.Update(model);
            }
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string IntergalId)
        {

            bool reruslt = dal.Delete(IntergalId);
            return reruslt;
        }
        /// <summary>
        /// 删除一批数据
        /// </summary>
        public void Delete(List<string> l)
        {
            foreach (string IntergalId in l)
            {
                bool reruslt = dal.Delete(IntergalId);
            }
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string IntergalId)
        {
            return dal.Exists(IntergalId);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.IntegralWasteBook GetModel(string IntergalId)
        {
            return dal.GetModel(IntergalId);
        }
        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetCount()
        {
            // Reads the count(*) scalar from table 0, row 0, column 0 and converts it with
            // Convert.ToInt32.
            DataSet ds = dal.GetDataSet("count(*)", null, null);
            return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.IntegralWasteBook> GetList(string strWhat, string strWhere, string strOrderby)
        {
            // The as cast yields null if the data layer returns another collection type.
            return dal.GetList(strWhat, strWhere, strOrderby) as List<Model.IntegralWasteBook>;
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.IntegralWasteBook> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
        {
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.IntegralWasteBook>;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.IntegralWasteBook> GetAllList()
        {
            // All three arguments are null, so the data layer decides what an unfiltered read
            // returns.
            return GetList(null, null, null);
        }
        #endregion  成员方法
    }
}
