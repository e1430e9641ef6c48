/*
 * Wraps the DALFactory-made ORDERNOTE data-access object with HttpRuntime.Cache checks when
 * Caches.EnableCache is on. Writes go to the data layer first. Only a success (a non-zero Add
 * result, or a true Update or Delete) leads to the base-class cache removals, and the list
 * overloads clear the shared entries once after the loop. Reads return a value found under a
 * basicKey-based key, and otherwise return the data layer's result. GetOrderNoteById uses neither
 * the factory nor the cache.
 */
using System.Collections.Generic;
using System.Web;

namespace BLL
{
	public class ORDERNOTE : RemoveCaches
	{
		private readonly IDAL.IORDERNOTE dal = DALFactory.DataAccess.CreateORDERNOTE();
			public ORDERNOTE():base("ORDERNOTE_"){}
		public int Add(Model.ORDERNOTE model)
		{
			var res = dal.Add(model);
			// A result of 0 is taken as a failed insert: nothing is cleared and the 0 is returned
			// as is.
			if (!Caches.EnableCache || res == 0) return res; 
			RemoveCountCache();
			RemoveMaxCache();
			RemoveListCache();
			return res; 

		}
		public void Add(List<Model.ORDERNOTE> l)
		{
			foreach(var m in l)
			{
				dal.Add(m);
			}
			// Results of the single inserts are ignored, so the shared entries are cleared
			// whenever caching is on, even if every insert failed or the list was empty; a null
			// list throws in the foreach before this point.
			if (!Caches.EnableCache)  return ; 
			RemoveCountCache();
			RemoveMaxCache();
			RemoveListCache();
		}
		public bool Update(Model.ORDERNOTE model)
		{
			var res = dal.Update(model);
			if (!Caches.EnableCache || !res) return res; 
			RemoveModelCache(model.ON_NO);
			RemoveListCache();
			RemoveCountCache();
			return res; 

		}
		public void Update(List<Model.ORDERNOTE> l)
		{
			foreach(var m in l)
			{
				var res = dal.Update(m);
				// Per-record entries are dropped only for rows whose update returned true; the
				// list and count entries are cleared once after the loop.
				if(Caches.EnableCache && res)RemoveModelCache(m.ON_NO);
			}
			if (!Caches.EnableCache)  return ; 
			RemoveListCache();
			RemoveCountCache();
		}
		public bool Delete(int ON_NO)
		{
			var res = dal.Delete(ON_NO);
			if (!Caches.EnableCache || !res) return res; 
			RemoveExistsCache(ON_NO);
			RemoveModelCache(ON_NO);
			RemoveListCache();
			RemoveMaxCache();
			RemoveCountCache();
			return res;
		}
		public void Delete(List<int> l)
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
		public bool Exists(int ON_NO)
		{
			if (!Caches.EnableCache) return dal.Exists(ON_NO);
			string cachekey = basicKey + "Exists_" + ON_NO.ToString();
			if (HttpRuntime.Cache[cachekey] != null)
				return (bool)HttpRuntime.Cache[cachekey];
			var res = dal.Exists(ON_NO);
			return  res; 

		}
		public Model.ORDERNOTE GetModel(int ON_NO)
		{
			if (!Caches.EnableCache) 
						return dal.GetModel(ON_NO);
			string cachekey = basicKey + "Model_" + ON_NO.ToString();
			if (HttpRuntime.Cache[cachekey] != null)
				return (Model.ORDERNOTE)HttpRuntime.Cache[cachekey];
			var model = dal.GetModel(ON_NO);
			return model; 

		}
		public List<Model.ORDERNOTE> GetAllList()
		{
				if (!Caches.EnableCache) 
			return  dal.GetList() as List<Model.ORDERNOTE>;
			string cachekey = basicKey + "List_" + "All";
			if (HttpRuntime.Cache[cachekey] != null)
				return (List<Model.ORDERNOTE>)HttpRuntime.Cache[cachekey];
			var res = dal.GetList() as List<Model.ORDERNOTE>;
			return res ; 
		}
		public List<Model.ORDERNOTE> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
				if (!Caches.EnableCache) 
					return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount,out count) as List<Model.ORDERNOTE>;
			// Every argument is part of the key. For example, fldSort ON_NO, sort true,
			// strCondition cond, pageSize 10 and pageIndex 2 give basicKey +
			// List_ON_NO_True_cond_10_2. On a hit, the out counts come from the stored PageData.
			var cachekey = basicKey + "List_" + fldSort + "_" + sort + "_" + strCondition + "_" + pageSize + "_" + pageIndex;
			if (HttpRuntime.Cache[cachekey] != null)
				{
					var pageData = (Model.PageData)HttpRuntime.Cache[cachekey];
					pageCount = pageData.PageCount;
					count = pageData.Count;
					return (List<Model.ORDERNOTE>)pageData.Data; 
				}
			var l = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount,out count) as List<Model.ORDERNOTE>;
			return l;
		}

        /// <summary>
        /// 返回根据订单id查询的订单备注
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public System.Data.DataSet GetOrderNoteById(string where)
        {
            SQLServerDAL.ORDERNOTE da = new SQLServerDAL.ORDERNOTE();
            return da.GetOrderNoteById(where);
        }
    }

}
