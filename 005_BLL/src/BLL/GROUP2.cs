/*
 * Business-layer access to GROUP2 records keyed by GPDM, wrapping the factory-made dal with
 * HttpRuntime.Cache handling when Caches.EnableCache is on. Writes call dal and then clear cache
 * groups through RemoveCaches. Exists, GetModel and GetAllList fill the cache on a miss via
 * Caches.TryAddCache with a dependency from DependencyFacade.GetGROUP2CacheDependency. The paged
 * GetList reads cached pages but, on a miss, returns dal results without adding them.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Maticsoft.Common;
using System.Web.Caching;
using CacheDependencyFactory;

namespace BLL
{
    /// <summary>
    /// GROUP2
    /// </summary>
	public partial class GROUP2 : RemoveCaches
	{
		/// <summary>
		/// Factory-created data access shared by every method of this class.
		/// </summary>
		private readonly IDAL.IGROUP2 dal=DALFactory.DataAccess.CreateGROUP2();
        /// <summary>
        /// The "GROUP2_" prefix is handed to RemoveCaches so this entity's keys and removals are
        /// kept apart.
        /// </summary>
        public GROUP2() : base("GROUP2_") { }
		#region  BasicMethod

		#region  ExtensionMethod
        #endregion

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.GROUP2 model)
		{
            // Count, max and list entries are dropped only after dal returns a non-null string.
            string ret = dal.Add(model);
            if (Maticsoft.Common.Caches.EnableCache && ret != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return ret;
		}

		/// <summary>
		/// 增加一组数据
		/// </summary>
		public void Add(List<Model.GROUP2> l)
		{
			// The inserts' results are ignored; the cache groups are cleared once after the loop,
			// whether or not any insert worked.
			foreach (Model.GROUP2 model in l)
			{
				dal.Add(model);
			}
            if (Maticsoft.Common.Caches.EnableCache)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.GROUP2 model)
		{
			// A successful update clears the model entry for this GPDM plus the list and count
			// entries; exists and max entries stay.
			bool ret=dal.Update(model);
            if (Maticsoft.Common.Caches.EnableCache && ret)
            {
                RemoveModelCache(model.GPDM);
                RemoveListCache();
                RemoveCountCache();
            }
            return ret;
		}
		/// <summary>
		/// 更新一组数据
		/// </summary>
		public void Update(List<Model.GROUP2> l)
		{
			bool ret;
			foreach (Model.GROUP2 model in l)
			{
				// Per-item model invalidation happens only on success; list and count entries are
				// cleared once at the end.
				ret=dal.Update(model);
				if (Maticsoft.Common.Caches.EnableCache && ret)
					RemoveModelCache(model.GPDM);
			}
			if (Maticsoft.Common.Caches.EnableCache)
			{
				RemoveListCache();
				RemoveCountCache();
			}
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string GPDM)
		{
			// A successful delete clears all five cache groups for GPDM and the shared entries.
			bool ret=dal.Delete(GPDM);
            if (Maticsoft.Common.Caches.EnableCache && ret)
            {
                RemoveExistsCache(GPDM);
                RemoveModelCache(GPDM);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return ret;
		}
		/// <summary>
		/// 删除一组数据
		/// </summary>
		public void Delete(List<string> l)
		{
			bool ret;
			foreach (string GPDM in l)
			{
				// Exists and model entries go per successful delete; list, max and count entries
				// are cleared once after the loop.
				ret=dal.Delete(GPDM);
				if(Maticsoft.Common.Caches.EnableCache && ret)
				{
					RemoveExistsCache(GPDM);
					RemoveModelCache(GPDM);
				}
			}
			if (Maticsoft.Common.Caches.EnableCache)
			{
				RemoveListCache();
				RemoveMaxCache();
				RemoveCountCache();
			}
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string GPDM)
		{
            if (!Caches.EnableCache)
                return dal.Exists(GPDM);

            // Example: GPDM "G1" gives basicKey + "Exists_G1"; a cached false is non-null and is
            // returned from the cache.
            string cacheKey = basicKey + "Exists_" + GPDM.ToString();
            if (HttpRuntime.Cache[cacheKey] != null)
                return (bool)HttpRuntime.Cache[cacheKey];

            bool model = dal.Exists(GPDM);

            //相关依赖
            AggregateCacheDependency aggregateDependency = DependencyFacade.GetGROUP2CacheDependency();
            // Stored with a 20-minute sliding expiry and no absolute expiry; the GROUP2 dependency
            // can remove it earlier.
            Caches.TryAddCache(cacheKey, model, aggregateDependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
			return model;
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.GROUP2 GetModel(string GPDM)
		{
            if (!Caches.EnableCache)
                return dal.GetModel(GPDM);

            // Uses the "Model_" key with the same dependency and sliding expiry as Exists.
            string cacheKey = basicKey + "Model_" + GPDM.ToString();
            if (HttpRuntime.Cache[cacheKey] != null)
                return (Model.GROUP2)HttpRuntime.Cache[cacheKey];

            Model.GROUP2 model = dal.GetModel(GPDM);

            //相关依赖
            AggregateCacheDependency aggregateDependency = DependencyFacade.GetGROUP2CacheDependency();
            Caches.TryAddCache(cacheKey, model, aggregateDependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
			return model;
		}

        public List<Model.GROUP2> GetAllList()
        {
            string cacheKey = basicKey + "List_All";
            List<Model.GROUP2> objModel;

            // With caching off, every call queries dal and nothing is stored.
            if (!Caches.EnableCache)
            {
                return dal.GetList() as List<Model.GROUP2>;
            }

            if (Caches.EnableCache && HttpRuntime.Cache[cacheKey] != null)
            {
                return (List<Model.GROUP2>)HttpRuntime.Cache[cacheKey];
            }

            objModel = dal.GetList() as List<Model.GROUP2>;

            //相关依赖
            AggregateCacheDependency aggregateDependency = DependencyFacade.GetGROUP2CacheDependency();
            // Cached without any expiration, so the list stays until a dependency change,
            // RemoveListCache or scavenging removes it.
            Caches.TryAddCache(cacheKey, objModel, aggregateDependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);

            return objModel;
        }

        public List<Model.GROUP2> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
            // Every paging input is part of the key, e.g. fldSort "GPDM", sort true, condition "",
            // pageSize 10 and pageIndex 1 give basicKey + "List_GPDM_True__10_1".
            string cacheKey = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();

            if (!Maticsoft.Common.Caches.EnableCache)
            {
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.GROUP2>;
            }

            if (HttpRuntime.Cache[cacheKey] != null)
            {
                // A cached PageData supplies both out values as well as the rows.
                Model.PageData pd = (Model.PageData)HttpRuntime.Cache[cacheKey];
                pageCount = pd.PageCount;
                count = pd.Count;
                return (List<Model.GROUP2>)pd.Data;
            }

            // On a miss, the page and both totals come straight from dal through the out
            // parameters.
            List<Model.GROUP2> m = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.GROUP2>;

            return m;

		}

		#endregion  BasicMethod
	}
}
