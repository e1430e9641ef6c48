/*
 * Passes NewType add, update, delete, existence, single-record and list calls straight to a
 * data-access object obtained once from DALFactory.DataAccess. The list overloads loop over the
 * single-item calls, and nothing is cached or validated here.
 */
using System.Collections.Generic;

namespace BLL
{
	/// <summary>
	/// 业务逻辑类NewType 的摘要说明。
	/// </summary>
	public class NewType
	{
		private readonly IDAL.INewType dal=DALFactory.DataAccess.CreateNewType();
		public NewType()
		{}

		public int Add(Model.NewType model)
		{
			return dal.Add(model);
		}

        /// <summary>
        /// Each per-item result is discarded; items go in list order, and an exception from one
        /// item stops the rest, leaving earlier items already written.
        /// </summary>
        public void Add(List<Model.NewType> l)
        {
            foreach (Model.NewType model in l)
                dal.Add(model);
        }

		public bool Update(Model.NewType model)
		{
			return dal.Update(model);
		}

        public void Update(List<Model.NewType> l)
        {
            foreach (Model.NewType model in l)
                dal.Update(model);
        }

		public bool Delete(int NT_ID)
		{
			return dal.Delete(NT_ID);
		}

        public void Delete(List<int> l)
        {
            foreach (int id in l)
                dal.Delete(id);
        }

		public bool Exists(int NT_ID)
		{
			return dal.Exists(NT_ID);
		}

		public Model.NewType GetModel(int NT_ID)
		{
			return dal.GetModel(NT_ID);
		}

		public List<Model.NewType> GetAllList()
		{
            // The as cast gives null rather than throwing when the data layer returns something
            // other than a List<Model.NewType>.
            return dal.GetList() as List<Model.NewType>;
		}

        public List<Model.NewType> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
		{
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.NewType>;
		}
	}
}
