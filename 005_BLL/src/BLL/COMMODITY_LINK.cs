/*
 * Business-layer wrapper for commodity link records: the basic reads and writes go to a
 * data-access object from DALFactory, and an HttpRuntime cache sits on top when Caches.EnableCache
 * is on. A read builds a key from basicKey plus a suffix. On a miss it asks the data layer and
 * stores the result with the dependency from CacheDependencyFactory. A successful write clears the
 * related exists, model, list, count and max entries through the RemoveCaches base methods, so
 * later reads go back to the data layer. The extension methods create SQLServerDAL.COMMODITY_LINK
 * directly, which skips both the factory and the cache.
 */
namespace BLL
{
	/// <summary>
	/// COMMODITY_LINK
	/// </summary>
	public class COMMODITY_LINK:RemoveCaches
	{
		/// <summary>
		/// Data-access object picked by DALFactory in the constructor; every basic method and
		/// GetAllList, GetTopList and the paged GetList read or write through it.
		/// </summary>
		private readonly IDAL.ICOMMODITY_LINK dal;

		public COMMODITY_LINK():base("COMMODITY_LINK_")
		{
			dal = DALFactory.DataAccess.CreateCOMMODITY_LINK();
		}
		#region  BasicMethod


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(string ProductID, string PLikeList)
		{
			int result = dal.Add(ProductID, PLikeList);
			// The data layer signals success with a nonzero int. A zero result leaves every cache
			// entry in place.
			if (Caches.EnableCache && result != 0)
			{
				RemoveCountCache();
				RemoveMaxCache();
				RemoveListCache();
			}
			
			return result;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.COMMODITY_LINK model)
		{
			var result = dal.Update(model);
			// An update keeps the row's ID, so only its model entry is dropped, along with list
			// and count; the exists and max entries are kept.
			if (Caches.EnableCache && result)
			{
				RemoveModelCache(model.ID);
				RemoveListCache();
				RemoveCountCache();
			}
			return result;
		}
		/// <summary>
		/// 更新一批数据
		/// </summary>
		public void Update(System.Collections.Generic.List<Model.COMMODITY_LINK> l)
		{
			foreach (var model in l)
			{
				var d = dal.Update(model);
				// Each update that succeeds drops its own model entry. Failed updates leave their
				// entries as they were.
				if (Caches.EnableCache && d) RemoveModelCache(model.ID);
			}
			// List and count are cleared once after the loop, even when every update in the batch
			// failed.
			if (Caches.EnableCache)
			{
				RemoveListCache();
				RemoveCountCache();
			}
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ID)
		{
			var result = dal.Delete(ID);
			// A delete also drops the exists entry, so a later Exists call queries the data layer
			// again instead of returning a cached true.
			if (Caches.EnableCache && result)
			{
				RemoveExistsCache(ID);
				RemoveModelCache(ID);
				RemoveListCache();
				RemoveMaxCache();
				RemoveCountCache();
			}
			return result;
		}
		/// <summary>
		/// 删除一批数据
		/// </summary>
		public void Delete(System.Collections.Generic.List<int> l)
		{
			foreach (var row in l)
			{
				var result = dal.Delete(row);
				if (Caches.EnableCache && result)
				{
					RemoveExistsCache(row);
					RemoveModelCache(row);
				}
			}
			// Shared entries are cleared once for the whole batch, whatever the individual delete
			// results were.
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
		public bool Exists(int ID)
		{
			if (Caches.EnableCache)
			{
				// For ID 7 the key is basicKey + "Exists_7". A cached false is stored as a boxed
				// bool, which is not null, so it still counts as a hit.
				string key = basicKey + "Exists_" + ID.ToString();
				if (System.Web.HttpRuntime.Cache[key] != null) return (bool) System.Web.HttpRuntime.Cache[key];
				var result = dal.Exists(ID);
				var c = CacheDependencyFactory.DependencyFacade.GetCOMMODITY_LINKCacheDependency();
				// The entry uses a 20-minute sliding expiration and the table dependency. It goes
				// away after 20 minutes without a read, or when the dependency fires.
				Caches.TryAddCache(key, result, c, System.Web.Caching.Cache.NoAbsoluteExpiration, System.TimeSpan.FromMinutes(20d), System.Web.Caching.CacheItemPriority.Normal, null);
				return result;
			}
			return dal.Exists(ID);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.COMMODITY_LINK GetModel(int ID)
		{
			if (Caches.EnableCache)
			{
				string key = basicKey + "Model_" + ID.ToString();
				if (System.Web.HttpRuntime.Cache[key] != null) return (Model.COMMODITY_LINK) System.Web.HttpRuntime.Cache[key];
				var result = dal.GetModel(ID);
				var c = CacheDependencyFactory.DependencyFacade.GetCOMMODITY_LINKCacheDependency();
				// Same expiration and dependency as Exists, under the "Model_" key.
				Caches.TryAddCache(key, result, c, System.Web.Caching.Cache.NoAbsoluteExpiration, System.TimeSpan.FromMinutes(20d), System.Web.Caching.CacheItemPriority.Normal, null);
				return result;
			}
			return dal.GetModel(ID);
		}

        #endregion  BasicMethod
        #region ExtensionMethod

		/// <summary>
		/// 获得全部数据列表
		/// </summary>
		public System.Collections.Generic.List<Model.COMMODITY_LINK> GetAllList()
		{
			if (Caches.EnableCache)
			{
				string key = basicKey + "List_All";
				if (System.Web.HttpRuntime.Cache[key] != null) return (System.Collections.Generic.List<Model.COMMODITY_LINK>) System.Web.HttpRuntime.Cache[key];
				// The as cast yields null if the data layer returns a list of another type. That
				// null is then passed to TryAddCache and returned.
				var list = dal.GetList() as System.Collections.Generic.List<Model.COMMODITY_LINK>;
				var c = CacheDependencyFactory.DependencyFacade.GetCOMMODITY_LINKCacheDependency();
				// No absolute or sliding expiration: the full list stays until the dependency
				// fires or the cache drops it.
				Caches.TryAddCache(key, list, c, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
				return list;
			}
			return dal.GetList() as System.Collections.Generic.List<Model.COMMODITY_LINK>;
		}
		 /// <summary>
		/// 获得前几条数据列表
		/// </summary>
		public System.Data.DataTable GetTopList(string ProductId,string Top)
		{
			if (Caches.EnableCache)
            {
                // The key is basicKey + ProductId + "_" + Top. For example, "P01" and "5" give
                // basicKey + "P01_5", with no "List_" segment.
                string key = basicKey + ProductId+"_"+Top;
				if (System.Web.HttpRuntime.Cache[key] != null) return (System.Data.DataTable) System.Web.HttpRuntime.Cache[key];
				var list = dal.GetTopList(ProductId,Top);
				var c = CacheDependencyFactory.DependencyFacade.GetCOMMODITY_LINKCacheDependency();
				Caches.TryAddCache(key, list, c, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
				return list;
			}
            return dal.GetTopList(ProductId, Top);
		}
        /// <summary>
        /// 获得查询分页数据列表
        /// </summary>
        public System.Collections.Generic.List<Model.COMMODITY_LINK> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			if (Caches.EnableCache)
			{
				// Every query input goes into the key. For fldSort "ID", sort true, condition
				// "1=1", size 20 and page 2, the key is basicKey + "List_ID_True_1=1_20_2".
				string[] key = new[] { basicKey, "List_", fldSort, "_", sort.ToString(), "_", strCondition, "_", pageSize.ToString(), "_", pageIndex.ToString() };
				if (System.Web.HttpRuntime.Cache[string.Concat(key)] != null)
				{
					// A hit restores both out values from the stored PageData. This is why the
					// page is cached together with its counts.
					Model.PageData obj = (Model.PageData)System.Web.HttpRuntime.Cache[string.Concat(key)];
					pageCount = obj.PageCount;
					count = obj.Count;
					return (System.Collections.Generic.List<Model.COMMODITY_LINK>)obj.Data;
				}
				var list = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as System.Collections.Generic.List<Model.COMMODITY_LINK>;
				var pageData = new Model.PageData(list, count, pageCount);
				var c = CacheDependencyFactory.DependencyFacade.GetCOMMODITY_LINKCacheDependency();
				// Pages with index 3 or below get High priority and later pages get Normal, so
				// under memory pressure the cache tends to drop later pages first.
				if (pageIndex > 3)
					Caches.TryAddCache(string.Concat(key), pageData, c, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
				else
					Caches.TryAddCache(string.Concat(key), pageData, c, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
				return list;
			}
			return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as System.Collections.Generic.List<Model.COMMODITY_LINK>;
		}

        /// <summary>
        /// 获得信息列表
        /// </summary>
        public System.Data.DataSet GetList(int pageSize, int pageIndex, string where, string strProductid,out int recordCount)
        {
            // Goes straight to the SQL Server data layer with no caching, and recordCount comes
            // from that call.
            return new SQLServerDAL.COMMODITY_LINK().GetList(pageSize, pageIndex, where,strProductid, out  recordCount);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public void Delete(System.Collections.Generic.List<Model.COMMODITY_LINK> l)
        {
            // Deletes each ProductID/PLikeID pair in order and throws at the first pair the data
            // layer reports as not deleted. Pairs already processed are not revisited, and no
            // cache entry is removed here.
            foreach (var model in l)
            {
                bool d = new SQLServerDAL.COMMODITY_LINK().DeleteProduct(model.ProductID, model.PLikeID);
                if (!d)
                {
                    throw new System.Exception("删除数据失败");
                }
            }
        }



        /// <summary>
        /// 获取关联关系
        /// </summary>
        public Model.COMMODITY_LINK GetLink(string ProductID, string PLikeID)
        {
           // Finds the link by its pair first. It then re-reads by ID through the cached GetModel,
           // so the returned object comes from the same cache entry as GetModel(ID). It returns
           // null when the pair is not found.
           Model.COMMODITY_LINK model= new SQLServerDAL.COMMODITY_LINK().GetModel(ProductID, PLikeID);
            if (model != null)
            {
               return GetModel(model.ID);
            }
            return null;
        }

       /// <summary>
       /// 获取图片列表
       /// </summary>
        public System.Data.DataTable GetCommLinkPicList(string Productid)
        {
            // Direct data-layer call with no caching.
            return new SQLServerDAL.COMMODITY_LINK().GetCommLinkPicList(Productid);
        }

        /// <summary>
        /// 获得服裝的搭配
        /// </summary>
        public System.Data.DataTable GetRelation(string ProductID)
        {
            // Direct data-layer call with no caching.
            return new SQLServerDAL.COMMODITY_LINK().GetRelation(ProductID);
        }
        #endregion ExtensionMethod
    }
}
