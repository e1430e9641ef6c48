/*
 * Business layer for V_MARRY records keyed by a string DM; each call goes straight to the
 * factory-created data object, with no caching.
 */
using System.Collections.Generic;
using Model;
namespace BLL
{
	/// <summary>
	/// 业务逻辑类V_MARRY 的摘要说明。
	///</summary>
	public class V_MARRY
	{
		private readonly IDAL.IV_MARRY dal=DALFactory.DataAccess.CreateV_MARRY();
		public V_MARRY()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.V_MARRY model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 增加一批数据
		/// </summary>
		public void Add(List<Model.V_MARRY> l)
		{
			// The batch methods call dal once per item and discard each result, so a false from
			// one item is not reported and the loop goes on.
			foreach(Model.V_MARRY model in l)
			{
				dal.Add(model);
			}
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.V_MARRY model)
		{
			return dal.Update(model);
		}
		/// <summary>
		/// 更新一批数据
		/// </summary>
		public void Update(List<Model.V_MARRY> l)
		{
			foreach(Model.V_MARRY model in l)
			{
				dal.Update(model);
			}
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string DM)
		{
			return dal.Delete(DM);
		}
		/// <summary>
		/// 删除一批数据
		/// </summary>
		public void Delete(List<string> l)
		{
			foreach(string DM in l)
			{
				dal.Delete(DM);
			}
		}
		#endregion  BasicMethod
		#region  ExtensionMethod
		
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string DM)
		{
			return dal.Exists(DM);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.V_MARRY GetModel(string DM)
		{
			return dal.GetModel(DM);
		}
		/// <summary>
		/// 获得全体数据列表
		/// </summary>
		public List<Model.V_MARRY> GetAllList()
		{
			// The as cast returns null if dal yields a list of another type.
			return dal.GetList() as List<Model.V_MARRY>;
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.V_MARRY> GetList(int pageSize,int pageIndex,string fldSort,bool Sort,string strCondition,out int pageCount,out int Counts)
		{
			// pageCount and Counts are filled by the dal call.
			return dal.GetList(pageSize,pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts)as List<Model.V_MARRY>;
		}
		#endregion  ExtensionMethod
	}
}
