/*
 * Exposes SHUXING records through two data objects. An ISHUXING from the DataAccess factory serves
 * the basic add, update, delete, exists, get and paged list calls. The overloads that take a table
 * name instead build a SQLServerDAL.SHUXING on each call. List overloads loop over the single-item
 * calls and return nothing, and the table-and-field paged query returns a DataTable with page and
 * row counts through out parameters.
 */
using System.Data;
using System.Collections.Generic;

using IDAL;
using DALFactory; 

namespace BLL
{ 
	/// <summary>
	/// 业务逻辑类SHUXING 的摘要说明。
	/// </summary>
	public class SHUXING
	{
		private readonly ISHUXING dal = DataAccess.CreateSHUXING();
		public SHUXING()
		{}
		

		#region  BasicMethod
		/// <summary>
		/// /// 增加一条数据
		/// </summary>
		public int Add(Model.SHUXING model)
		{
			return dal.Add(model);
		}

		public void Add(List<Model.SHUXING> l)
		{
			foreach(Model.SHUXING model in l){
				dal.Add(model);
			}
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.SHUXING model)
		{
			return dal.Update(model);
		}

		public void Update(List<Model.SHUXING> l)
		{
			foreach(Model.SHUXING model in l){
				dal.Update(model);
			}
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int SX_ID)
		{
			
			return dal.Delete(SX_ID);
		}

		public void Delete(List<int> l)
		{
			foreach(int ii in l){
				dal.Delete(ii);
			}
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int SX_ID)
		{
			return dal.Exists(SX_ID);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.SHUXING GetModel(int SX_ID)
		{
			
			return dal.GetModel(SX_ID);
		}
			
		/// <summary>
		/// 得到数据列表
		/// </summary>
		public List<Model.SHUXING> GetAllList()
		{
			return dal.GetList() as List<Model.SHUXING>;
		}

		public List<Model.SHUXING> GetList(string tablename)
		{
			// A new SQLServerDAL.SHUXING is created per call, so table-name queries do not go
			// through the factory-chosen dal field.
			SQLServerDAL.SHUXING sh = new SQLServerDAL.SHUXING();
			return sh.GetList(tablename) as List<Model.SHUXING>;
		}

		/// <summary>
		/// pageCount and Counts are filled by the data layer and passed back to the caller
		/// unchanged.
		/// </summary>
		public List<Model.SHUXING> GetList(int pageSize,int pageIndex,string fldSort,bool Sort,string strCondition ,out int pageCount,out int Counts)
		{
			return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.SHUXING>;
		}
		#endregion  BasicMethod

		public System.Data.DataTable GetList(string tablename, string fieldname, int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			SQLServerDAL.SHUXING sh = new SQLServerDAL.SHUXING();
			return sh.GetList(tablename, fieldname, pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count);
		}
	} 
}
