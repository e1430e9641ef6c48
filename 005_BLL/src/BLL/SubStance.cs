/*
 * Keeps SubStance records, keyed by TRANER_CODE, in step with HttpRuntime.Cache around the
 * DALFactory data-access object. Each write goes to the data layer, and only a non-null Add or a
 * true Update or Delete leads to the base-class cache removals; the list versions clear the shared
 * entries once after the loop. Reads check the cache when Caches.EnableCache is on and otherwise
 * fall through to the data layer. SaveSubStance and DeleteByTranerId use a fresh
 * SQLServerDAL.SubStance and clear no cache entries.
 */
using System.Collections.Generic;
using System.Web;

namespace BLL
{
	public class SubStance : RemoveCaches
	{
		private readonly IDAL.ISubStance dal = DALFactory.DataAccess.CreateSubStance();
			/// <summary>
			/// Hands SubStance_ to the RemoveCaches base constructor, the class that the removal
			/// calls and basicKey below come from.
			/// </summary>
			public SubStance():base("SubStance_"){}
		public string Add(Model.SubStance model)
		{
			var res = dal.Add(model);
			if (!Caches.EnableCache || res == null) return res; 
			RemoveCountCache();
			RemoveMaxCache();
			RemoveListCache();
			return res; 

		}
		public void Add(List<Model.SubStance> l)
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
		public bool Update(Model.SubStance model)
		{
			var res = dal.Update(model);
			if (!Caches.EnableCache || !res) return res; 
			// The model entry is keyed by the model's TRANER_CODE, so an update that changes that
			// code clears the entry for the new value, not the old one.
			RemoveModelCache(model.TRANER_CODE);
			RemoveListCache();
			RemoveCountCache();
			return res; 

		}
		public void Update(List<Model.SubStance> l)
		{
			foreach(var m in l)
			{
				var res = dal.Update(m);
				if(Caches.EnableCache && res)RemoveModelCache(m.TRANER_CODE);
			}
			if (!Caches.EnableCache)  return ; 
			RemoveListCache();
			RemoveCountCache();
		}
		public bool Delete(string TRANER_CODE)
		{
			var res = dal.Delete(TRANER_CODE);
			if (!Caches.EnableCache || !res) return res; 
			// Delete is the only single-item write here that clears Exists, alongside the model,
			// list, max and count entries.
			RemoveExistsCache(TRANER_CODE);
			RemoveModelCache(TRANER_CODE);
			RemoveListCache();
			RemoveMaxCache();
			RemoveCountCache();
			return res;
		}
		public void Delete(List<string> l)
		{
			foreach(var k in l)
			{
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
		public bool Exists(string TRANER_CODE)
		{
			if (!Caches.EnableCache) return dal.Exists(TRANER_CODE);
			// With caching on, a null TRANER_CODE throws at ToString.
			string cachekey = basicKey + "Exists_" + TRANER_CODE.ToString();
			if (HttpRuntime.Cache[cachekey] != null)
				return (bool)HttpRuntime.Cache[cachekey];
			var res = dal.Exists(TRANER_CODE);
			return  res; 

		}
		public Model.SubStance GetModel(string TRANER_CODE)
		{
			if (!Caches.EnableCache) 
						return dal.GetModel(TRANER_CODE);
			string cachekey = basicKey + "Model_" + TRANER_CODE.ToString();
			if (HttpRuntime.Cache[cachekey] != null)
				return (Model.SubStance)HttpRuntime.Cache[cachekey];
			var model = dal.GetModel(TRANER_CODE);
			return model; 

		}
		public List<Model.SubStance> GetAllList()
		{
				if (!Caches.EnableCache) 
			return  dal.GetList() as List<Model.SubStance>;
			string cachekey = basicKey + "List_" + "All";
			if (HttpRuntime.Cache[cachekey] != null)
				return (List<Model.SubStance>)HttpRuntime.Cache[cachekey];
			var res = dal.GetList() as List<Model.SubStance>;
			return res ; 
		}
		public List<Model.SubStance> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
				if (!Caches.EnableCache) 
					return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount,out count) as List<Model.SubStance>;
			// Paging, sort and condition all go into the key. For example, pageSize 20, pageIndex
			// 1, fldSort TRANER_CODE, sort false and strCondition cond give basicKey +
			// List_TRANER_CODE_False_cond_20_1.
			var cachekey = basicKey + "List_" + fldSort + "_" + sort + "_" + strCondition + "_" + pageSize + "_" + pageIndex;
			if (HttpRuntime.Cache[cachekey] != null)
				{
					var pageData = (Model.PageData)HttpRuntime.Cache[cachekey];
					pageCount = pageData.PageCount;
					count = pageData.Count;
					return (List<Model.SubStance>)pageData.Data; 
				}
			var l = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount,out count) as List<Model.SubStance>;
			return l;
		}

        //查询数据用于保存
        public void SaveSubStance(string tranerId, string templateId, string stanceName, string top, string left, string width, string heigth, string text)
        {
            SQLServerDAL.SubStance da = new SQLServerDAL.SubStance();
            // All eight values go to the data layer as strings, unchanged.
            da.SaveSubStance(tranerId, templateId, stanceName, top, left, width, heigth, text);

        }

        public void DeleteByTranerId(string tranerId, string templateId)
        {
            SQLServerDAL.SubStance da = new SQLServerDAL.SubStance();
            // Deletes by tranerId and templateId without touching any cached SubStance entries.
            da.DeleteByTranerId(tranerId, templateId);
        }
    }

}
