/*
 * Business-layer wrapper over the TB_MUBAN data-access object, with the same read-through caching
 * and write-time invalidation pattern used for the other tables. Reads return cached values when
 * Caches.EnableCache is on and the key exists; otherwise they query dal and store the result under
 * a key from basicKey, a kind tag and the arguments. Writes call dal and then clear the affected
 * entry kinds through the RemoveCaches helpers, so a cached read reflects earlier writes from this
 * class.
 */
using System;  
using System.Collections.Generic;  
using DALFactory;
using Model;
using Model.TaoBao;
using System.Web;

namespace BLL.TaoBao
{
	/// <summary>
	/// Cache keys are keyed by MID for single records and by the full argument set for pages.
	/// </summary>
	public class TB_MUBAN : RemoveCaches
	{
		/// <summary>
		/// Data-access implementation chosen by DALFactory; this wrapper never touches storage
		/// directly.
		/// </summary>
		private readonly IDAL.TaoBao.ITB_MUBAN dal=DALFactory.DataAccess.CreateTaoBaoTB_MUBAN();
		public TB_MUBAN():base("TaoBao_TB_MUBAN_")
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.TaoBao.TB_MUBAN model)
		{
			int result=dal.Add(model);
			// Nonzero means inserted. The existing per-record Model and Exists entries are not
			// cleared here.
			if(Caches.EnableCache && result!=0)
			{
				RemoveCountCache();
				RemoveMaxCache();
				RemoveListCache();
			}
			return result;
		}
		/// <summary>
		/// 批量增加数据
		/// </summary>
		public void Add(List<Model.TaoBao.TB_MUBAN> l)
		{
			// Inserts one at a time and ignores each result; the count, max and list entries are
			// then cleared once, even for an empty list.
			foreach(Model.TaoBao.TB_MUBAN model in l)
			{
				dal.Add(model);
			}
			if(Caches.EnableCache)
			{
				RemoveCountCache();
				RemoveMaxCache();
				RemoveListCache();
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.TaoBao.TB_MUBAN model)
		{
			bool result=dal.Update(model);
			// A failed update, or caching being off, leaves every entry in place.
			if(Caches.EnableCache && result)
			{
				RemoveModelCache(model.MID);
				RemoveListCache();
        RemoveCountCache();
        
			}
			return result;
		}
		/// <summary>
		/// 批量更新数据
		/// </summary>
		public void Update(List<Model.TaoBao.TB_MUBAN> l)
		{
			foreach(Model.TaoBao.TB_MUBAN model in l)
			{
				bool result=dal.Update(model);
				// Model entries are cleared only for rows that updated; the list and count entries
				// are cleared after the loop regardless.
				if(Caches.EnableCache && result)
					RemoveModelCache(model.MID);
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
		public bool Delete(int MID)
		{
			bool result=dal.Delete(MID);
			// Exists_MID is cleared here because a deleted row now answers false.
			if(Caches.EnableCache && result)
			{
				RemoveExistsCache(MID);
				RemoveModelCache(MID);
				RemoveListCache();
				RemoveMaxCache();
				RemoveCountCache();
			}
			return result;
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public void Delete(List<int> l)
		{
			foreach(int MID in l)
			{
				bool result=dal.Delete(MID);
				// Per-record entries go only for confirmed deletes; the shared list, max and count
				// entries are cleared once at the end.
				if(Caches.EnableCache && result)
				{
					RemoveExistsCache(MID);
					RemoveModelCache(MID);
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
		public bool Exists(int MID)
		{
			if(!Caches.EnableCache)
				return dal.Exists(MID);
			string cachekey = basicKey + "Exists_"+MID;
			// Cached false values are returned too, because a boxed bool is never null.
			if(HttpRuntime.Cache[cachekey]!=null)
				return (bool)HttpRuntime.Cache[cachekey];
			bool result= dal.Exists(MID);
			var dependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_MUBANCacheDependency();
			Caches.TryAddCache(cachekey, result, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
			return result;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.TaoBao.TB_MUBAN GetModel(int MID)
		{
			if(!Caches.EnableCache)
				return dal.GetModel(MID);
			string cachekey = basicKey + "Model_"+MID;
			if(HttpRuntime.Cache[cachekey]!=null)
				return (Model.TaoBao.TB_MUBAN)HttpRuntime.Cache[cachekey];
			Model.TaoBao.TB_MUBAN result= dal.GetModel(MID);
			var dependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_MUBANCacheDependency();
			// The record is kept while it is read within each 20-minute window.
			Caches.TryAddCache(cachekey, result, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
			return result;
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
    public List<Model.TaoBao.TB_MUBAN> GetAllList()
		{
			if(!Caches.EnableCache)
				return dal.GetList() as List<Model.TaoBao.TB_MUBAN>;
			string cachekey = basicKey + "List_All";
			if(HttpRuntime.Cache[cachekey]!=null)
				return (List<Model.TaoBao.TB_MUBAN>)HttpRuntime.Cache[cachekey];
			List<Model.TaoBao.TB_MUBAN> result= dal.GetList() as List<Model.TaoBao.TB_MUBAN>;
			var dependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_MUBANCacheDependency();
			// The full list has no time-based expiry, so between writes it is refreshed only
			// through the dependency or eviction.
			Caches.TryAddCache(cachekey, result, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
			return result;
		}
    /// <summary>
		/// 方法：获取分页后的实体列表
		/// </summary>
		/// <param name="pageSize">分页大小</param>
		/// <param name="pageIndex">页码</param>
    /// <param name="fldSort">排序显示字段</param>
    /// <param name="sort">排序方式</param>
    /// <param name="strCondition">查询的条件字符串</param>
		/// <param name="pageCount">总页数</param>
		/// <param name="count">总行数</param>
		/// <returns>实体列表</returns>
    public List<Model.TaoBao.TB_MUBAN> GetList(int pageSize,int pageIndex,string fldSort,bool sort,string strCondition, out int pageCount,out int count)
		{
			if(!Caches.EnableCache)
				return dal.GetList(pageSize,pageIndex,fldSort,sort,strCondition, out pageCount,out count) as List<Model.TaoBao.TB_MUBAN>;
			// Sort field, direction, condition, page size and page index all go into the key, so
			// each distinct query is cached separately; for example, size 10, page 5 and sort
			// false end in "_False_…_10_5".
			string cachekey = basicKey + "List_"+fldSort+"_"+sort+"_"+strCondition+"_"+pageSize+"_"+pageIndex;
			if(HttpRuntime.Cache[cachekey]!=null)
			{
				PageData pageData = (PageData)HttpRuntime.Cache[cachekey];
				pageCount = pageData.PageCount;
				count = pageData.Count;
				return (List<Model.TaoBao.TB_MUBAN>)pageData.Data;
			}
			List<Model.TaoBao.TB_MUBAN> result= dal.GetList(pageSize,pageIndex,fldSort,sort,strCondition, out pageCount,out count) as List<Model.TaoBao.TB_MUBAN>;
			// Bundles the rows with count and pageCount so the out values survive a cache hit.
			PageData newPageData=new PageData(result, count, pageCount);
			// Pages with index 4 or more are stored at Normal priority, and pages up to 3 at High.
			var dependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_MUBANCacheDependency();
			//靠前的页以高优先级加入缓存
			if(pageIndex>3)
				Caches.TryAddCache(cachekey, newPageData, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
			else
				Caches.TryAddCache(cachekey, newPageData, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
			return result;
		}
		#endregion  BasicMethod
	}
}
