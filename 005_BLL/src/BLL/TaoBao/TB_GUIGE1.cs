/*
 * Wraps TB_GUIGE1 data access with the ASP.NET runtime cache. When Caches.EnableCache is off,
 * every call goes straight to the factory-built dal. When it is on, reads first look for an entry
 * under basicKey plus an operation suffix; on a miss they query dal and store the result with a
 * dependency from DependencyFacade. Successful writes remove the entries they could make stale,
 * using helpers inherited from RemoveCaches, whose constructor receives the "TaoBao_TB_GUIGE1_"
 * prefix.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;
using BLL;
using Model.TaoBao;
using CacheDependencyFactory;

namespace BLL.TaoBao
{
	/// <summary>
	/// 业务逻辑类TB_GUIGE1 的摘要说明。
	/// </summary>
	public class TB_GUIGE1:RemoveCaches
	{
		private readonly IDAL.TaoBao.ITB_GUIGE1 dal=DALFactory.DataAccess.CreateTaoBaoTB_GUIGE1();
		public TB_GUIGE1() : base("TaoBao_TB_GUIGE1_")
		{
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.TaoBao.TB_GUIGE1 model)
		{
			// Count, max and list entries are cleared only when dal.Add returns a non-zero value;
			// a result of 0 clears nothing.
			int i = dal.Add(model);
			if (Caches.EnableCache && i != 0)
			{
				RemoveCountCache();
				RemoveMaxCache();
				RemoveListCache();
			}
			return i;
		}

		/// <summary>
		/// Cache clearing runs once after the whole loop, whatever each Add returned, and it runs
		/// even for an empty list.
		/// </summary>
		public void Add(List<Model.TaoBao.TB_GUIGE1> l){
			foreach(Model.TaoBao.TB_GUIGE1 model in l){
				dal.Add(model);
			}
			if(Caches.EnableCache){
				RemoveCountCache();
				RemoveMaxCache();
				RemoveListCache();
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.TaoBao.TB_GUIGE1 model)
		{
			bool b = dal.Update(model);
			if (Caches.EnableCache && b)
			{
				RemoveModelCache((Object)model.MID);
				RemoveListCache();
				RemoveCountCache();
			}
			return b;
		}

		/// <summary>
		/// Each row that updates successfully loses its own model entry inside the loop. List and
		/// count entries are cleared once afterwards.
		/// </summary>
		public void Update(List<Model.TaoBao.TB_GUIGE1> l){
			foreach(Model.TaoBao.TB_GUIGE1 model in l){
				bool b = dal.Update(model);
				if (Caches.EnableCache && b) RemoveModelCache((Object)model.MID);
			}
			if(Caches.EnableCache){
				RemoveListCache();
				RemoveCountCache();
			}
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int MID)
		{
			bool b = dal.Delete(MID);
			if (Caches.EnableCache && b)
			{
				RemoveExistsCache((Object)MID);
				RemoveModelCache((Object)MID);
				RemoveListCache();
				RemoveMaxCache();
				RemoveCountCache();
			}
			return b;
		}

		public void Delete(List<int> l){
			foreach(int ii in l){
				bool b = dal.Delete(ii);
				if(Caches.EnableCache && b) {
					RemoveExistsCache((Object)ii);
					RemoveModelCache((Object)ii);
				}
			}
			if(Caches.EnableCache){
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
			if (!Caches.EnableCache) return dal.Exists(MID);
			string CacheKey = basicKey + "Exists_" + MID.ToString();
			// A cached false is returned as well, because a boxed bool is never null. Exists
			// entries expire after 20 minutes without access.
			if (HttpRuntime.Cache[CacheKey] != null) return (bool)HttpRuntime.Cache[CacheKey];
			bool b = dal.Exists(MID);
			AggregateCacheDependency dependency = DependencyFacade.GetTaoBaoTB_GUIGE1CacheDependency();
			Caches.TryAddCache(CacheKey, b, dependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20.0), CacheItemPriority.Normal, null);
			return b;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.TaoBao.TB_GUIGE1 GetModel(int MID)
		{
			if (!Caches.EnableCache) return dal.GetModel(MID);
			string CacheKey = basicKey + "Model_" + MID.ToString();
			if (HttpRuntime.Cache[CacheKey] != null) return (Model.TaoBao.TB_GUIGE1)HttpRuntime.Cache[CacheKey];
			Model.TaoBao.TB_GUIGE1 m = dal.GetModel(MID);
			AggregateCacheDependency dependency = DependencyFacade.GetTaoBaoTB_GUIGE1CacheDependency();
			Caches.TryAddCache(CacheKey, m, dependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20.0), CacheItemPriority.Normal, null);
			return m;
		}
			
		/// <summary>
		/// 得到数据列表，从缓存
		/// </summary>
		public List<Model.TaoBao.TB_GUIGE1> GetAllList()
		{
			if (!Caches.EnableCache) return dal.GetList() as List<Model.TaoBao.TB_GUIGE1>;
			string CacheKey = basicKey + "List_All";
			if (HttpRuntime.Cache[CacheKey] != null) return (List<Model.TaoBao.TB_GUIGE1>)HttpRuntime.Cache[CacheKey];
			List<Model.TaoBao.TB_GUIGE1> l = dal.GetList() as List<Model.TaoBao.TB_GUIGE1>;
			AggregateCacheDependency dependency = DependencyFacade.GetTaoBaoTB_GUIGE1CacheDependency();
			// No sliding expiration is set here, so the full list stays until the dependency
			// fires, a write removes it or the cache evicts it.
			Caches.TryAddCache(CacheKey, l, dependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
			return l;
		}

		public List<Model.TaoBao.TB_GUIGE1> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			if (!Caches.EnableCache) return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.TaoBao.TB_GUIGE1>;
			// The key covers every argument that shapes the page. For example, fldSort "ID", sort
			// true, condition "x=1", size 20 and page 2 give basicKey + "List_ID_True_x=1_20_2".
			string CacheKey = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition +"_"+pageSize.ToString()+"_"+pageIndex.ToString();
			if (HttpRuntime.Cache[CacheKey] != null)
			{
				// On a hit, the out counts come from the stored PageData, so they describe the
				// cached page rather than the table as it is now.
				Model.PageData pd = (Model.PageData)HttpRuntime.Cache[CacheKey];
				pageCount = pd.PageCount;
				count = pd.Count;
				return (List<Model.TaoBao.TB_GUIGE1>)pd.Data;
			}
			List<Model.TaoBao.TB_GUIGE1> l = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.TaoBao.TB_GUIGE1>;
			Model.PageData pageData = new Model.PageData(l, count, pageCount);
			AggregateCacheDependency dependency = DependencyFacade.GetTaoBaoTB_GUIGE1CacheDependency();
			// Pages with pageIndex 3 or below are stored at High priority, so the cache keeps them
			// longer under memory pressure; page 4 and later use Normal.
			if (pageIndex <= 3) Caches.TryAddCache(CacheKey, pageData, dependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.High, null);
			else Caches.TryAddCache(CacheKey, pageData, dependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
			return l;
		}
	}
}
