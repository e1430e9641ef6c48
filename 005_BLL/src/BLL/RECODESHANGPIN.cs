/*
 * Passes each RECORDSHANGPIN call straight to the data-access object made by DALFactory, with no
 * caching and no base class. The list overloads loop over the items and discard each result, so
 * callers can't tell which items failed.
 */
using System.Collections.Generic;
using System.Web;

namespace BLL
{
	public class RECODESHANGPIN
	{
		private readonly IDAL.IRECODESHANGPIN dal = DALFactory.DataAccess.CreateRECODESHANGPIN();
		public RECODESHANGPIN(){}
		public int Add(Model.RECORDSHANGPIN model)
		{
			var res = dal.Add(model);			
			return res; 

		}
		public void Add(List<Model.RECORDSHANGPIN> l)
		{
			foreach(var m in l)
			{
				// Goes through the single Add, so anything added there also applies to batches.
				Add(m);
			}
			
		}
		public bool Update(Model.RECORDSHANGPIN model)
		{
			var res = dal.Update(model);
			
			return res; 

		}
		public void Update(List<Model.RECORDSHANGPIN> l)
		{
			foreach(var m in l)
			{
				var res = dal.Update(m);
				
			}
			
		}
		public bool Delete(int ID)
		{
			var res = dal.Delete(ID);
			
			return res;
		}
		public void Delete(List<int> l)
		{
			foreach(var k in l)
			{
			var res = dal.Delete(k);
			
			}
			
		}
		public bool Exists(int ID)
		{
			var res= dal.Exists(ID);
			return res;
		}
		public Model.RECORDSHANGPIN GetModel(int ID)
		{
			
			return dal.GetModel(ID);

		}
		public List<Model.RECORDSHANGPIN> GetAllList()
		{
			
			// as yields null if the data layer returns something other than a
			// List<Model.RECORDSHANGPIN>.
			return  dal.GetList() as List<Model.RECORDSHANGPIN>;
			
		}
		public List<Model.RECORDSHANGPIN> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
		{
			
					return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount,out Counts) as List<Model.RECORDSHANGPIN>;
		}
	}

}
