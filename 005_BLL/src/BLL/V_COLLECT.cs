/*
 * Forwards V_COLLECT operations to the factory DAL without caching. It adds GetUserCollect, a
 * paged query that returns a DataSet from an explicitly constructed SQL Server class rather than
 * from the factory instance. The batch overloads call the single-row DAL method for each item and
 * ignore the results.
 */
using System.Data;
using System.Collections.Generic;
using Model;

namespace BLL
{
	/// <summary>
	/// 业务逻辑类V_COLLECT 的摘要说明。
	/// </summary>
	public class V_COLLECT
	{
		/// <summary>
		/// Factory-chosen DAL, used by every method except GetUserCollect.
		/// </summary>
		private readonly IDAL.IV_COLLECT dal=DALFactory.DataAccess.CreateV_COLLECT();
		public V_COLLECT()
		{}
		#region  基本方法

		#region Add
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Model.V_COLLECT model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 批量增加数据
		/// </summary>
		public void Add(List<Model.V_COLLECT> l)
		{
			// No transaction spans the loop; an exception stops it, and the inserts made before it
			// remain stored.
			foreach(Model.V_COLLECT model in l)         	
			{
				dal.Add(model);
			}
		}
		#endregion

		#region Update
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.V_COLLECT model)
		{
			return dal.Update(model);
		}
		/// <summary>
		/// 批量更新数据
		/// </summary>
		public void Update(List<Model.V_COLLECT> l)
		{
			foreach(Model.V_COLLECT model in l)
			{
				// A false update result is ignored, and the loop moves on to the next model.
				dal.Update(model);
			}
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
		public void Delete(List<int> l)
		{
			// Each ID is deleted independently, and a false result does not stop the loop.
			foreach(int ID in l)
			{	
				dal.Delete(ID);
			}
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
		public Model.V_COLLECT GetModel(int ID)
		{
		    return dal.GetModel(ID);
		}
		#endregion
		
		#region GetAllList
		public List<Model.V_COLLECT> GetAllList()
		{
			// The as cast gives null when the DAL returns any other list type.
			return dal.GetList() as List<Model.V_COLLECT>;
		 }
		#endregion

		#region 通用分页查询方法
		public List<Model.V_COLLECT> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
		{
			// Pure pass-through: the DAL sets pageCount and Counts, and the list is only cast.
			return dal.GetList(pageSize,pageIndex,fldSort,Sort,strCondition,out pageCount,out Counts) as List<Model.V_COLLECT>;
        }
		#endregion

        #region 获取用户收藏的分页方法
        /// <summary>
        ///  描述：获取用户收藏的分页方法;
        /// </summary>
        public DataSet GetUserCollect(string tablename, string fieldName, int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            // Creates SQLServerDAL.V_COLLECT directly, so this call always uses that class
            // whatever DALFactory would build; the out values come from that class.
            return new SQLServerDAL.V_COLLECT().GetUserCollect(tablename, fieldName, pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count);
        }
		#endregion
		#endregion  基本方法
	}
}
