/*
 * Passes each RECORDQA operation straight to the data-access interface from the factory, with no
 * caching or validation. The list overloads loop over the single-item calls.
 */
using System.Collections.Generic;
using Model;
using IDAL;

namespace BLL
{
	/// <summary>
	/// RECORDQA
	/// </summary>
	public class RECORDQA
	{
		private readonly IRECORDQA dal=DALFactory.DataAccess.CreateRECORDQA();
		public RECORDQA()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.RECORDQA model)
		{
			// Returns whatever int the data layer gives for the insert.
			return dal.Add(model);
		}
        /// <summary>
        /// 增加一批数据
        /// </summary>
        public void Add(List<Model.RECORDQA> l)
        {
            // Per-item results are discarded. An empty list does nothing, and a null list throws
            // when foreach enumerates it.
            foreach (Model.RECORDQA model in l)
            {
                dal.Add(model);
            }
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.RECORDQA model)
		{
			return dal.Update(model);
		}
        public void Update(List<Model.RECORDQA> l)
        {
            foreach (Model.RECORDQA model in l)
            {
                dal.Update(model);
            }
        }
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ID)
		{
			
			// Returns the data layer's own success flag unchanged.
			return dal.Delete(ID);
		}
        public void Delete(List<int> l)
        {
            foreach (int id in l)
            {
                dal.Delete(id);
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
		public Model.RECORDQA GetModel(int ID)
		{			
			return dal.GetModel(ID);
		}

		#endregion  BasicMethod
        /// <summary>
        /// 获得所有记录列表
        /// </summary>
        public List<Model.RECORDQA> GetAllList()
        {
            // Using `as` yields null if the data layer's result is not a List<Model.RECORDQA>.
            return dal.GetList() as List<Model.RECORDQA>;
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
		public List <Model.RECORDQA> GetList(int pageSize,int pageIndex,string fldSort,bool Sort,string strCondition,out int pageCount,out int Counts)
		{
			// pageCount and Counts come back exactly as the data layer sets them.
			return dal.GetList(pageSize,pageIndex,fldSort,Sort,strCondition,out pageCount, out Counts)as List<Model.RECORDQA>;
		}
	}
}
