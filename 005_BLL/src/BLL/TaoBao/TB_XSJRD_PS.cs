/*
 * Business layer for TB_XSJRD_PS records keyed by an int MID, wrapping the factory-created data
 * object with HttpRuntime caching. Reads look up a key built from basicKey; on a miss they query
 * dal and store the result through Caches.TryAddCache with a dependency from
 * CacheDependencyFactory. Writes go to dal first and, when caching is on, remove the model,
 * exists, list, max or count entries the change affects, so that later reads reload them.
 */
using System;
using System.Collections.Generic;
using Model.TaoBao;
using System.Web;
using System.Web.Caching;
namespace BLL.TaoBao
{
	/// <summary>
	/// 业务逻辑类TB_XSJRD_PS 的摘要说明。
	///</summary>
	public class TB_XSJRD_PS:RemoveCaches
	{
		private readonly IDAL.TaoBao.ITB_XSJRD_PS dal=DALFactory.DataAccess.CreateTaoBaoTB_XSJRD_PS();
		public TB_XSJRD_PS():base("TaoBao_TB_XSJRD_PS_"){}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.TaoBao.TB_XSJRD_PS model)
		{
			int id= dal.Add(model);
			// An id of 0 is treated as a failed insert and leaves the caches untouched.
			if(Caches.EnableCache && id!=0)
			{
				RemoveCountCache();
				RemoveMaxCache();
				RemoveListCache();
			}
			return id;
		}
		/// <summary>
		/// 增加一批数据
		/// </summary>
		public void Add(List<Model.TaoBao.TB_XSJRD_PS> l)
		{
			// Insert results are ignored; the shared caches are cleared once after the loop
			// whenever caching is on.
			foreach(Model.TaoBao.TB_XSJRD_PS model in l)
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
		public bool Update(Model.TaoBao.TB_XSJRD_PS model)
		{
			// A successful update drops the model, list and count entries but keeps the max cache.
			bool isSucess= dal.Update(model);
			if(Caches.EnableCache && isSucess)
			{
				RemoveModelCache(model.MID);
				RemoveListCache();				
				RemoveCountCache();
			}
			return isSucess;
		}
		/// <summary>
		/// 更新一批数据
		/// </summary>
		public void Update(List<Model.TaoBao.TB_XSJRD_PS> l)
		{
			foreach(Model.TaoBao.TB_XSJRD_PS model in l)
			{
				bool isSucess= dal.Update(model);
				if(Caches.EnableCache && isSucess)RemoveModelCache(model.MID);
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
			// A successful delete removes the exists and model entries for MID, then the list, max
			// and count caches.
			bool isSucess= dal.Delete(MID);
			if(Caches.EnableCache && isSucess)
			{
				RemoveExistsCache(MID);				
				RemoveModelCache(MID);				
				RemoveListCache();				
				RemoveMaxCache();
				RemoveCountCache();
			}
			return isSucess;
		}
		/// <summary>
		/// 删除一批数据
		/// </summary>
		public void Delete(List<int> l)
		{
			// Per-id entries go only for successful deletes; the shared caches are cleared once at
			// the end.
			foreach(int MID in l)
			{
				bool isSucess= dal.Delete(MID);
				if(Caches.EnableCache && isSucess)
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
		#endregion  BasicMethod
		#region  ExtensionMethod
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int MID)
		{
			if(!Caches.EnableCache)
			{
				return dal.Exists(MID);
			}
			// For example, MID 42 gives basicKey + "Exists_42".
			string key=basicKey+"Exists_"+MID.ToString();
			if(HttpRuntime.Cache[key]!=null)
			{
				return (bool)HttpRuntime.Cache[key];
			}
			bool v=  dal.Exists(MID);
			AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_XSJRD_PSCacheDependency();
			// Stored with a 20-minute sliding expiration and no absolute expiration, on top of the
			// dependency.
			Caches.TryAddCache(key,v,cacheDependency,Cache.NoAbsoluteExpiration,TimeSpan.FromMinutes(20),CacheItemPriority.Normal,null); 
			return v;
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.TaoBao.TB_XSJRD_PS GetModel(int MID)
		{
			if(!Caches.EnableCache)
			{
				return dal.GetModel(MID);
			}
			string key=basicKey+"Model_"+MID.ToString();
			if(HttpRuntime.Cache[key]!=null)
			{
				return (Model.TaoBao.TB_XSJRD_PS)HttpRuntime.Cache[key];
			}
			Model.TaoBao.TB_XSJRD_PS model=  dal.GetModel(MID);
			AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_XSJRD_PSCacheDependency();
			// Same storage rules as Exists, under the "Model_" key.
			Caches.TryAddCache(key,model,cacheDependency,Cache.NoAbsoluteExpiration,TimeSpan.FromMinutes(20),CacheItemPriority.Normal,null); 
			return model;
		}
		/// <summary>
		/// 获得全体数据列表
		/// </summary>
		public List<Model.TaoBao.TB_XSJRD_PS> GetAllList()
		{
			if(!Caches.EnableCache)
			{
				return dal.GetList() as List<Model.TaoBao.TB_XSJRD_PS>;
			}
			string key=basicKey+"List_All";
			if(HttpRuntime.Cache[key]!=null)
			{
				return (List<Model.TaoBao.TB_XSJRD_PS>)HttpRuntime.Cache[key];
			}
			List<Model.TaoBao.TB_XSJRD_PS> li=dal.GetList() as List<Model.TaoBao.TB_XSJRD_PS>;
			AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_XSJRD_PSCacheDependency();
			// The full list has neither absolute nor sliding expiration; it leaves the cache
			// through the dependency, the RemoveListCache calls in the writes, or eviction.
			Caches.TryAddCache(key,li,cacheDependency,Cache.NoAbsoluteExpiration,Cache.NoSlidingExpiration,CacheItemPriority.Normal,null); 
			return li;
		}
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.TaoBao.TB_XSJRD_PS> GetList(int pageSize,int pageIndex,string fldSort,bool sort,string strCondition,out int pageCount,out int count)
		{
			if(!Caches.EnableCache)
			{
				return dal.GetList(pageSize,pageIndex,  fldSort, sort , strCondition, out pageCount, out count) as List<Model.TaoBao.TB_XSJRD_PS>;
			}
			// For example, "MID", false, "", 10, 2 give basicKey + "List_MID_False__10_2".
			string key=basicKey+"List_"+fldSort+"_"+sort.ToString()+"_"+strCondition+"_"+pageSize+"_"+pageIndex;
			if(HttpRuntime.Cache[key]!=null)
			{
				Model.PageData p=(Model.PageData)HttpRuntime.Cache[key];
				pageCount= p.PageCount;
				count= p.Count;
				return (List<Model.TaoBao.TB_XSJRD_PS>)p.Data;
			}
			List<Model.TaoBao.TB_XSJRD_PS> li=dal.GetList(pageSize,pageIndex, fldSort, sort, strCondition, out pageCount, out count)as List<Model.TaoBao.TB_XSJRD_PS>;
 			// Rows and totals are stored together, so a cache hit can refill pageCount and count
 			// without a query.
 			Model.PageData data=new Model.PageData(li,count,pageCount);
			AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_XSJRD_PSCacheDependency();
			// Pages with index above 3 are cached at Normal priority and earlier pages at High, so
			// later pages are evicted first under memory pressure; pageIndex 3 is High and 4 is
			// Normal.
			if(pageIndex>3)
				Caches.TryAddCache(key,data,cacheDependency,Cache.NoAbsoluteExpiration,Cache.NoSlidingExpiration,CacheItemPriority.Normal,null);
			else
				Caches.TryAddCache(key,data,cacheDependency,Cache.NoAbsoluteExpiration,Cache.NoSlidingExpiration,CacheItemPriority.High,null);
			return li;
		}
		#endregion  ExtensionMethod
	}
}
