/*
 * Passes LEVELCHANGECOND records straight through to the factory-created DAL, with no caching or
 * extra checks. Single-row methods return the DAL's result unchanged, and the list overloads loop
 * over their input and discard each per-row result.
 */
using System.Collections.Generic;
using Model;

namespace BLL
{
	/// <summary>
	/// 业务逻辑类LEVELCHANGECOND 的摘要说明。
	/// </summary>
	public class LEVELCHANGECOND
	{
		/// <summary>
		/// Created once per instance by DALFactory, so the concrete database class is chosen there
		/// and not here.
		/// </summary>
		private readonly IDAL.ILEVELCHANGECOND dal=DALFactory.DataAccess.CreateLEVELCHANGECOND();
		public LEVELCHANGECOND()
		{}
		#region  基本方法

		#region Add
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Model.LEVELCHANGECOND model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 批量增加数据
		/// </summary>
		public void Add(List<Model.LEVELCHANGECOND> l)
		{
			// Rows are added independently; a throw part-way leaves the earlier rows in place, and
			// the caller learns nothing of which ones succeeded.
			foreach(Model.LEVELCHANGECOND model in l)         	
			{
				dal.Add(model);
			}
		}
		#endregion

		#region Update
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.LEVELCHANGECOND model)
		{
			return dal.Update(model);
		}
		/// <summary>
		/// 批量更新数据
		/// </summary>
		public void Update(List<Model.LEVELCHANGECOND> l)
		{
			foreach(Model.LEVELCHANGECOND model in l)
			{
				// Each update's bool is dropped, so a row that fails to update does not stop the
				// loop.
				dal.Update(model);
			}
		}
        #endregion
		
		#region Delete
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int LCC_ID)
		{
			
			return dal.Delete(LCC_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public void Delete(List<int> l)
		{
			// IDs are deleted one at a time, and a failed delete is passed over because the DAL's
			// bool is ignored.
			foreach(int LCC_ID in l)
			{	
				dal.Delete(LCC_ID);
			}
		}
		#endregion
		
		#region Exists
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int LCC_ID)
		{
			return dal.Exists(LCC_ID);
		}
		#endregion
		
		#region GetModel
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.LEVELCHANGECOND GetModel(int LCC_ID)
		{
		    return dal.GetModel(LCC_ID);
		}
		#endregion
		
		#region GetAllList
		public List<Model.LEVELCHANGECOND> GetAllList()
		{
			// Returns null if the DAL's list is not a List<Model.LEVELCHANGECOND>.
			return dal.GetList() as List<Model.LEVELCHANGECOND>;
		 }
		#endregion

		#region 通用分页查询方法
		public List<Model.LEVELCHANGECOND> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
		{
			// pageCount and Counts are set by the DAL; this method only casts the returned list.
			return dal.GetList(pageSize,pageIndex,fldSort,Sort,strCondition,out pageCount,out Counts) as List<Model.LEVELCHANGECOND>;
        }
		#endregion
		#endregion  基本方法
	}
}
