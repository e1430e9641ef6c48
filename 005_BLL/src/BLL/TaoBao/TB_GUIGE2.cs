/*
 * Wraps the TB_GUIGE2 data-access object with a read-through cache in HttpRuntime.Cache, used only
 * when Caches.EnableCache is true. Each read keys its entry by the inherited basicKey, a kind tag
 * and its arguments. A hit returns the stored value; a miss asks dal, stores the answer under the
 * TB_GUIGE2 aggregate dependency and returns it. Each write calls dal first and then clears the
 * entry kinds it may have made stale, using the base class's Remove* helpers. With caching off,
 * reads and writes pass straight through to dal.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;
using BLL;

namespace BLL.TaoBao
{
	/// <summary>
	/// TB_GUIGE2
	/// </summary>
	public class TB_GUIGE2:RemoveCaches
	{
		/// <summary>
		/// One DAL instance per object, made by the factory and shared by every method below.
		/// </summary>
		private readonly IDAL.TaoBao.ITB_GUIGE2 dal=DALFactory.DataAccess.CreateTaoBaoTB_GUIGE2();
        /// <summary>
        /// The prefix goes to the RemoveCaches base constructor, and each key here begins with the
        /// inherited basicKey.
        /// </summary>
        public TB_GUIGE2():base("TaoBao_TB_GUIGE2_")
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.TaoBao.TB_GUIGE2 model)
		{
			// Cache entries are cleared only when dal returns a nonzero result. An insert clears
			// count, max and list entries but leaves any Model or Exists entry in place.
			int result = dal.Add(model);
            if (Caches.EnableCache && result != 0)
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
        public void Add(List<Model.TaoBao.TB_GUIGE2> l)
        {
            // Each insert's result is ignored, so count, max and list entries are cleared after
            // the loop whenever caching is on. This happens even for an empty list or when no
            // insert succeeded.
            foreach (var model in l)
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
        public bool Update(Model.TaoBao.TB_GUIGE2 model)
		{
			// When dal reports success, the Model entry for model.MID and the list and count
			// entries are removed. Max and Exists entries are untouched, and a false result clears
			// nothing.
			bool result = dal.Update(model);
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
        public void Update(List<Model.TaoBao.TB_GUIGE2> l)
        {
            // Inside the loop only records that updated successfully lose their Model entry. After
            // it, list and count entries are cleared once regardless of how many updates
            // succeeded.
            foreach (var model in l)
            {
                bool result = dal.Update(model);
                if (Caches.EnableCache && result)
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
			// On success, the Exists and Model entries for this MID go, along with the shared
			// list, max and count entries. On failure the cache keeps everything.
			bool result = dal.Delete(MID);
            if (Caches.EnableCache && result)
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
        /// 删除一批数据
        /// </summary>
        public void Delete(List<int> l)
        {
            // Exists and Model entries are removed per id, only where the delete returned true.
            // The list, max and count entries are cleared a single time after the loop, whatever
            // the outcomes.
            foreach (var MID in l)
            {
                bool result = dal.Delete(MID);
                if (Caches.EnableCache && result)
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
        /// 判断一条记录是否存在
        /// </summary>
        public bool Exists(int MID)
        {
            if (!Caches.EnableCache)
                return dal.Exists(MID);
            else
            {
                // For MID 7 the key is basicKey followed by Exists_7.
                string key = basicKey + "Exists_" + MID.ToString();
                // A stored false is a non-null boxed value, so a cached negative answer is
                // returned without asking dal.
                if (HttpRuntime.Cache[key] != null)
                {
                    return (bool)HttpRuntime.Cache[key];
                }
                else
                {
                    bool value = dal.Exists(MID);
                    AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_GUIGE2CacheDependency();
                    // Stored with a 20-minute sliding window and no absolute expiration. The
                    // TB_GUIGE2 aggregate dependency lets the cache drop the entry when that
                    // dependency reports a change.
                    Caches.TryAddCache(key, value, dependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
                    return value;
                }
            }
        }

        /// <summary>
        /// 根据主键得到一个对象实体
        /// </summary>
        public Model.TaoBao.TB_GUIGE2 GetModel(int MID)
        {
            if (!Caches.EnableCache)
                return dal.GetModel(MID);
            else
            {
                string key = basicKey + "Model_" + MID.ToString();
                // When dal returns null nothing useful is found under the key on later calls, so
                // an absent MID is queried from dal every time.
                if (HttpRuntime.Cache[key] != null)
                {
                    return (Model.TaoBao.TB_GUIGE2)HttpRuntime.Cache[key];
                }
                else
                {
                    Model.TaoBao.TB_GUIGE2 value = dal.GetModel(MID);
                    AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_GUIGE2CacheDependency();
                    Caches.TryAddCache(key, value, dependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
                    return value;
                }
            }
        }

		#endregion  BasicMethod

        /// <summary>
        /// 获得所有数据
        /// </summary>
        public List<Model.TaoBao.TB_GUIGE2> GetAllList()
        {
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.TaoBao.TB_GUIGE2>;
            else
            {
                // One key holds the full list. With neither expiration set, it stays until list
                // entries are cleared by a write, the dependency fires, or the cache evicts it.
                string key = basicKey + "List_All";
                if (HttpRuntime.Cache[key] != null)
                    return (List<Model.TaoBao.TB_GUIGE2>)HttpRuntime.Cache[key];
                else
                {
                    List<Model.TaoBao.TB_GUIGE2> value = dal.GetList() as List<Model.TaoBao.TB_GUIGE2>;
                    AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_GUIGE2CacheDependency();
                    Caches.TryAddCache(key, value, dependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
                    return value;
                }
            }
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.TaoBao.TB_GUIGE2> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.TaoBao.TB_GUIGE2>;
            else
            {
                // The key joins fldSort, sort, strCondition, pageSize and pageIndex with
                // underscores. For example, fldSort MID, sort true, strCondition X>0, pageSize 10
                // and pageIndex 1 give basicKey followed by List_MID_True_X>0_10_1.
                string key = basicKey + "List_" + fldSort + "_" + sort + "_" + strCondition + "_" + pageSize + "_" + pageIndex;
                if (HttpRuntime.Cache[key] != null)
                {
                    var pageData = (Model.PageData)HttpRuntime.Cache[key];
                    // The out values on a hit are the page and row totals saved with the page, not
                    // freshly counted.
                    pageCount = pageData.PageCount;
                    count = pageData.Count;
                    return (List<Model.TaoBao.TB_GUIGE2>)pageData.Data;
                }
                else
                {
                    var l = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.TaoBao.TB_GUIGE2>;
                    Model.PageData pageData = new Model.PageData(l, count, pageCount);
                    AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_GUIGE2CacheDependency();
                    // Entries for pageIndex 3 or below get High priority and the rest Normal, so
                    // earlier pages outlast later ones when the cache must evict. For example,
                    // pageIndex 2 gets High and pageIndex 5 gets Normal.
                    if (pageIndex <= 3)
                        Caches.TryAddCache(key, pageData, dependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
                    else
                        Caches.TryAddCache(key, pageData, dependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
                    return l;
                }
            }
        }
	}
}
