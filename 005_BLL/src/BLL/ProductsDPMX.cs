/*
 * Wraps the ProductsDPMX data-access object from DALFactory with a read-through cache in
 * System.Web.HttpRuntime.Cache, which is active only while Caches.EnableCache is true. Reads build
 * a key from basicKey plus an operation tag and their arguments. On a hit they return the cached
 * value; on a miss they query dal and store the result through Caches.TryAddCache with the
 * entity's aggregate cache dependency. Writes go to dal first and then clear the affected Exists,
 * Model, List, Max and Count entries through the RemoveCaches base; single-row writes do this only
 * on success. GetByDpId skips both the factory dal and the cache.
 */
using System.Collections.Generic;
using System.Data;
namespace BLL {
	/// <summary>
	/// 业务逻辑类 ProductsDPMX 的摘要说明。
	/// </summary>
	public class ProductsDPMX : RemoveCaches {
		/// <summary>
		/// Created once per instance through DALFactory; every cached read and every write below
		/// goes through this same data-access object.
		/// </summary>
		private readonly IDAL.IProductsDPMX dal=DALFactory.DataAccess.CreateProductsDPMX();
        public ProductsDPMX()
			: base("ProductsDPMX_")
        { }

		#region  成员方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.ProductsDPMX model) {
			int result = dal.Add(model);
			// A result of 0 counts as a failed insert and leaves the caches alone. A successful
			// insert clears count, max and list entries, but no Model or Exists entry.
			if (Caches.EnableCache && result != 0) {
				RemoveCountCache();
				RemoveMaxCache();
				RemoveListCache();
			}

			return result;
		}

		/// <summary>
		/// 增加一批数据
		/// </summary>
		public void Add(List<Model.ProductsDPMX> l) {
			foreach (Model.ProductsDPMX model in l) {
				dal.Add(model);
			}
			// Invalidation runs once after the loop, whatever each dal.Add returned. It clears the
			// Count, Max and List entries even if every insert failed or the list was empty.
			if (Caches.EnableCache) {
				RemoveCountCache();
				RemoveMaxCache();
				RemoveListCache();
			}
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.ProductsDPMX model) {
			bool result = dal.Update(model);
			// Only a successful update clears anything: this PMX_ID's Model entry plus the list
			// and count entries. Max and Exists entries are kept.
			if (Caches.EnableCache && result) {
				RemoveModelCache(model.PMX_ID);
				RemoveListCache();
				RemoveCountCache();
			}
			return result;
		}

		/// <summary>
		/// 更新一批数据
		/// </summary>
		public void Update(List<Model.ProductsDPMX> l) {
			foreach (Model.ProductsDPMX model in l) {
				bool result = dal.Update(model);
				if (Caches.EnableCache && result)
					RemoveModelCache(model.PMX_ID);
			}
			// Model entries are cleared only for rows whose update succeeded. List and count
			// entries are cleared once here whenever caching is on, even for an empty list.
			if (Caches.EnableCache) {
				RemoveListCache();
				RemoveCountCache();
			}
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int PMX_ID) {
			bool result = dal.Delete(PMX_ID);
			// A successful delete clears the Exists and Model entries for this id and every list,
			// max and count entry.
			if (Caches.EnableCache && result) {
				RemoveExistsCache(PMX_ID);
				RemoveModelCache(PMX_ID);
				RemoveListCache();
				RemoveMaxCache();
				RemoveCountCache();
			}
			return result;
		}

		/// <summary>
		/// 删除一批数据
		/// </summary>
		public void Delete(List<int> l) {
			foreach (int PMX_ID in l) {
				bool result = dal.Delete(PMX_ID);
				if (Caches.EnableCache && result) {
					RemoveExistsCache(PMX_ID);
					RemoveModelCache(PMX_ID);
				}
			}
			// Per-id Exists and Model entries were cleared inside the loop only for successful
			// deletes. The shared list, max and count entries are cleared once here regardless.
			if (Caches.EnableCache) {
				RemoveListCache();
				RemoveMaxCache();
				RemoveCountCache();
			}
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int PMX_ID) {
			if (!Caches.EnableCache)
				return dal.Exists(PMX_ID);
			string key = basicKey + "Exists_" + PMX_ID.ToString();
			// A cached false is a non-null boxed bool, so negative answers are served from the
			// cache too. An entry goes away after 20 idle minutes or when the dependency fires.
			if (System.Web.HttpRuntime.Cache[key] != null)
				return (bool)System.Web.HttpRuntime.Cache[key];
			bool result = dal.Exists(PMX_ID);
			System.Web.Caching.AggregateCacheDependency dependencies = CacheDependencyFactory.DependencyFacade.GetProductsDPMXCacheDependency();
			Caches.TryAddCache(key, result, dependencies, System.Web.Caching.Cache.NoAbsoluteExpiration, System.TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
			return result;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.ProductsDPMX GetModel(int PMX_ID) {
			if (!Caches.EnableCache)
				return dal.GetModel(PMX_ID);
			string key = basicKey + "Model_" + PMX_ID.ToString();
			// A null from the cache counts as a miss, so a model that dal returned as null is
			// fetched from dal again on the next call.
			if (System.Web.HttpRuntime.Cache[key] != null)
				return (Model.ProductsDPMX)System.Web.HttpRuntime.Cache[key];
			Model.ProductsDPMX model = dal.GetModel(PMX_ID);
			System.Web.Caching.AggregateCacheDependency dependencies = CacheDependencyFactory.DependencyFacade.GetProductsDPMXCacheDependency();
			Caches.TryAddCache(key, model, dependencies, System.Web.Caching.Cache.NoAbsoluteExpiration, System.TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
			return model;
		}

		/// <summary>
		/// 获得所有数据列表
		/// </summary>
		public List<Model.ProductsDPMX> GetAllList() {
			if (!Caches.EnableCache)
				return dal.GetList() as List<Model.ProductsDPMX>;
			string key = basicKey + "List_All";
			if (System.Web.HttpRuntime.Cache[key] != null)
				return (List<Model.ProductsDPMX>)System.Web.HttpRuntime.Cache[key];
			List<Model.ProductsDPMX> l = dal.GetList() as List<Model.ProductsDPMX>;
			System.Web.Caching.AggregateCacheDependency dependencies = CacheDependencyFactory.DependencyFacade.GetProductsDPMXCacheDependency();
			// The full list has no time-based expiry. It stays until the dependency fires, a write
			// calls RemoveListCache, or the cache evicts it.
			Caches.TryAddCache(key, l, dependencies, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
			return l;
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public List<Model.ProductsDPMX> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count) {
			if (!Caches.EnableCache)
				return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.ProductsDPMX>;
			// Every argument is part of the key. For example, fldSort "PMX_ID", sort true, an
			// empty condition, pageSize 10 and pageIndex 2 give basicKey +
			// "List_PMX_ID_True__10_2". On a hit the out values are restored from the cached
			// PageData.
			string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
			if (System.Web.HttpRuntime.Cache[key] != null) {
				Model.PageData pageData = (Model.PageData)System.Web.HttpRuntime.Cache[key];
				pageCount = pageData.PageCount;
				count = pageData.Count;
				return (List<Model.ProductsDPMX>)pageData.Data;
			}
			List<Model.ProductsDPMX> l = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.ProductsDPMX>;
			Model.PageData c = new Model.PageData(l, count, pageCount);
			System.Web.Caching.AggregateCacheDependency dependencies = CacheDependencyFactory.DependencyFacade.GetProductsDPMXCacheDependency();
			// Pages with index 3 or lower are stored with High priority, so the cache keeps them
			// longer than later pages when it trims. Index 4 and above use Normal.
			if (pageIndex <= 3)
				Caches.TryAddCache(key, c, dependencies, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
			else
				Caches.TryAddCache(key, c, dependencies, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
			return l;
		}

        /// <summary>
        /// Calls a new SQLServerDAL.ProductsDPMX directly instead of the factory dal, and nothing
        /// is cached, so each call reaches the data layer.
        /// </summary>
        public DataSet GetByDpId(string DP_ID) {
            return new SQLServerDAL.ProductsDPMX().GetByDpId(DP_ID);
        }
		#endregion  成员方法
	}
}
