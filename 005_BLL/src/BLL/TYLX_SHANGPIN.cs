/*
 * Passes TYLX_SHANGPIN record operations straight to a data-access object created by the factory,
 * with no caching and no extra checks. Single-record methods return whatever the data layer
 * returns. The list overloads loop over their input and call the matching single-record data
 * method once per item, in list order.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;

using IDAL;
using Model;
using DBUtility;

namespace BLL
{
	 	//TYLX_SHANGPIN
		public class TYLX_SHANGPIN
	{
		/// <summary>
		/// The factory-created data-access object is the only state this class holds.
		/// </summary>
		private readonly IDAL.ITYLX_SHANGPIN dal=DALFactory.DataAccess.CreateTYLX_SHANGPIN();
		public TYLX_SHANGPIN()
		{}
		#region  BasicMethod
        #region Add
        /// <summary>
		/// 增加一条数据
		/// </summary>
        public int Add(Model.TYLX_SHANGPIN model)
		{
			// Returns the integer the data layer produces for the insert, unchanged.
			return dal.Add(model);
		}
        /// <summary>
        /// 批量增加数据
        /// </summary>
        /// <param name="l"></param>
        public void Add(List<Model.TYLX_SHANGPIN> l)
        {
            // Each insert's returned integer is discarded. An empty list does nothing, and a null
            // list throws when enumerated.
            foreach (Model.TYLX_SHANGPIN i in l)
                dal.Add(i);
        }
        #endregion
		
        #region Update
        /// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.TYLX_SHANGPIN model)
		{
			return dal.Update(model);
		}
        /// <summary>
        /// 批量更新数据
        /// </summary>
        /// <param name="l"></param>
        public void Update(List<Model.TYLX_SHANGPIN> l)
        {
            // Rows are updated one at a time, and the boolean results are not collected.
            foreach (Model.TYLX_SHANGPIN i in l)
                dal.Update(i);
        }
		#endregion
		
        #region Delete
        /// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ID)
		{
			return dal.Delete(ID);
		}
        /// <summary>
        /// 批量删除数据
        /// </summary>
        /// <param name="l"></param>
        public void Delete(List<int> l)
        {
            // IDs are deleted one at a time in list order, and the per-item results are ignored.
            foreach (int i in l)
                dal.Delete(i);
        }
		#endregion
		
        #region Exists
        /// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			return dal.Exists(ID);
		}
		#endregion
		
        #region GetModel
        /// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.TYLX_SHANGPIN GetModel(int ID)
		{
			return dal.GetModel(ID);
		}
        /// <summary>
        /// 通过商品代码得到一个对象实体
        /// </summary>
        public Model.TYLX_SHANGPIN GetModel(string SPDM)
        {
            // This overload looks the record up by a string SPDM instead of by the integer ID.
            return dal.GetModel(SPDM);
        }
		#endregion
		
        #region GetList
        /// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.TYLX_SHANGPIN> GetAllList()
        {
            // If the data layer returns an IList of another concrete type, the as cast gives null
            // rather than throwing.
            return dal.GetList() as List<Model.TYLX_SHANGPIN>;
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.TYLX_SHANGPIN> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition,out int pageCount,out int Counts)
        {
            // Paging, sorting and filtering all happen in the data layer, and pageCount and Counts
            // come back through its out parameters unchanged.
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.TYLX_SHANGPIN>;
        }

		#endregion
		#endregion

	}
}
