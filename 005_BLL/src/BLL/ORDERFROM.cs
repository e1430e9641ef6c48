/*
 * Puts a cache-aware business layer over the factory-made ORDERFROM data access object, keyed by
 * OF_CODE. Successful writes delegate to dal and then, when Caches.EnableCache is on, clear the
 * affected entry groups through the RemoveCaches helpers. Reads look in
 * System.Web.HttpRuntime.Cache under keys made from basicKey, an operation tag and the arguments,
 * and otherwise return what dal gives. Beyond the AUTOPROP5-style set, there is an unpaged list
 * filtered by a bool argument with its own cache key.
 */
using System.Collections.Generic;
using IDAL;
using DALFactory;

namespace BLL
{
	/// <summary>
	/// ORDERFROM
	/// </summary>
	public class ORDERFROM:RemoveCaches
	{
		/// <summary>
		/// Obtained from DataAccess once per instance and used by every method here.
		/// </summary>
		private readonly IORDERFROM dal=DataAccess.CreateORDERFROM();
		public ORDERFROM():base("ORDERFROM_")
		{}
		#region  基本方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.ORDERFROM model)
		{
			string result=dal.Add(model);
			// Clearing happens only when caching is enabled and dal returned a non-null key.
			// Count, max and list entries are dropped because a new row can change all three.
			if(Caches.EnableCache && result!=null)
			{
				RemoveCountCache();
				RemoveMaxCache();
				RemoveListCache();
			}
			return result;
		}
		
		/// <summary>
		/// 批量增加数据
		/// <summary>
		public void Add(List<Model.ORDERFROM> l)
		{
			// Items are inserted one by one with their results discarded. An exception stops the
			// loop after the earlier inserts.
			foreach(Model.ORDERFROM i in l)
			{
				dal.Add(i);
			}
			// Invalidation runs once for the batch, even when the list is empty.
			if(Caches.EnableCache)
			{
				RemoveCountCache();
				RemoveMaxCache();
				RemoveListCache();
			}
		}

		/// <summary>
		/// 修改一条数据
		/// </summary>
		public bool Update(Model.ORDERFROM model)
		{
			bool result=dal.Update(model);
			// Max and exists entries are kept because an update does not add or remove a key.
			if(Caches.EnableCache && result)
			{
				RemoveModelCache(model.OF_CODE);
				RemoveListCache();
				RemoveCountCache();
			}
			return result;
		}
		/// <summary>
		/// 批量更新数据
		/// <summary>
		public void Update(List<Model.ORDERFROM> l)
		{
			foreach(Model.ORDERFROM i in l)
			{
				bool result=dal.Update(i);
				// Per-item model entries are dropped only for successful updates. List and count
				// are cleared once after the loop.
				if(Caches.EnableCache && result)
				RemoveModelCache(i.OF_CODE);
			}
			if(Caches.EnableCache)
			{
				RemoveListCache();
				RemoveCountCache();
			}
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string OF_CODE)
		{
			bool result=dal.Delete(OF_CODE);
			// A successful delete removes both per-key entries and the list, max and count groups.
			if(Caches.EnableCache&&result)
			{
				RemoveExistsCache(OF_CODE);
				RemoveModelCache(OF_CODE);
				RemoveListCache();
				RemoveMaxCache();
				RemoveCountCache();
			}
			return result;
		}

		/// <summary>
		/// 批量删除数据
		/// <summary>
		public void Delete(List<string> l)
		{
			foreach(string i in l)
			{
				bool result=dal.Delete(i);
				// Failed deletes leave their per-key entries in place. The shared groups are still
				// cleared after the loop.
				if(Caches.EnableCache && result)
				{
					RemoveExistsCache(i);
					RemoveModelCache(i);
				}
			}
			if(Caches.EnableCache)
			{
				RemoveListCache();
				RemoveMaxCache();
				RemoveCountCache();
			}
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string OF_CODE)
		{
			if(!Caches.EnableCache)return dal.Exists(OF_CODE);
			// A null OF_CODE throws here when caching is on. With caching off it goes to dal
			// unchanged.
			string cache_key=basicKey+"Exists_"+OF_CODE.ToString();
			if(System.Web.HttpRuntime.Cache[cache_key]!=null)return (bool)System.Web.HttpRuntime.Cache[cache_key];
			else
			{
				bool result = dal.Exists(OF_CODE);
				return result;
			}
		}
		/// <summary>
		/// 得到数据对象
		/// </summary>
		public Model.ORDERFROM GetModel(string OF_CODE)
		{
			if(!Caches.EnableCache)return dal.GetModel(OF_CODE);
			string cache_key=basicKey+"Model_"+OF_CODE.ToString();
			if(System.Web.HttpRuntime.Cache[cache_key]!=null)
			return (Model.ORDERFROM)System.Web.HttpRuntime.Cache[cache_key];
			else
			{
				Model.ORDERFROM result=dal.GetModel(OF_CODE);
					
				// A null from dal reaches the trailing return null, so callers get null for a
				// missing row.
				if(result!=null)
				return result;
			}
		    return null;
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public List<Model.ORDERFROM> GetAllList()
		{
			if(!Caches.EnableCache)return dal.GetList() as List<Model.ORDERFROM>;
			// The unpaged list uses one fixed key regardless of content.
			string cache_key=basicKey+"List_All";
			if(System.Web.HttpRuntime.Cache[cache_key]!=null)
			return (List<Model.ORDERFROM>)System.Web.HttpRuntime.Cache[cache_key];
			else
			{
				List<Model.ORDERFROM> result=dal.GetList() as List<Model.ORDERFROM>;
				return result;
			}
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public List<Model.ORDERFROM> GetAllList(bool yx)
		{
			if(!Caches.EnableCache)return dal.GetList(yx) as List<Model.ORDERFROM>;
			// The flag is part of the key, so true and false are cached separately, as
			// "List_All_YX_True" and "List_All_YX_False" after basicKey.
			string cache_key=basicKey+"List_All_YX_"+yx.ToString();
			if(System.Web.HttpRuntime.Cache[cache_key]!=null)
			return (List<Model.ORDERFROM>)System.Web.HttpRuntime.Cache[cache_key];
			else
			{
				List<Model.ORDERFROM> result=dal.GetList(yx) as List<Model.ORDERFROM>;
				return result;
			}
		}
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.ORDERFROM> GetList(int pageSize, int pageIndex,string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			if(!Caches.EnableCache)return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.ORDERFROM>;
			// For fldSort "OF_CODE", sort false, strCondition "", pageSize 10 and pageIndex 1, the
			// key ends in "List_OF_CODE_False__10_1". The empty condition leaves two underscores
			// side by side.
			string cache_key=basicKey+"List_"+fldSort+"_"+sort.ToString()+"_"+strCondition+"_"+pageSize.ToString()+"_"+pageIndex.ToString();
			if(System.Web.HttpRuntime.Cache[cache_key]!=null)
			{
				// A hit must be a Model.PageData. The out counts are taken from it rather than
				// from dal.
				Model.PageData P=(Model.PageData)System.Web.HttpRuntime.Cache[cache_key];
				pageCount=P.PageCount;
				count=P.Count;
				return (List<Model.ORDERFROM>)P.Data;
			}
			else
			{
				List<Model.ORDERFROM> result=dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.ORDERFROM>;
				return result;
			}
		}

		#endregion  基本方法
	}
}
