/*
 * Business operations over ProductsDP records through the factory-supplied data layer, with
 * read-through caching in HttpRuntime.Cache when Caches.EnableCache is on. Each read checks a key
 * built from basicKey, a kind tag and the arguments. On a miss it loads from the data layer and
 * stores the result with the ProductsDP cache dependency, so that dependency can later evict it.
 * Writes clear the affected entries through the inherited Remove*Cache helpers after a change. The
 * last four methods create the SQL Server layer directly and pass calls through without caching.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
namespace BLL {
	/// <summary>
	/// ProductsDP
	/// </summary>
    [System.ComponentModel.DataObject]
    public class ProductsDP : RemoveCaches
	{
        /// <summary>
        /// Every CRUD method goes through this factory-chosen implementation; the pass-through
        /// methods at the end use their own local instances instead.
        /// </summary>
        private readonly IDAL.IProductsDP dal=DALFactory.DataAccess.CreateProductsDP();
		/// <summary>
		/// The "ProductsDP_" prefix goes to the base class, which owns the key prefix used by the
		/// Remove*Cache helpers.
		/// </summary>
		public ProductsDP():base("ProductsDP_")
		{
		}
		#region  BasicMethod
        #region Add
        /// <summary>
		/// 增加一条数据
		/// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert, true)]
		public string Add(Model.ProductsDP model)
        {
            string strTemp = dal.Add(model);
            // A null key from the data layer counts as failure and leaves the caches as they are.
            // On success the count, max and list entries are cleared.
            if (Caches.EnableCache && strTemp != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return strTemp;
        }

        /// <summary>
        /// 增加一批数据
        /// </summary>
        public void Add(List<Model.ProductsDP> l) 
        {
            foreach (Model.ProductsDP model in l)
            {
                dal.Add(model);
            }
            // The individual results are not checked; the shared entries are cleared once after
            // every insert has run.
            if (Caches.EnableCache)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
        }
        #endregion

        #region Update
        /// <summary>
		/// 更新一条数据
		/// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, true)]
		public bool Update(Model.ProductsDP model)
        {
            bool result = dal.Update(model);
            // Only a successful update clears this PDP_ID's model entry and the list and count
            // entries.
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.PDP_ID);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }

        /// <summary>
        /// 更新一批数据
        /// </summary>
        public void Update(System.Collections.Generic.List<Model.ProductsDP> l) 
        {
            foreach (Model.ProductsDP model in l)
            {
                // Model entries are cleared per successful update; the list and count entries are
                // cleared after the loop.
                bool result = dal.Update(model);
                if (Caches.EnableCache && result)
                    RemoveModelCache(model.PDP_ID);
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }
        #endregion

        #region Delete
        /// <summary>
		/// 删除一条数据
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete, true)]
		public bool Delete(string PDP_ID)
        {
            bool result = dal.Delete(PDP_ID);
            // A successful delete removes every entry kind that could still show the row.
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache(PDP_ID);
                RemoveModelCache(PDP_ID);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
        }

        /// <summary>
        /// 删除一批数据
        /// </summary>
        public void Delete(System.Collections.Generic.List<string> l) 
        {
            foreach (string PDP_ID in l)
            {
                // Per-key entries are cleared only on success; the shared groups are cleared after
                // the loop regardless.
                bool result = dal.Delete(PDP_ID);
                if (Caches.EnableCache && result)
                {
                    RemoveExistsCache(PDP_ID);
                    RemoveModelCache(PDP_ID);
                }
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }
        #endregion

        /// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string PDP_ID)
        {
            if (!Caches.EnableCache)
                return dal.Exists(PDP_ID);

            // A null PDP_ID throws on ToString here.
            string cacheKey = basicKey + "Exists_" + PDP_ID.ToString();
            if (System.Web.HttpRuntime.Cache[cacheKey] != null)
                return (bool)System.Web.HttpRuntime.Cache[cacheKey];

            bool result = dal.Exists(PDP_ID);
            // The stored flag can be evicted through the ProductsDP dependency, and it also drops
            // after 20 minutes without reads.
            System.Web.Caching.AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetProductsDPCacheDependency();
            Caches.TryAddCache(cacheKey, result, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public Model.ProductsDP GetModel(string PDP_ID)
        {
            if (!Caches.EnableCache)
                return dal.GetModel(PDP_ID);

            // A hit returns the cached instance itself, so changes to it are seen by later
            // callers.
            string cacheKey = basicKey + "Model_" + PDP_ID.ToString();
            if (System.Web.HttpRuntime.Cache[cacheKey] != null)
                return (Model.ProductsDP)System.Web.HttpRuntime.Cache[cacheKey];

            Model.ProductsDP result = dal.GetModel(PDP_ID);
            // A loaded record is stored on the same terms as Exists: the ProductsDP dependency and
            // a 20-minute sliding expiry.
            System.Web.Caching.AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetProductsDPCacheDependency();
            Caches.TryAddCache(cacheKey, result, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
        }

		/// <summary>
		/// 获得列表数据
		/// </summary>
		public List<Model.ProductsDP> GetAllList()
        {
            if (!Caches.EnableCache)
            	return dal.GetList() as List<Model.ProductsDP>;
			
			// One fixed key holds the whole list.
			string cacheKey = basicKey + "List_All";
			if (System.Web.HttpRuntime.Cache[cacheKey] != null)
				return (List<Model.ProductsDP>)System.Web.HttpRuntime.Cache[cacheKey];
				
			List<Model.ProductsDP> list = dal.GetList() as List<Model.ProductsDP>;
            // There is no time expiry: the list stays until the dependency fires, memory runs low
            // or RemoveListCache is called.
            System.Web.Caching.AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetProductsDPCacheDependency();
            Caches.TryAddCache(cacheKey, list, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
			return list;
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public List<Model.ProductsDP> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize,pageIndex, fldSort,sort,strCondition, out pageCount,out count) as List<Model.ProductsDP>;

            // Each combination of sort field, direction, filter, page size and index has its own
            // entry.
            string cacheKey = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (System.Web.HttpRuntime.Cache[cacheKey] != null)
            {
                // The totals are restored from the cached page so callers get the same out values
                // as on a database read.
                Model.PageData pageData = (Model.PageData)System.Web.HttpRuntime.Cache[cacheKey];
                pageCount = pageData.PageCount;
                count = pageData.Count;
                return (List<Model.ProductsDP>)pageData.Data;
            }

            List<Model.ProductsDP> result = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.ProductsDP>;
            // The list is packed together with count and pageCount so that a later hit can fill
            // both out parameters.
            Model.PageData page = new Model.PageData(result, count, pageCount);
            System.Web.Caching.AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetProductsDPCacheDependency();
            // Pages 0 to 3 are stored at High priority and later pages at Normal, so early pages
            // are the last to be evicted under memory pressure. For example, page 2 gets High and
            // page 5 gets Normal. Neither kind has a time expiry.
            if (pageIndex > 3)
                Caches.TryAddCache(cacheKey, page, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            else
                Caches.TryAddCache(cacheKey, page, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
            return result;
        }
		#endregion  BasicMethod

        public int GetByDpType(string id)
        {
            // Each pass-through method creates its own SQL Server object; its local dal hides the
            // field.
            SQLServerDAL.ProductsDP dal = new SQLServerDAL.ProductsDP();
            return dal.GetByDpType(id);
        }

        public string GetNewCollocationId()
        {
            SQLServerDAL.ProductsDP dal = new SQLServerDAL.ProductsDP();
            return dal.GetNewCollocationId();
        }

        /// <summary>
        /// The paging arguments and the filter text go to the data layer unchanged, and recordCount
        /// is whatever that layer sets.
        /// </summary>
        public DataSet GetClothesCollocation(int startIndex, int pageSize, string where, out int recordCount)
        {
            SQLServerDAL.ProductsDP dal = new SQLServerDAL.ProductsDP();
            return dal.GetClothesCollocation(startIndex, pageSize, where, out recordCount);
        }

        /// <summary>
        /// Takes the same arguments as GetClothesCollocation and also passes straight through with
        /// no caching.
        /// </summary>
        public DataSet GetClothesCollocationAndDetails(int startIndex, int pageSize, string where, out int recordCount)
        {
            SQLServerDAL.ProductsDP dal = new SQLServerDAL.ProductsDP();
            return dal.GetClothesCollocationAndDetails(startIndex, pageSize, where, out recordCount);
        }
	}
}
