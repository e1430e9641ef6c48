/*
 * Passes TiChenMX operations through the factory-made ITiChenMX without caching. Single-row calls
 * return what dal returns. Batch calls loop over the list one item at a time. The count and
 * unpaged list are built on the three-string query methods of dal.
 */
using System;
using System.Data;
using System.Collections.Generic;
using IDAL;
using DALFactory;
using Model;

namespace BLL
{
	/// <summary>
	/// TiChenMX
	/// </summary>
	public class TiChenMX
	{
		/// <summary>
		/// Created once per instance by the DataAccess factory and used by every method in the
		/// class.
		/// </summary>
		private readonly ITiChenMX dal = DataAccess.CreateTiChenMX();
		public TiChenMX()
		{}
		#region  基本方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.TiChenMX model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 批量添加数据
		/// <summary>
		public void Add(List<Model.TiChenMX> l)
		{
			// Items go to dal one by one and their results are dropped. An exception ends the loop
			// with the earlier items already sent.
			foreach (Model.TiChenMX i in l)
				dal.Add(i);
		}
		/// <summary>
		/// 修改一条数据
		/// </summary>
		public bool Update(Model.TiChenMX model)
		{
			return dal.Update(model);
		}
		/// <summary>
		/// 批量数据更新
		/// <summary>
		public void Update(List<Model.TiChenMX> l)
		{
			foreach (Model.TiChenMX i in l)
				dal.Update(i);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int TCMX_ID)
		{
			
			return dal.Delete(TCMX_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// <summary>
		public void Delete(List<int> l)
		{
			foreach (int i in l)
				dal.Delete(i);
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int TCMX_ID)
		{
			return dal.Exists(TCMX_ID);
		}

		
		/// <summary>
		/// 得到数据对象
		/// </summary>
		public Model.TiChenMX GetModel(int TCMX_ID)
		{
			
			return dal.GetModel(TCMX_ID);
		}
		/// <summary>
		/// 返回记录条数
		/// </summary>
		public int GetCount()
		{
			// "count(*)" is passed as the selected expression with no filter or order. The count
			// is read from row 0, column 0 of the first table and converted to int.
			DataSet DS =dal.GetDataSet("count(*)",null,null);
			return Convert.ToInt32(DS.Tables[0].Rows[0][0]);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.TiChenMX> GetList(string strWhat,string strWhere,string strOrderby)
		{
			return dal.GetList(strWhat,strWhere,strOrderby) as List<Model.TiChenMX>;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.TiChenMX> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
		{
			return dal.GetList(pageSize,pageIndex,fldSort,Sort,strCondition,out pageCount,out Counts) as List<Model.TiChenMX>;
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public List<Model.TiChenMX> GetAllList()
		{
            // Passing three nulls selects the three-string GetList, so the full list comes back
            // without a filter or ordering.
            return GetList(null, null, null);
		}

		#endregion  基本方法
	}
}
