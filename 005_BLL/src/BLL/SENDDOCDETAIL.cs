/*
 * Caches SENDDOCDETAIL reads in HttpRuntime.Cache and clears cache entries after writes, around
 * the data-access object that DALFactory creates. Writes run first. A null Add result or a false
 * Update or Delete leaves the cache alone, while a success calls the base-class removal methods
 * for the kinds of entry the change affects. When caching is on, reads return a cached value found
 * under a basicKey-based key, and otherwise return the data layer's result directly.
 */
using System.Collections.Generic;
using System.Web;

namespace BLL
{
	public class SENDDOCDETAIL : RemoveCaches
	{
		private readonly IDAL.ISENDDOCDETAIL dal = DALFactory.DataAccess.CreateSENDDOCDETAIL();
			public SENDDOCDETAIL():base("SENDDOCDETAIL_"){}
		public string Add(Model.SENDDOCDETAIL model)
		{
			var res = dal.Add(model);
			if (!Caches.EnableCache || res == null) return res; 
			RemoveCountCache();
			RemoveMaxCache();
			RemoveListCache();
			return res; 

		}
		public void Add(List<Model.SENDDOCDETAIL> l)
		{
			foreach(var m in l)
			{
				dal.Add(m);
			}
			if (!Caches.EnableCache)  return ; 
			RemoveCountCache();
			RemoveMaxCache();
			RemoveListCache();
		}
		public bool Update(Model.SENDDOCDETAIL model)
		{
			var res = dal.Update(model);
			if (!Caches.EnableCache || !res) return res; 
			// An update clears the model entry for SDD_ID plus the list and count entries, but not
			// the Exists or max entries, which Delete clears.
			RemoveModelCache(model.SDD_ID);
			RemoveListCache();
			RemoveCountCache();
			return res; 

		}
		public void Update(List<Model.SENDDOCDETAIL> l)
		{
			foreach(var m in l)
			{
				var res = dal.Update(m);
				if(Caches.EnableCache && res)RemoveModelCache(m.SDD_ID);
			}
			if (!Caches.EnableCache)  return ; 
			RemoveListCache();
			RemoveCountCache();
		}
		public bool Delete(string SDD_ID)
		{
			var res = dal.Delete(SDD_ID);
			if (!Caches.EnableCache || !res) return res; 
			RemoveExistsCache(SDD_ID);
			RemoveModelCache(SDD_ID);
			RemoveListCache();
			RemoveMaxCache();
			RemoveCountCache();
			return res;
		}
		public void Delete(List<string> l)
		{
			foreach(var k in l)
			{
			// Each id is deleted on its own. Exists and model entries are removed only for ids
			// whose delete returned true, while list, max and count are cleared once at the end.
			var res = dal.Delete(k);
			if(Caches.EnableCache && res)
			{
				RemoveExistsCache(k);
				RemoveModelCache(k); 
				}
			}
			if (!Caches.EnableCache)  return ; 
			RemoveListCache();
			RemoveMaxCache();
			RemoveCountCache();
		}
		public bool Exists(string SDD_ID)
		{
			if (!Caches.EnableCache) return dal.Exists(SDD_ID);
			// With caching on, a null SDD_ID throws at ToString before any lookup.
			string cachekey = basicKey + "Exists_" + SDD_ID.ToString();
			if (HttpRuntime.Cache[cachekey] != null)
				return (bool)HttpRuntime.Cache[cachekey];
			var res = dal.Exists(SDD_ID);
			return  res; 

		}
		public Model.SENDDOCDETAIL GetModel(string SDD_ID)
		{
			if (!Caches.EnableCache) 
						return dal.GetModel(SDD_ID);
			string cachekey = basicKey + "Model_" + SDD_ID.ToString();
			if (HttpRuntime.Cache[cachekey] != null)
				return (Model.SENDDOCDETAIL)HttpRuntime.Cache[cachekey];
			var model = dal.GetModel(SDD_ID);
			return model; 

		}
		public List<Model.SENDDOCDETAIL> GetAllList()
		{
				if (!Caches.EnableCache) 
			return  dal.GetList() as List<Model.SENDDOCDETAIL>;
			string cachekey = basicKey + "List_" + "All";
			if (HttpRuntime.Cache[cachekey] != null)
				return (List<Model.SENDDOCDETAIL>)HttpRuntime.Cache[cachekey];
			var res = dal.GetList() as List<Model.SENDDOCDETAIL>;
			return res ; 
		}
		public List<Model.SENDDOCDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
				if (!Caches.EnableCache) 
					return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount,out count) as List<Model.SENDDOCDETAIL>;
			// On a hit, the stored PageData supplies both out values and its Data is cast back to
			// the list type.
			var cachekey = basicKey + "List_" + fldSort + "_" + sort + "_" + strCondition + "_" + pageSize + "_" + pageIndex;
			if (HttpRuntime.Cache[cachekey] != null)
				{
					var pageData = (Model.PageData)HttpRuntime.Cache[cachekey];
					pageCount = pageData.PageCount;
					count = pageData.Count;
					return (List<Model.SENDDOCDETAIL>)pageData.Data; 
				}
			var l = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount,out count) as List<Model.SENDDOCDETAIL>;
			return l;
		}
        //查询发货商品信息
        public System.Data.DataSet GetInvoiceDetails(string where)
        {
            // Passes the where text straight to the factory-made data layer, outside the cache.
            return dal.GetInvoiceDetails(where);
        }
    }

}
