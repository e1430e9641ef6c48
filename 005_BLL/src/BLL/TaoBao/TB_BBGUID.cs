/*
 * Business-layer access to TaoBao TB_BBGUID records keyed by an int MID, with a cache-aside layer
 * over the factory-made data-access object. Reads consult HttpRuntime.Cache when
 * Caches.EnableCache is on and fill it from dal on a miss, tied to the dependency from
 * GetTaoBaoTB_BBGUIDCacheDependency. Writes go to dal first and then remove the cached entries
 * they can stale, using the Remove*Cache helpers inherited from RemoveCaches. Keys combine
 * basicKey, a kind tag and the arguments.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;
using DBUtility;
using System.Data.SqlClient;
using Model;
using IDAL.TaoBao;

namespace BLL.TaoBao
{
	/// <summary>
	/// TB_BBGUID 的摘要说明
	/// </summary>
    public class TB_BBGUID : RemoveCaches
    {
        private readonly ITB_BBGUID dal = DALFactory.DataAccess.CreateTaoBaoTB_BBGUID();
		/// <summary>
		/// Passes the TaoBao_TB_BBGUID_ prefix to RemoveCaches, whose removal helpers the writes
		/// below call.
		/// </summary>
		public TB_BBGUID():base("TaoBao_TB_BBGUID_")
		{}
		#region  BasicMethod
        #region Add Remove

        /// <summary>
        /// 增加一条数据
        /// </summary>
		public int Add(Model.TaoBao.TB_BBGUID model)
		{
			int retval = dal.Add(model);
            // A return of 0 from dal.Add leaves the cache untouched; any other value clears count,
            // max and list entries, since a new row can change each of them.
            if (Caches.EnableCache && retval != 0)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
			return retval;
		}

        public void Add(List<Model.TaoBao.TB_BBGUID> l)
        {
            foreach (var item in l)
            {
                dal.Add(item);
            }
            // The batch version clears the shared entries once after the loop, regardless of each
            // item's result.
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
		public bool Update(Model.TaoBao.TB_BBGUID model)
		{
			bool retval = dal.Update(model);
            // Only the model entry for this MID, the lists and the count are removed; the exists
            // and max entries are kept.
            if (Caches.EnableCache && retval)
            {
                RemoveModelCache(model.MID);
                RemoveListCache();
                RemoveCountCache();
            }
			return retval;
		}
        public void Update(List<Model.TaoBao.TB_BBGUID> l)
        {
            foreach (var item in l)
            {
                bool retval = dal.Update(item);
                // Per-item model removal happens only for successful updates; list and count are
                // cleared once afterwards even if none succeeded.
                if (Caches.EnableCache && retval)
                    RemoveModelCache(item.MID);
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
			
			bool retval = dal.Delete(MID);
            // Delete removes all five kinds of entry, because the row's existence, its model, the
            // lists, max and count can all change.
            if (Caches.EnableCache && retval)
            {
                RemoveExistsCache(MID);
                RemoveModelCache(MID);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
			return retval;
		}

        public void Delete(List<int> l)
        {
            foreach (var item in l)
            {
                bool retval = dal.Delete(item);
                if (Caches.EnableCache && retval)
                {
                    RemoveExistsCache(item);
                    RemoveModelCache(item);
                }
            }

            // Shared entries are cleared once after the loop rather than per item.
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
            // For MID 42 the key is basicKey followed by Exists_42.
            string cachekey = this.basicKey + "Exists_" + MID.ToString();
            // A cached false is a non-null boxed bool, so absent records are also answered from
            // the cache.
            if (HttpRuntime.Cache[cachekey] != null)
                return (bool)(HttpRuntime.Cache[cachekey]);
            bool retval = dal.Exists(MID);
            var vdf = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_BBGUIDCacheDependency();
            // The 20-minute sliding expiry restarts on each read; the dependency or a removal call
            // can still drop the entry sooner.
            Caches.TryAddCache(cachekey, retval, vdf, Cache.NoAbsoluteExpiration,
                TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return retval;
		}
        #endregion
        #region Read Model

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.TaoBao.TB_BBGUID GetModel(int MID)
        {
            if (!Caches.EnableCache)
                return dal.GetModel(MID);

            string cachekey = this.basicKey + "Model_" + MID.ToString();
            // A hit skips the database entirely, so the returned object is the one stored on the
            // earlier miss.
            if (HttpRuntime.Cache[cachekey] != null)
                return (Model.TaoBao.TB_BBGUID)(HttpRuntime.Cache[cachekey]);
            Model.TaoBao.TB_BBGUID model = dal.GetModel(MID);
            var vdf = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_BBGUIDCacheDependency();
            Caches.TryAddCache(cachekey, model, vdf, Cache.NoAbsoluteExpiration,
                TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return model;
        }
        #endregion
        #region GetList

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.TaoBao.TB_BBGUID> GetAllList()
        {
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.TaoBao.TB_BBGUID>;
            // The full list uses one fixed key with no time-based expiry, so only RemoveListCache,
            // the dependency or cache trimming retire it.
            string cachekey = this.basicKey + "List_All";
            if (HttpRuntime.Cache[cachekey] != null)
                return (List<Model.TaoBao.TB_BBGUID>)(HttpRuntime.Cache[cachekey]);
            List<Model.TaoBao.TB_BBGUID> list = dal.GetList() as List<Model.TaoBao.TB_BBGUID>;
            var vdf = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_BBGUIDCacheDependency();
            Caches.TryAddCache(cachekey, list, vdf, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
            return list;
        }
        public List<Model.TaoBao.TB_BBGUID> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.TaoBao.TB_BBGUID>;
            // Sort field MID, sort false, condition Status=1, page size 10 and page 5 give
            // basicKey + List_MID_False_Status=1_10_5, so each distinct query has its own entry.
            string cachekey = this.basicKey + "List_" + fldSort + "_" + sort.ToString() + "_"
                + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (HttpRuntime.Cache[cachekey] != null)
            {
                // The cached PageData supplies pageCount and count on a hit, matching what the
                // database call would have set.
                Model.PageData pd = (Model.PageData)(HttpRuntime.Cache[cachekey]);
                pageCount = pd.PageCount;
                count = pd.Count;
                return (List<Model.TaoBao.TB_BBGUID>)pd.Data;
            }
            List<Model.TaoBao.TB_BBGUID> list = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.TaoBao.TB_BBGUID>;
            Model.PageData p = new Model.PageData(list, count, pageCount);
            var vdf = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_BBGUIDCacheDependency();
            // Pages with index 3 or lower get High priority and are kept longer than later pages
            // when the cache trims.
            if (pageIndex <= 3)
                Caches.TryAddCache(cachekey, p, vdf, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.High, null);
            else
                Caches.TryAddCache(cachekey, p, vdf, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
            return list;
        }
        #endregion
		#endregion  BasicMethod

    }
}
