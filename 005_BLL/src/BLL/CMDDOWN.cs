/*
 * Passes price-reduction list calls straight through to a SQLServerDAL.CMDDOWN instance, with no
 * caching and no checks of its own. The basic methods follow the single and batch add, update and
 * delete shape of the other business classes. The extension methods return DataSets for lookups
 * and statistics, and forward the audit and bulk-save calls. Batch methods call the single-row
 * data method once per item and discard each result, so a caller cannot tell which items failed.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace BLL {
	/// <summary>
	/// 降价清单
	/// </summary>
	public class CMDDOWN
	{
		/// <summary>
		/// Created directly rather than through DALFactory, so this class depends on the SQL Server
		/// data class.
		/// </summary>
		private readonly SQLServerDAL.CMDDOWN dal=new SQLServerDAL.CMDDOWN();
		public CMDDOWN()
		{}
		#region  BasicMethod


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string  Add(Model.CMDDOWN model)
		{
			return dal.Add(model);
		}
        /// <summary>
        /// 批量增加数据库记录
        /// </summary>
        /// <param name="l"></param>
        public void Add(List<Model.CMDDOWN> l)
        {
            // Each returned id is dropped. An empty list makes no data-layer calls.
            foreach (Model.CMDDOWN model in l)
            {
                dal.Add(model);
            }
                      
        }

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.CMDDOWN model)
		{
			return dal.Update(model);
		}
         /// <summary>
        /// 批量更新一条数据
        /// </summary>
        public void Update(List<Model.CMDDOWN> l)
        {
            // Rows are updated in list order, and their bool results are ignored.
            foreach (Model.CMDDOWN model in l)
            {
               dal.Update(model);
            }
        }

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string CD_ID)
		{
			
			return dal.Delete(CD_ID);
		}
        /// <summary>
        /// 删除多条数据
        /// </summary>
        public void Delete(List<string> l)
        {
            // Ids are deleted in list order with results ignored. A duplicate id is sent to the
            // data layer twice.
            foreach (string cD_ID in l)
            {
                dal.Delete(cD_ID);
            }
        }



		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string CD_ID)
		{
			// Always a database lookup, since this class keeps no cache.
			return dal.Exists(CD_ID);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.CMDDOWN GetModel(string CD_ID)
		{
			
			return dal.GetModel(CD_ID);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.CMDDOWN> GetAllList()
		{
			// The 'as' cast gives null when the data layer's list is not a List<Model.CMDDOWN>.
			return dal.GetList() as List<Model.CMDDOWN>;
		}
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.CMDDOWN> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition,
            out int pageCount, out int Counts)
        {
            // Paging arguments and both out values pass through unchanged; page counting happens
            // in the data layer.
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.CMDDOWN>;
        }

		#endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 获取所有的品牌运营商绑定
        /// </summary>
        public DataSet GetAllProductDownOperator(string tableName)
        {
            // This lookup and the ones after it forward tableName unchanged and return the data
            // layer's DataSet as is.
            return dal.GetAllProductDownOperator(tableName);
        }

        /// <summary>
        /// 获取所有的初审人记录
        /// </summary>
        public DataSet GetAllAuditor(string tableName)
        {
            return dal.GetAllAuditor(tableName);
        }

        /// <summary>
        /// 获取所有的产品ID及名称
        /// </summary>
        public DataSet GetAllProductIdAndName(string tableName)
        {
            return dal.GetAllProductIdAndName(tableName); 
        }

        /// <summary>
        /// 获取所有的颜色
        /// </summary>
        public DataSet GetAllColor(string tableName)
        {
            return dal.GetAllColor(tableName);
        }

        /// <summary>
        /// 获取所有的大小
        /// </summary>
        public DataSet GetAllSize(string tableName)
        {
            return dal.GetAllSize(tableName);
        }

        /// <summary>
        /// 公共方法，获取降价统计
        /// </summary>
        public DataSet GettProductDownStatistics(int startIndex, int pageSize, string @where, out int recordCount)
        {
            // Takes a start index rather than a page number; recordCount is whatever total the
            // data layer reports.
            return dal.GettProductDownStatistics(startIndex, pageSize, @where, out recordCount);
        }

        /// <summary>
        /// 审核数据
        /// </summary>
        /// <param name="cdid"></param>
        /// <param name="admin"></param>
        /// <returns></returns>
        public bool P_CMDDOWN_Audit(string cdid, string admin)
        {
            // The result is the data layer's success flag for auditing record cdid as admin.
            return dal.P_CMDDOWN_Audit(cdid, admin);
        }

        /// <summary>
        /// 批量实现建议降价清单功能
        /// </summary>
        /// <param name="tmp">作标识用</param>
        /// <param name="CD_ID">新建降价清单ID</param>
        /// <param name="CD_DOWNTYPE">清单类型 1.从常规清单复制,具体是调整金额,调整折扣,原价 ;具体数据从建议降价清单获取。2.新基础 ,具体是调整金额,调整折扣,原价;  具体数据从当前基础获取，相应原价，如它是一个新品，原价取新基础原价，如不是新品取现在基础原价。 调整金额,调整折扣 从建议降价清单获取</param>
        /// <param name="CD_DOWNER">录入人</param>
        /// <param name="CD_DOWNDATE">降价绑架清单录入时间</param>
        /// <param name="CD_NOTE">备注</param>
        /// <param name="CD_CHECKER">初审人,建议降价清单审核人</param>
        /// <param name="CD_CHECKDATE">初审时间,建议降价清单审核时间</param>
        /// <param name="spdmstr">ID以,分割形式传入</param>
        /// <returns>1为正确0和-1为不正确</returns>
        public int P_CMDDOWN_Save(int tmp, string CD_ID, string CD_DOWNTYPE, string CD_DOWNER, DateTime CD_DOWNDATE,
            string CD_NOTE, string CD_CHECKER, DateTime CD_CHECKDATE, string spdmstr)
        {
            // All nine arguments are forwarded in declared order, and spdmstr keeps its
            // comma-separated form.
            return dal.P_CMDDOWN_Save(tmp, CD_ID, CD_DOWNTYPE, CD_DOWNER, CD_DOWNDATE, CD_NOTE, CD_CHECKER, CD_CHECKDATE,
                spdmstr);
        }
        #endregion
	}
}
