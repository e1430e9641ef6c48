/*
 * Adds an optional HttpRuntime.Cache layer in front of the TB_URL data layer, with records keyed
 * by the int MID. Lookups try the cache, read the data layer on a miss and store the result with
 * the dependency from GetTaoBaoTB_URLCacheDependency. Updates and deletes call the data layer
 * first and then remove only the cached entries the change affects. The Caches.EnableCache flag is
 * checked on every call; when it is off, all methods forward directly to the data layer.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;
using Maticsoft.Common;
using BLL;
using DBUtility;

namespace BLL.TaoBao
{
	/// <summary>
	/// TB_URL
	/// </summary>
	public class TB_URL:RemoveCaches
	{
        private readonly IDAL.TaoBao.ITB_URL dal = DALFactory.DataAccess.CreateTaoBaoTB_URL();
        /// <summary>
        /// The TaoBao_TB_URL_ prefix goes to the RemoveCaches base class. The keys built here begin
        /// with the inherited basicKey.
        /// </summary>
        public TB_URL()
            : base("TaoBao_TB_URL_")
        { }

        #region 增加、增加（批量）
        /// <summary>
        /// 增加数据。返回自增列
        /// </summary>
        public int Add(Model.TaoBao.TB_URL model)
        {
            int count = dal.Add(model);
            // A returned key of 0 skips invalidation. Any other key clears the count, max and list
            // entries, which a new row can change, and leaves per-MID Model and Exists entries
            // untouched.
            if (Caches.EnableCache && count != 0)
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
        public void Add(List<Model.TaoBao.TB_URL> l)
        {
            foreach (Model.TaoBao.TB_URL model in l)
                dal.Add(model);
            // Invalidation runs once after the loop whenever caching is on, even if the list was
            // empty or individual adds failed, because their results are not inspected.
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
        public bool Update(Model.TaoBao.TB_URL model)
        {
            bool result = dal.Update(model);
            // On success, this record's Model entry, the lists and the count are dropped. Its
            // Exists entry and the Max entry remain.
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.MID);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }

        /// <summary>
        /// 批量修改数据
        /// </summary>
        public void Update(List<Model.TaoBao.TB_URL> l)
        {
            bool result;
            foreach (Model.TaoBao.TB_URL model in l)
            {
                result = dal.Update(model);
                // Model entries are removed one MID at a time, and only for updates that
                // succeeded. The list and count are removed once when the batch finishes.
                if (Caches.EnableCache && result)
                    RemoveModelCache(model.MID);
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
        public bool Delete(int MID)
        {
            bool result = dal.Delete(MID);
            // A successful delete clears the Exists and Model entries for this MID along with the
            // list, max and count entries. A failed delete leaves the cache untouched.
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
        /// 批量删除数据
        /// </summary>
        public void Delete(List<int> l)
        {
            bool result;
            foreach (int MID in l)
            {
                result = dal.Delete(MID);
                // Exists and Model entries are dropped only for MIDs whose delete returned true.
                // Shared entries are cleared once at the end of the batch.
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
        #endregion

        #region Exists
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int MID)
        {            
            if (!Caches.EnableCache)
                return dal.Exists(MID);

            // Because MID is an int, the key can always be built. For MID 42 it is basicKey +
            // "Exists_42".
            string cacheKey = basicKey + "Exists_" + MID.ToString();
			
			// False is stored boxed, so it passes this non-null check, and a cached "does not
			// exist" answer is returned without asking the data layer.
			if (HttpRuntime.Cache[cacheKey] != null)
				return (bool)HttpRuntime.Cache[cacheKey];

            bool result = dal.Exists(MID);
            var dependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_URLCacheDependency();
            // Requested with no absolute expiration, a 20-minute sliding window and normal
            // priority, so steady reads keep the entry until its dependency fires or a write
            // removes it.
            Caches.TryAddCache(cacheKey, result, dependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return result;
        }
        #endregion

        #region GetModel
        /// <summary>
        /// 得到一个对象实体，从缓存
        /// </summary>
        public Model.TaoBao.TB_URL GetModel(int MID)
        {          
            if (!Caches.EnableCache)
                return dal.GetModel(MID);

            string cacheKey = basicKey + "Model_" + MID.ToString();
			
			// When the data layer returns null for a MID, this check never matches, so missing
			// records are fetched again on each call.
			if (HttpRuntime.Cache[cacheKey] != null)
				return (Model.TaoBao.TB_URL)HttpRuntime.Cache[cacheKey];
            
            Model.TaoBao.TB_URL model = dal.GetModel(MID);
            var dependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_URLCacheDependency();
            Caches.TryAddCache(cacheKey, model, dependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return model;
        }
        #endregion

        #region GetList 与 GetxList
        /// <summary>
        /// 获得数据列表全部，从缓存
        /// </summary>
        public List<Model.TaoBao.TB_URL> GetAllList()
        {
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.TaoBao.TB_URL>;

            string cacheKey = basicKey + "List_All";
            if (HttpRuntime.Cache[cacheKey] != null)
                return (List<Model.TaoBao.TB_URL>)HttpRuntime.Cache[cacheKey];

            List<Model.TaoBao.TB_URL> list = dal.GetList() as List<Model.TaoBao.TB_URL>;
            var dependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_URLCacheDependency();
            // The full-list entry uses the overload without explicit expiry or priority, unlike
            // the single-record entries above.
            Caches.TryAddCache(cacheKey, list, dependency);
            return list;
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.TaoBao.TB_URL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.TaoBao.TB_URL>;

            // The key joins sort field, direction, condition, page size and page index. For
            // example, fldSort MID, sort false, condition empty, size 20 and page 1 give basicKey
            // + "List_MID_False__20_1".
            string cacheKey = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_"
                + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();

            if (HttpRuntime.Cache[cacheKey] != null)
            {
                // On a hit, both out values come from the cached PageData, so they match what the
                // data layer reported when the entry was created.
                Model.PageData pageData = (Model.PageData)HttpRuntime.Cache[cacheKey];
                pageCount = (int)pageData.PageCount;
                count = (int)pageData.Count;
                return (List<Model.TaoBao.TB_URL>)pageData.Data;
            }

            List<Model.TaoBao.TB_URL> list = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.TaoBao.TB_URL>;
            // PageData keeps count and pageCount beside the list so that a later hit can fill the
            // out parameters without querying again.
            Model.PageData data = new Model.PageData(list, count, pageCount);

            var dependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_URLCacheDependency();
            // An index of 3 or lower, including 0 and negatives, is cached at High priority with
            // neither absolute nor sliding expiry. Any higher index uses the shorter overload.
            if (pageIndex<=3)
                Caches.TryAddCache(cacheKey, data, dependency,Cache.NoAbsoluteExpiration,Cache.NoSlidingExpiration,CacheItemPriority.High,null);
            else
                Caches.TryAddCache(cacheKey, data, dependency);
            return list;
        }
        #endregion

        
	}
}
