/*
 * Caches V_CARSET reads in the ASP.NET runtime cache and clears those entries after writes. Each
 * read returns the dal result directly when Caches.EnableCache is false. Otherwise it checks
 * HttpRuntime.Cache under basicKey plus a suffix; on a miss it calls dal and adds the result with
 * the dependency from DependencyFacade.GetV_CARSETCacheDependency. Add, Update and Delete call the
 * inherited RemoveCaches helpers so later reads go back to dal, and the base is constructed with
 * the "V_CARSET_" prefix.
 */
using System; 
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;
using IDAL;
using DALFactory;
using SQLServerDAL;
using CacheDependencyFactory; 
namespace BLL
{ 
	/// <summary>
	/// 业务逻辑类V_CARSET 的摘要说明。
	/// </summary>
	public class V_CARSET:RemoveCaches
	{
		private readonly IDAL.IV_CARSET dal=DALFactory.DataAccess.CreateV_CARSET();
		public V_CARSET() : base("V_CARSET_")
		{
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.V_CARSET model)
		{
			// A null return from dal.Add clears no cache entries, while any other string clears
			// the count, max and list entries.
			string s = dal.Add(model);
			if (Caches.EnableCache && s != null)
			{
				RemoveCountCache();
				RemoveMaxCache();
				RemoveListCache();
			}
			return s;
		}

		public void Add(List<Model.V_CARSET> l){
			foreach(Model.V_CARSET model in l){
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
		public bool Update(Model.V_CARSET model)
		{
			bool b = dal.Update(model);
			if (Caches.EnableCache && b)
			{
				RemoveModelCache(model.DM);
				RemoveListCache();
				RemoveCountCache();
			}
			return b;
		}

		public void Update(List<Model.V_CARSET> l){
			foreach(Model.V_CARSET model in l){
				bool b = dal.Update(model);
				if (Caches.EnableCache && b) RemoveModelCache(model.DM);
			}
			if(Caches.EnableCache){
				RemoveListCache();
				RemoveCountCache();
			}
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string DM)
		{
			// A successful delete clears exists, model, list, max and count entries. The exists
			// and model entries removed are the ones keyed by the DM argument.
			bool b = dal.Delete(DM);
			if (Caches.EnableCache && b)
			{
				RemoveExistsCache(DM);
				RemoveModelCache(DM);
				RemoveListCache();
				RemoveMaxCache();
				RemoveCountCache();
			}
			return b;
		}

		/// <summary>
		/// Per-item exists and model entries are removed only for deletes that returned true. List,
		/// max and count entries are cleared once after the loop, even for an empty list.
		/// </summary>
		public void Delete(List<string> l){
			foreach(string ii in l){
				bool b = dal.Delete(ii);
				if(Caches.EnableCache && b) {
					RemoveExistsCache(ii);
					RemoveModelCache(ii);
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
		public bool Exists(string DM)
		{ 
			if (!Caches.EnableCache) return dal.Exists(DM);
			// With caching on, a null DM throws NullReferenceException at DM.ToString(). With
			// caching off, the null is passed straight to dal.Exists.
			string CacheKey = basicKey + "Exists_" + DM.ToString();
			if (HttpRuntime.Cache[CacheKey] != null) return (bool)HttpRuntime.Cache[CacheKey];
			bool b = dal.Exists(DM);
			AggregateCacheDependency dependency = DependencyFacade.GetV_CARSETCacheDependency();
			Caches.TryAddCache(CacheKey, b, dependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20.0), CacheItemPriority.Normal, null);
			return b;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.V_CARSET GetModel(string DM)
		{
			if (!Caches.EnableCache) return dal.GetModel(DM);
			string CacheKey = basicKey + "Model_" + DM.ToString();
			if (HttpRuntime.Cache[CacheKey] != null) return (Model.V_CARSET)HttpRuntime.Cache[CacheKey];
			Model.V_CARSET m = dal.GetModel(DM);
			AggregateCacheDependency dependency = DependencyFacade.GetV_CARSETCacheDependency();
			// Model entries use sliding expiration, so each read within 20 minutes extends the
			// entry's life.
			Caches.TryAddCache(CacheKey, m, dependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20.0), CacheItemPriority.Normal, null);
			return m;
		}
			
		/// <summary>
		/// 得到数据列表，从缓存
		/// </summary>
		public List<Model.V_CARSET> GetAllList()
		{
			if (!Caches.EnableCache) return dal.GetList() as List<Model.V_CARSET>;
			string CacheKey = basicKey + "List_All";
			if (HttpRuntime.Cache[CacheKey] != null) return (List<Model.V_CARSET>)HttpRuntime.Cache[CacheKey];
			List<Model.V_CARSET> l = dal.GetList() as List<Model.V_CARSET>;
			AggregateCacheDependency dependency = DependencyFacade.GetV_CARSETCacheDependency();
			Caches.TryAddCache(CacheKey, l, dependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
			return l;
		}

		public List<Model.V_CARSET> GetList(int pageSize,int pageIndex,string fldSort,bool sort,string strCondition ,out int pageCount,out int count)
		{
			if (!Caches.EnableCache) return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.V_CARSET>;
			// Changing the sort field, direction, condition, page size or page index produces a
			// separate key, so each combination is cached on its own.
			string CacheKey = basicKey+"List_" + fldSort + "_" + sort.ToString() + "_" + strCondition +"_"+pageSize.ToString()+"_"+pageIndex.ToString();
			if (HttpRuntime.Cache[CacheKey] != null)
			{
				Model.PageData pd = (Model.PageData)HttpRuntime.Cache[CacheKey];
				pageCount = pd.PageCount;
				count = pd.Count;
				return (List<Model.V_CARSET>)pd.Data;
			}
			List<Model.V_CARSET> l = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.V_CARSET>;
			Model.PageData pageData = new Model.PageData(l, count, pageCount);
			AggregateCacheDependency dependency = DependencyFacade.GetV_CARSETCacheDependency();
			// pageIndex 3 is stored at High priority and pageIndex 4 at Normal, so early pages
			// tend to outlive later ones when memory runs short.
			if (pageIndex <= 3) Caches.TryAddCache(CacheKey, pageData, dependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.High, null);
			else Caches.TryAddCache(CacheKey, pageData, dependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
			return l;
		}
	}
}
