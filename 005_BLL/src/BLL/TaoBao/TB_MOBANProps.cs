/*
 * Provides cached create, read, update and delete access to TB_MOBANProps records keyed by an
 * integer MID, over a factory-created data layer. Writes call the data layer and, with caching
 * enabled, clear the inherited Exists, Model, List, Count and Max caches that the write can make
 * stale. Reads look in System.Web.HttpRuntime.Cache first and store data-layer results under
 * basicKey-prefixed keys with a TB_MOBANProps table dependency.
 */
using System;
using System.Collections.Generic;
namespace BLL.TaoBao
{
	/// <summary>
	/// TB_MOBANProps
	/// </summary>
	public class TB_MOBANProps:RemoveCaches
	{
		/// <summary>
		/// Created once per instance; every method below delegates to it.
		/// </summary>
		private readonly IDAL.TaoBao.ITB_MOBANProps dal=DALFactory.DataAccess.CreateTaoBaoTB_MOBANProps();
		public TB_MOBANProps():base("TaoBao_TB_MOBANProps_")
		{}
		

		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.TaoBao.TB_MOBANProps model)
		{
			int returnValue = dal.Add(model);
			// A zero from the data layer counts as a failed insert, so caches are only cleared for
			// a non-zero result.
			if (Caches.EnableCache && returnValue != 0)
			{
				RemoveCountCache();
				RemoveMaxCache();
				RemoveListCache();
			}
			return returnValue;
		}
		/// <summary>
		/// 批量增加数据
		/// </summary>
		public void Add(List<Model.TaoBao.TB_MOBANProps> l)
		{
			// Item results are ignored, and caches are cleared once after all inserts.
			foreach(Model.TaoBao.TB_MOBANProps model in l)
			{
				dal.Add(model);
			}
			if (Caches.EnableCache)
			{
				RemoveCountCache();
				RemoveMaxCache();
				RemoveListCache();
			}
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.TaoBao.TB_MOBANProps model)
		{
			bool returnValue = dal.Update(model);
			// An update clears the changed record's model entry plus the list and count caches.
			// Exists and Max entries stay, since an update neither adds nor removes a key.
			if (Caches.EnableCache && returnValue)
			{
				RemoveModelCache(model.MID);
				RemoveListCache();
				RemoveCountCache();
			}
			return returnValue;

		}
		/// <summary>
		/// 批量更新数据
		/// </summary>
		public void Update(List<Model.TaoBao.TB_MOBANProps> l)
		{
			foreach(Model.TaoBao.TB_MOBANProps model in l)
			{
				bool returnValue = dal.Update(model);
				if(Caches.EnableCache && returnValue)
					RemoveModelCache(model.MID);
			}
			if (Caches.EnableCache)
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
			bool returnValue = dal.Delete(MID);
			// A delete clears every keyed and aggregate cache the removed MID could appear in.
			if (Caches.EnableCache && returnValue)
			{
				RemoveExistsCache(MID);
				RemoveModelCache(MID);
				RemoveListCache();
				RemoveMaxCache();
				RemoveCountCache();
			}
			return returnValue;
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public void Delete(List<int> l)
		{
			// Per-item keyed entries are removed only on success; aggregate caches are cleared
			// once after the loop.
			foreach(int MID in l)
			{
				bool returnValue = dal.Delete(MID);
				if(Caches.EnableCache && returnValue)
				{
					RemoveExistsCache(MID);
					RemoveModelCache(MID);
				}
			}
			if (Caches.EnableCache)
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
			// For example, MID 42 gives basicKey + "Exists_42".
			string cacheKey = basicKey + "Exists_" + MID.ToString();
			object objModel = System.Web.HttpRuntime.Cache[cacheKey];
			if (objModel != null)
				return (bool)objModel;
			bool value = dal.Exists(MID);
			System.Web.Caching.AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_MOBANPropsCacheDependency();
			// The entry expires after 20 minutes without reads, or earlier when the dependency
			// fires.
			Caches.TryAddCache(cacheKey,value,cacheDependency,System.Web.Caching.Cache.NoAbsoluteExpiration,TimeSpan.FromMinutes(20),System.Web.Caching.CacheItemPriority.Normal,null);
			return value;

		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.TaoBao.TB_MOBANProps GetModel(int MID)
		{
			if(!Caches.EnableCache)
				return dal.GetModel(MID);
			
			string cacheKey = basicKey + "Model_" + MID.ToString();
			object objModel = System.Web.HttpRuntime.Cache[cacheKey];
			if (objModel != null)
				return (Model.TaoBao.TB_MOBANProps)objModel;
			Model.TaoBao.TB_MOBANProps model = dal.GetModel(MID);
			System.Web.Caching.AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_MOBANPropsCacheDependency();
			Caches.TryAddCache(cacheKey,model,cacheDependency,System.Web.Caching.Cache.NoAbsoluteExpiration,TimeSpan.FromMinutes(20),System.Web.Caching.CacheItemPriority.Normal,null);
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.TaoBao.TB_MOBANProps> GetAllList()
		{
			// With caching off the result is not stored, and the as cast gives null if the data
			// layer returns another type.
			if(!Caches.EnableCache)
				return dal.GetList() as List<Model.TaoBao.TB_MOBANProps>;
			string cacheKey = basicKey + "List_All";
			object objList = System.Web.HttpRuntime.Cache[cacheKey];
			if (objList != null)
				return (List<Model.TaoBao.TB_MOBANProps>)objList;
			List<Model.TaoBao.TB_MOBANProps> list = dal.GetList() as List<Model.TaoBao.TB_MOBANProps>;
			System.Web.Caching.AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_MOBANPropsCacheDependency();
			// The full list has no time-based expiry and stays until the dependency fires or the
			// entry is removed.
			Caches.TryAddCache(cacheKey,list,cacheDependency,System.Web.Caching.Cache.NoAbsoluteExpiration,System.Web.Caching.Cache.NoSlidingExpiration,System.Web.Caching.CacheItemPriority.Normal,null);
			return list;
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public List<Model.TaoBao.TB_MOBANProps> GetList(int pageSize,int pageIndex,string fldSort,bool sort,string strCondition, out int pageCount, out int count)
		{
			if (!Caches.EnableCache)
				return dal.GetList(pageSize,pageIndex,fldSort,sort,strCondition,out pageCount ,out count) as List<Model.TaoBao.TB_MOBANProps>;
			// Any differing argument produces a different key, so each sort, filter and page
			// combination is cached separately.
			string cacheKey = basicKey 
				+ "List_"+ fldSort 
				+ "_" + sort.ToString()
				+ "_" + strCondition
				+ "_" + pageSize.ToString()
				+ "_" + pageIndex.ToString()
				;
			object objModel = System.Web.HttpRuntime.Cache[cacheKey];
			if (objModel != null)
			{
				// PageData carries the counts, so a hit can fill both out parameters.
				var p = (Model.PageData)objModel;
				pageCount = p.PageCount;
				count = p.Count;
				return (List<Model.TaoBao.TB_MOBANProps>)p.Data;
			}
			
			List<Model.TaoBao.TB_MOBANProps> list = dal.GetList(pageSize,pageIndex,fldSort,sort,strCondition,out pageCount ,out count) as List<Model.TaoBao.TB_MOBANProps>;
			var pd = new Model.PageData(list, count, pageCount);
			System.Web.Caching.AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_MOBANPropsCacheDependency();
			// Page indexes of 3 or lower get High cache priority and outlast Normal entries under
			// memory pressure; the rest get Normal.
			if (pageIndex <= 3)
				Caches.TryAddCache(cacheKey, pd, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
			else
				Caches.TryAddCache(cacheKey, pd, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);

			return list;
		}
		#endregion  BasicMethod
	}
}
