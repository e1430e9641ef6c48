/*
 * Puts an HttpRuntime.Cache layer in front of the TB_XSJRD_SP data-access object, whose records
 * are keyed by the integer MID. Each read first looks up a key made of basicKey, a tag such as
 * "Model_" and the arguments. On a miss it queries the data layer and stores the answer with the
 * dependency from CacheDependencyFactory. Each write calls the data layer first and then the
 * inherited Remove*Cache methods, so later reads refetch. Single-item writes invalidate only on
 * success; batch writes invalidate once after the loop. When Caches.EnableCache is false, nothing
 * is read from or written to the cache.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web;


using Model.TaoBao;

namespace BLL.TaoBao
{
	/// <summary>
	/// 业务逻辑类TB_XSJRD_SP
	/// </summary>
	public class TB_XSJRD_SP:RemoveCaches
	{
		/// <summary>
		/// Obtained from DALFactory.DataAccess when the object is built and shared by every method.
		/// </summary>
		private readonly IDAL.TaoBao.ITB_XSJRD_SP dal=DALFactory.DataAccess.CreateTaoBaoTB_XSJRD_SP();
		
		public TB_XSJRD_SP():base("TaoBao_TB_XSJRD_SP_"){ }	
		#region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.TaoBao.TB_XSJRD_SP model)
        {
            int result = dal.Add(model);
            // A zero return is taken as a failed insert and leaves the cache as it was.
            if(Caches.EnableCache && result!=0)
			{
				RemoveCountCache();
				RemoveMaxCache();
				RemoveListCache();
			}
			return result;
        }

        /// <summary>
        /// 增加一批数据
        /// </summary>
        public void Add(List<Model.TaoBao.TB_XSJRD_SP> l)
        {
            // Insert results are not checked. Count, Max and List entries are cleared once after
            // the whole batch, even if every insert failed.
            foreach (Model.TaoBao.TB_XSJRD_SP model in l)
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
		public bool Update(Model.TaoBao.TB_XSJRD_SP model)
		{
			bool result = dal.Update(model);
			// Invalidation needs a successful update. The model entry is removed by MID, while Max
			// is left untouched.
			if (Caches.EnableCache && result)
			{
			    RemoveModelCache(model.MID);
				RemoveListCache();
				RemoveCountCache();
			}
			return result;
		}

        /// <summary>
        /// 更新一批数据
        /// </summary>
        public void Update(List<Model.TaoBao.TB_XSJRD_SP> l)
        {
            foreach (Model.TaoBao.TB_XSJRD_SP model in l)
            {
                bool result = dal.Update(model);
				// Per-item model removal happens inside the loop; list and count entries are
				// cleared a single time after it.
				if(Caches.EnableCache && result){RemoveModelCache(model.MID);	}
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
            bool result = dal.Delete(MID);
            if (Caches.EnableCache && result)
			{
			    // The Exists entry is removed so a cached true cannot report the deleted MID as
			    // present.
			    RemoveExistsCache(MID);
                RemoveModelCache(MID);
				RemoveListCache();
				RemoveMaxCache();
				RemoveCountCache();
			}
			return result;
        }
        
        /// <summary>
        /// 删除一批数据
        /// </summary>
        public void Delete(List<int> l)
        {
            foreach (int n in l)
            {
                bool result = dal.Delete(n);
				// Exists and Model entries are dropped only for ids whose delete succeeded. The
				// shared entries follow once after the loop.
				if(Caches.EnableCache && result){RemoveExistsCache(n);RemoveModelCache(n);}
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
            if (!Caches.EnableCache)
                return dal.Exists(MID);

            // MID is an int, so ToString cannot fail. For MID 42 the key is basicKey +
            // "Exists_42".
            string cacheKey = basicKey + "Exists_"+MID.ToString();
			// A cached false is a non-null boxed value, so it also counts as a hit.
			if(HttpRuntime.Cache[cacheKey]!=null)
				return (bool)HttpRuntime.Cache[cacheKey];
			bool result = dal.Exists(MID);
            System.Web.Caching.AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_XSJRD_SPCacheDependency();
			// The sliding 20-minute expiration lets the entry drop out once it goes unread for
			// that long.
			Caches.TryAddCache(cacheKey,result,dependency,System.Web.Caching.Cache.NoAbsoluteExpiration,TimeSpan.FromMinutes(20),System.Web.Caching.CacheItemPriority.Normal,null);
			return result;
		}

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
		public Model.TaoBao.TB_XSJRD_SP GetModel(int MID)
        {		
            if (!Caches.EnableCache)
                return dal.GetModel(MID);

            string cacheKey = basicKey + "Model_"+MID.ToString();
			// Only non-null values are hits, so a MID with no record is fetched from the data
			// layer on every call.
			if(HttpRuntime.Cache[cacheKey]!=null)
				return (Model.TaoBao.TB_XSJRD_SP)HttpRuntime.Cache[cacheKey];
			Model.TaoBao.TB_XSJRD_SP model=dal.GetModel(MID);
            System.Web.Caching.AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_XSJRD_SPCacheDependency();

			Caches.TryAddCache(cacheKey,model,dependency,System.Web.Caching.Cache.NoAbsoluteExpiration,TimeSpan.FromMinutes(20),System.Web.Caching.CacheItemPriority.Normal,null);
			return model;
		}


		/// <summary>
		/// 获得全部数据列表
		/// </summary>
		public List<Model.TaoBao.TB_XSJRD_SP> GetAllList()
		{
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.TaoBao.TB_XSJRD_SP>;

            // The full list has a single fixed key because GetAllList takes no arguments.
            string cacheKey = basicKey + "List_All";
			if(HttpRuntime.Cache[cacheKey]!=null)
				return (List<Model.TaoBao.TB_XSJRD_SP>)HttpRuntime.Cache[cacheKey];
			// The as cast yields null instead of throwing if the data layer returns another list
			// type.
			List<Model.TaoBao.TB_XSJRD_SP> list=dal.GetList() as List<Model.TaoBao.TB_XSJRD_SP>;
            System.Web.Caching.AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_XSJRD_SPCacheDependency();

			Caches.TryAddCache(cacheKey,list,dependency,System.Web.Caching.Cache.NoAbsoluteExpiration,System.Web.Caching.Cache.NoSlidingExpiration,System.Web.Caching.CacheItemPriority.Normal,null);
			return list;
		}
		
		/// <summary>
		/// 获得分页后的数据集,同时返回分页页数和总条数
		/// </summary>
		public List<Model.TaoBao.TB_XSJRD_SP> GetList(int pageSize,int pageIndex,string fldSort,bool sort,string strCondition,out int pageCount,out int count)
		{
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.TaoBao.TB_XSJRD_SP>;

			// For fldSort "ID", sort false, condition "", pageSize 10 and pageIndex 5, the key is
			// basicKey + "List_ID_False__10_5".
			string cacheKey = basicKey + "List_"+ fldSort+"_"+sort.ToString() + "_"+strCondition+ "_"+pageSize.ToString()+ "_"+pageIndex.ToString();      
			if(HttpRuntime.Cache[cacheKey]!=null)
			{
				// The stored PageData carries the counts, so the out parameters are filled without
				// a database call.
				Model.PageData pageData=(Model.PageData)HttpRuntime.Cache[cacheKey];
				pageCount=pageData.PageCount;
				count=pageData.Count;
				return (List<Model.TaoBao.TB_XSJRD_SP>)pageData.Data;
			}
			//从数据库抓取分页数据
			List<Model.TaoBao.TB_XSJRD_SP> list= dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition,out pageCount,out count) as List<Model.TaoBao.TB_XSJRD_SP>;
            Model.PageData pd = new Model.PageData(list, count, pageCount);
            System.Web.Caching.AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_XSJRD_SPCacheDependency();
            // Index values up to 3 are cached with High priority and are kept longer under memory
            // pressure; later pages use Normal.
            if (pageIndex <= 3)
                Caches.TryAddCache(cacheKey, pd, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
            else
                Caches.TryAddCache(cacheKey, pd,dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);

			return list;
		}
		#endregion  BasicMethod
	}
}
