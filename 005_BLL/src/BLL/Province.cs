/*
 * Wraps the province data-access object with reads that go through the ASP.NET runtime cache and
 * writes that clear related cache entries. Reads check Caches.EnableCache, look up a key built
 * from basicKey, and on a miss load from dal and store the result with the province cache
 * dependency. Writes call dal first and clear cached entries only when caching is enabled and the
 * write reports success. Batch writes clear per-record entries inside the loop and the shared
 * list, count and max entries once after it.
 */
using System;
using System.Collections.Generic;
using IDAL;
using DALFactory;
using Model;
using System.Web;
using System.Web.Caching;
using CacheDependencyFactory;

namespace BLL
{
    public class Province : RemoveCaches
    {
        /// <summary>
        /// Each Province instance gets its own data-access object from the factory; every method
        /// goes through it.
        /// </summary>
        private readonly IDAL.IProvince dal = DALFactory.DataAccess.CreateProvince();
        
        /// <summary>
        /// Passes the "Province_" prefix to the base class.
        /// </summary>
        public Province():base("Province_")
        {
        }
        
        #region  成员方法

        #region CUD方法
        
        #region 增加一条数据
        public string Add(Model.Province model)
        {
            string strId = dal.Add(model);
            // A null id from dal counts as a failed insert, so nothing is cleared. No model entry
            // is removed because a new record has none cached yet.
            if (Caches.EnableCache && strId !=null)
            {
								RemoveExistsCache(strId);
								RemoveCountCache();
								RemoveMaxCache();
								RemoveListCache();
            }
            return strId;
        }
        #endregion
        
        #region 批量增加数据
        public void Add(List<Model.Province> l)
        {
            foreach (Model.Province model in l)
            {
                dal.Add(model);
                // Uses the ProId already on each model, not a returned id, and clears it whether
                // or not the insert succeeded.
                if (Caches.EnableCache) RemoveExistsCache(model.ProId);
            }
            // Runs once after the loop, even for an empty list, so the shared entries are cleared
            // once rather than once per record.
            if (Caches.EnableCache)
            {
               RemoveCountCache();
               RemoveMaxCache();
               RemoveListCache();
            }
        }
        #endregion
        
        #region 修改一条数据
        public bool Update(Model.Province model)
        {
            bool ret=dal.Update(model);
            if (Caches.EnableCache && ret)
            {
				// Existence and max entries are left alone because an update does not add or
				// remove records.
				RemoveModelCache(model.ProId);
				RemoveListCache();
				RemoveCountCache();
            }            
            return ret;
        }
        #endregion
        
        #region 批量修改数据
        public void Update(List<Model.Province> l)
        {
            foreach (Model.Province model in l)
            {
                bool ret= dal.Update(model);
                if (Caches.EnableCache && ret)
                    RemoveModelCache(model.ProId);                
            }
            // Runs even when no update succeeded, since individual results are not tracked.
            if (Caches.EnableCache)
            {
				RemoveListCache();
				RemoveCountCache();
            }
        }
        #endregion
        
        #region 删除一条数据
        public bool Delete(string ProId)
        {
            
            bool ret=dal.Delete(ProId);
            // A delete changes existence, the record, the list, the max and the count, so all five
            // groups are cleared.
            if (Caches.EnableCache && ret)
            {
				RemoveExistsCache(ProId);
                RemoveModelCache(ProId);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return ret;
        }
        #endregion
        
        #region 批量删除数据
        public void Delete(List<string> l)
        {
            foreach (string ProId in l)
            {
                bool ret= dal.Delete(ProId);
                if (Caches.EnableCache && ret) {
					RemoveExistsCache(ProId);
                    RemoveModelCache(ProId);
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

        #endregion

        #region R方法

        #region 是否存在该记录
        public bool Exists(string ProId)
        {
            if (!Caches.EnableCache)
                return dal.Exists(ProId);
            
            string cacheKey = basicKey + "Exists_" + ProId.ToString();
            // A cached false is still a non-null boxed value, so a stored negative answer is
            // returned without a database call.
            if (HttpRuntime.Cache[cacheKey] != null)
                return (bool)HttpRuntime.Cache[cacheKey];

            bool ret= dal.Exists(ProId);
            AggregateCacheDependency aggregateCacheDependencyByXml = CacheDependencyFactory.DependencyFacade.GetProvinceCacheDependency();
            // Stored with a 20-minute sliding expiration as well as the province dependency.
            Caches.TryAddCache(cacheKey, ret, aggregateCacheDependencyByXml,
                                Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), 
                                CacheItemPriority.Normal, null);
            return ret;
        }
        #endregion
        
        #region 获得数据实体
        public Model.Province GetModel(string ProId)
        {
            if (!Caches.EnableCache)
                return dal.GetModel(ProId);
            
            string cacheKey = basicKey + "Model_" + ProId.ToString();
            // A null model cannot be told apart from a miss, so a missing record is fetched from
            // dal on every call.
            if (HttpRuntime.Cache[cacheKey] != null)
                return (Model.Province)HttpRuntime.Cache[cacheKey];

            Model.Province ret= dal.GetModel(ProId);
            AggregateCacheDependency aggregateCacheDependencyByXml = CacheDependencyFactory.DependencyFacade.GetProvinceCacheDependency();
            Caches.TryAddCache(cacheKey, ret, aggregateCacheDependencyByXml,
                                Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), 
                                CacheItemPriority.Normal, null);
            return ret;
        }
        #endregion
        
        #region 获得数据列表
        public List<Model.Province> GetAllList()
        {
            // The `as` cast yields null if dal returns a collection that is not a
            // List<Model.Province>.
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.Province>;
            
            string cacheKey = basicKey + "List_All";
            if (HttpRuntime.Cache[cacheKey] != null)
                return (List<Model.Province>)HttpRuntime.Cache[cacheKey];

            var l = dal.GetList() as List<Model.Province>;
            AggregateCacheDependency aggregateCacheDependencyByXml = CacheDependencyFactory.DependencyFacade.GetProvinceCacheDependency();
            // No time-based expiration; the entry lasts until the dependency changes or the cache
            // removes it.
            Caches.TryAddCache(cacheKey, l, aggregateCacheDependencyByXml,
                                Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, 
                                CacheItemPriority.Normal, null);
            return l;

        }
        #endregion
        
        #region 分页获取数据列表
        public List<Model.Province> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
                
                
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.Province>;
            
            // Every paging and filter argument is part of the key, so each page of each query is
            // cached separately; for example fldSort "Name", sort true, strCondition "", pageSize
            // 10, pageIndex 2 gives basicKey + "List_Name_True__10_2".
            string cacheKey = basicKey + "List_" + fldSort + "_"+ sort.ToString() +"_"+ strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (HttpRuntime.Cache[cacheKey] != null)
            {
                // The cached entry holds the page data together with its totals, so both out
                // parameters are filled on a hit just as on a miss.
                Model.PageData var = (Model.PageData)HttpRuntime.Cache[cacheKey];
                pageCount = var.PageCount;
                count = var.Count;
                return (List<Model.Province>)var.Data;
            }
            var l = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.Province>;
            Model.PageData data = new Model.PageData(l,count, pageCount);

            AggregateCacheDependency aggregateCacheDependencyByXml = CacheDependencyFactory.DependencyFacade.GetProvinceCacheDependency();
            // Pages with index 4 and above get Normal priority, while lower pages get High and are
            // kept longer when the cache is under memory pressure.
            if (pageIndex > 3)
                Caches.TryAddCache(cacheKey, data, aggregateCacheDependencyByXml,
                                Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, 
                                CacheItemPriority.Normal, null);
            else
                Caches.TryAddCache(cacheKey, data, aggregateCacheDependencyByXml,
                                Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, 
                                CacheItemPriority.High, null);
            return l;
        }
        #endregion

        #endregion
        
        #endregion
    }
}
