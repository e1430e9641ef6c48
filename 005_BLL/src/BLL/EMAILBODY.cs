/*
 * Plain pass-through business layer for email bodies keyed by an int ID. Each method forwards to
 * the factory-created dal with no caching and without the RemoveCaches base.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Maticsoft.Common;
namespace BLL
{
	public partial class EMAILBODY
	{
		private readonly IDAL.IEMAILBODY dal=DALFactory.DataAccess.CreateEMAILBODY();
		public EMAILBODY()
		{}
		#region  BasicMethod

		#region  ExtensionMethod
        #endregion


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.EMAILBODY model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 增加一组数据
		/// </summary>
		public void Add(List<Model.EMAILBODY> l)
		{
			// Batch add, update and delete make one dal call per item and discard each result, so
			// callers get no report of which items failed.
			foreach (Model.EMAILBODY model in l)
			{
				dal.Add(model);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.EMAILBODY model)
		{
			return dal.Update(model);
		}
		/// <summary>
		/// 更新一组数据
		/// </summary>
		public void Update(List<Model.EMAILBODY> l)
		{
			foreach (Model.EMAILBODY model in l)
			{
				dal.Update(model);
			}
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ID)
		{
			
			return dal.Delete(ID);
		}
		/// <summary>
		/// 删除一组数据
		/// </summary>
		public void Delete(List<int> l)
		{
			foreach (int ID in l)
			{
				dal.Delete(ID);
			}
		}
		
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			return dal.Exists(ID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.EMAILBODY GetModel(int ID)
		{
			return dal.GetModel(ID);
		}
		
		/// <summary>
		/// 获得数据总数
		/// </summary>
		public int GetCount()
		{
			// Asks dal for a single-cell result selecting count(*) with no condition or order,
			// then converts the first cell of the first row to int.
			DataSet ds=dal.GetDataSet("count(*)",null,null);
			return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
		}
		/// <summary>
		/// 根据条件查询
		/// </summary>
		public List<Model.EMAILBODY> GetList(string strWhat,string strWhere, string strOrderby)
		{
			return dal.GetList(strWhat,strWhere,strOrderby) as List<Model.EMAILBODY>;
        }

		/// <summary>
		/// 分页查询数据，当PageSize==0 时，PageIndex为要查询的前N条数据
		/// </summary>
		public List<Model.EMAILBODY> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
		{
			return dal.GetList(pageSize, pageIndex, fldSort,Sort, strCondition, out pageCount, out Counts) as List<Model.EMAILBODY>;
		}
        public List<Model.EMAILBODY> GetAllList()
        {
            // Passes null for the select list, condition and order, leaving dal to decide what a
            // null means for each.
            return GetList(null, null, null);
        }
		#endregion  BasicMethod
	}
}
