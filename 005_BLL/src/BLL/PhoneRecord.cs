/*
 * Passes PhoneRecord operations keyed by the integer RD_ID straight to the data-access object.
 * There is no caching, no base class and no extra checks, so each call costs one DAL round trip
 * and returns whatever the DAL reports.
 */
using System.Web.Caching;

using Model;
using DBUtility;
using DALFactory;
using System.Transactions;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace BLL
{
	///<summary>
	/// Bll层 PhoneRecord
    /// 编写日期:2011-9-27 17:00:21
    ///<summary>
    public class PhoneRecord
    {
        /// <summary>
        /// The only collaborator here; every method below forwards to it.
        /// </summary>
        private readonly IDAL.IPhoneRecord dal = DataAccess.CreatePhoneRecord();

        public PhoneRecord()
        {
        }

        #region 增、删、改

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.PhoneRecord model)
        {

            int result = dal.Add(model);

            return result;
        }

        /// <summary>
        /// 批量增加数据
        /// </summary>
        public void Add(List<Model.PhoneRecord> l)
        {
            // Rows are inserted one at a time and their results are not collected. An exception
            // stops the loop, and rows already inserted stay in the database.
            foreach (var model in l)
            {
                dal.Add(model);
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.PhoneRecord model)
        {

            bool result = dal.Update(model);

            return result;
        }

        /// <summary>
        /// 批量更新数据
        /// </summary>
        public void Update(List<Model.PhoneRecord> l)
        {
            // A row the DAL fails to update goes unreported; the loop moves on to the next row.
            foreach (var model in l)
            {
                bool isok = dal.Update(model);

            }
        }
        /// <summary>
        /// 根据RD_ID删除一条数据
        /// </summary>
        public bool Delete(int RD_ID)
        {
            bool result = dal.Delete(RD_ID);

            return result;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public void Delete(List<int> l)
        {
            // Failed deletes go unreported, and an exception leaves the earlier deletes in place.
            foreach (var RD_ID in l)
            {
                bool isok = dal.Delete(RD_ID);

            }
        }

        #endregion 增、删、改

        #region 查询方法

        /// <summary>
        /// 判断是否存在该记录
        /// </summary>
        public bool Exists(int RD_ID)
        {

            bool result = dal.Exists(RD_ID);

            return result;
        }

        /// <summary>
        /// 根据RD_ID得到一个对象实体
        /// </summary>
        public Model.PhoneRecord GetModel(int RD_ID)
        {
            Model.PhoneRecord model = dal.GetModel(RD_ID);
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.PhoneRecord> GetAllList()
        {
            // The as cast gives null if the DAL returns a different list type.
            List<Model.PhoneRecord> list = dal.GetList() as List<Model.PhoneRecord>;
            return list;
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.PhoneRecord> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
        {

            // pageCount and Counts are set by the DAL call itself.
            List<Model.PhoneRecord> result = dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.PhoneRecord>;

            return result;
        }

        #endregion 查询方法
    }
}
