/*
 * Wraps the return-type data layer with an optional read cache held in HttpRuntime.Cache. Reads
 * check the cache first, fall back to the data layer on a miss, and store the result together with
 * a dependency from CacheDependencyFactory. Writes go to the data layer first and then call the
 * inherited Remove methods to drop the cached entries that the change could make stale.
 * Caches.EnableCache is read on every call, so when it is off each method is a plain pass-through
 * to the data layer.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;
using Maticsoft.Common;
using BLL;
using DBUtility;

namespace BLL
{
	/// <summary>
	/// 退货类型
	/// </summary>
	public class RETURNTYPE:RemoveCaches
	{
        private readonly IDAL.IRETURNTYPE dal = DALFactory.DataAccess.CreateRETURNTYPE();
        /// <summary>
        /// Passes the RETURNTYPE_ prefix to the RemoveCaches base class. Every key built below
        /// starts with the inherited basicKey.
        /// </summary>
        public RETURNTYPE()
            : base("RETURNTYPE_")
        { }

        #region 增加、增加（批量）
        /// <summary>
        /// 增加数据。返回自增列
        /// </summary>
        public string Add(Model.RETURNTYPE model)
        {
            string count = dal.Add(model);
            // Caches are cleared only when the data layer returns a non-null key. A new row can
            // change the count, maximum and list entries, so those three are removed, while
            // per-key Model and Exists entries are left in place.
            if (Caches.EnableCache && count != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return count;
        }

        /// <summary>
        /// 批量Add数据
        /// </summary>
        public void Add(List<Model.RETURNTYPE> l)
        {
            foreach (Model.RETURNTYPE model in l)
                dal.Add(model);
            // The cache is cleared once after the loop, whenever caching is on. This happens even
            // for an empty list, because the individual add results are not checked.
            if (Caches.EnableCache)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
        }
        #endregion

        #region 修改、修改（批量）
        /// <summary>
        /// 修改数据
        /// </summary>
        public bool Update(Model.RETURNTYPE model)
        {
            bool result = dal.Update(model);
            // Only a successful update clears anything: the Model entry for this RT_CODE, all
            // lists and the count. Exists and Max entries are kept.
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.RT_CODE);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }

        /// <summary>
        /// 批量修改数据
        /// </summary>
        public void Update(List<Model.RETURNTYPE> l)
        {
            bool result;
            foreach (Model.RETURNTYPE model in l)
            {
                result = dal.Update(model);
                // A record's Model entry is removed only when its own update succeeded. Lists and
                // count are cleared once after the whole batch, not per item.
                if (Caches.EnableCache && result)
                    RemoveModelCache(model.RT_CODE);
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }
        #endregion

        #region 删除、删除（批量）
        /// <summary>
        /// 删除数据
        /// </summary>
        public bool Delete(string RT_CODE)
        {
            bool result = dal.Delete(RT_CODE);
            // A successful delete removes every kind of entry tied to the row: its Exists and
            // Model entries and the list, max and count entries.
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache(RT_CODE);
                RemoveModelCache(RT_CODE);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public void Delete(List<string> l)
        {
            bool result;
            foreach (string RT_CODE in l)
            {
                result = dal.Delete(RT_CODE);
                // Per-key entries are dropped only for codes that were actually deleted. The
                // shared list, max and count entries are cleared once after the loop.
                if (Caches.EnableCache && result)
                {
                    RemoveExistsCache(RT_CODE);
                    RemoveModelCache(RT_CODE);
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

        #region Exists
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string RT_CODE)
        {            
            if (!Caches.EnableCache)
                return dal.Exists(RT_CODE);

            // With caching on, a null RT_CODE throws at ToString before the data layer is asked.
            // For the code A01 the key is basicKey + "Exists_A01".
            string cacheKey = basicKey + "Exists_" + RT_CODE.ToString();
			
			// A cached false is a boxed bool, not null, so a negative answer is also served from
			// the cache until the entry is removed.
			if (HttpRuntime.Cache[cacheKey] != null)
				return (bool)HttpRuntime.Cache[cacheKey];

            bool result = dal.Exists(RT_CODE);
            var dependency = CacheDependencyFactory.DependencyFacade.GetRETURNTYPECacheDependency();
            // The arguments ask for no absolute expiry and a 20-minute sliding window, so an entry
            // that is read at least every 20 minutes lives until its dependency fires or a write
            // removes it.
            Caches.TryAddCache(cacheKey, result, dependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return result;
        }
        #endregion

        #region GetModel
        /// <summary>
        /// 得到一个对象实体，从缓存
        /// </summary>
        public Model.RETURNTYPE GetModel(string RT_CODE)
        {          
            if (!Caches.EnableCache)
                return dal.GetModel(RT_CODE);

            string cacheKey = basicKey + "Model_" + RT_CODE.ToString();
			
			// A null model fails this check, so a code with no matching record reaches the data
			// layer on every call.
			if (HttpRuntime.Cache[cacheKey] != null)
				return (Model.RETURNTYPE)HttpRuntime.Cache[cacheKey];
            
            Model.RETURNTYPE model = dal.GetModel(RT_CODE);
            var dependency = CacheDependencyFactory.DependencyFacade.GetRETURNTYPECacheDependency();
            Caches.TryAddCache(cacheKey, model, dependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return model;
        }
        #endregion

        #region GetList 与 GetxList
        /// <summary>
        /// 获得数据列表全部，从缓存
        /// </summary>
        public List<Model.RETURNTYPE> GetAllList()
        {
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.RETURNTYPE>;

            string cacheKey = basicKey + "List_All";
            if (HttpRuntime.Cache[cacheKey] != null)
                return (List<Model.RETURNTYPE>)HttpRuntime.Cache[cacheKey];

            List<Model.RETURNTYPE> list = dal.GetList() as List<Model.RETURNTYPE>;
            var dependency = CacheDependencyFactory.DependencyFacade.GetRETURNTYPECacheDependency();
            // Uses the shorter TryAddCache overload, so expiry and priority are left to that
            // overload rather than the explicit 20-minute window used for single records.
            Caches.TryAddCache(cacheKey, list, dependency);
            return list;
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.RETURNTYPE> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.RETURNTYPE>;

            // Every paging argument is part of the key, so each sort, condition, page size and
            // page gets its own entry. For example, fldSort RT_CODE, sort true, an empty
            // condition, size 10 and page 2 give basicKey + "List_RT_CODE_True__10_2".
            string cacheKey = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_"
                + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();

            if (HttpRuntime.Cache[cacheKey] != null)
            {
                // The out values are restored from the stored PageData, so a cache hit reports the
                // same totals as the miss that filled it.
                Model.PageData pageData = (Model.PageData)HttpRuntime.Cache[cacheKey];
                pageCount = (int)pageData.PageCount;
                count = (int)pageData.Count;
                return (List<Model.RETURNTYPE>)pageData.Data;
            }

            List<Model.RETURNTYPE> list = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.RETURNTYPE>;
            // Note the constructor order: count comes before pageCount. The list is wrapped even
            // when the as cast made it null.
            Model.PageData data = new Model.PageData(list, count, pageCount);

            var dependency = CacheDependencyFactory.DependencyFacade.GetRETURNTYPECacheDependency();
            // Pages with index 3 or lower, including 0 and negative values, are stored at High
            // priority with no expiry of either kind. Later pages go through the shorter overload.
            if (pageIndex<=3)
                Caches.TryAddCache(cacheKey, data, dependency,Cache.NoAbsoluteExpiration,Cache.NoSlidingExpiration,CacheItemPriority.High,null);
            else
                Caches.TryAddCache(cacheKey, data, dependency);
            return list;
        }
        #endregion

        
	}
}
