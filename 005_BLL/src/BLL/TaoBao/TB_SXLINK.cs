/*
 * Puts an ASP.NET runtime cache in front of the TB_SXLINK data access, keyed by the integer MID
 * and switched on by Caches.EnableCache. Reads check HttpRuntime.Cache under basicKey plus a kind
 * tag and their arguments. On a miss they fetch from the DAL and store the value with the
 * TB_SXLINK cache dependency. Paged results are stored as PageData, so the page and row counts
 * come back on a hit. Inserts, updates and deletes call the DAL first and then drop the inherited
 * count, max, list, model and exists entries that the change can make stale.
 */
using System;
using System.Collections.Generic;
using Model;
namespace BLL.TaoBao
{
	using TaoBao;
	/// <summary>
	/// 业务逻辑类TB_SXLINK 的摘要说明。
	/// </summary>
	public class TB_SXLINK:RemoveCaches
	{
		/// <summary>
		/// DAL instance from DALFactory.DataAccess.CreateTaoBaoTB_SXLINK; all data access in this
		/// class goes through it.
		/// </summary>
		private readonly IDAL.TaoBao.ITB_SXLINK dal=DALFactory.DataAccess.CreateTaoBaoTB_SXLINK();
		/// <summary>
		/// Passes the prefix "TaoBao_TB_SXLINK_" to the RemoveCaches base.
		/// </summary>
		public TB_SXLINK():base("TaoBao_TB_SXLINK_")
		{}
		#region  基本方法

		#region Add
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Model.TaoBao.TB_SXLINK model)
		{
			// Here success means a non-zero int from the DAL; a zero leaves all caches as they
			// were.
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
		/// 批量增加数据
		/// </summary>
		public void Add(List<Model.TaoBao.TB_SXLINK> l)
		{
			foreach(Model.TaoBao.TB_SXLINK model in l)
			{
				// Insert results are not checked. The three caches below are cleared once after
				// the loop even if every insert failed, but a throw skips that clearing.
				dal.Add(model);
			}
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
		public bool Update(Model.TaoBao.TB_SXLINK model)
		{
			// Caches are touched only after a successful update.
			bool result=dal.Update(model);
            if (Caches.EnableCache && result == true)
            {
                // Drops the cached Model for this MID plus the list and count caches; Exists and
                // Max entries stay.
                RemoveModelCache(model.MID);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
		}
		/// <summary>
		/// 批量更新数据
		/// </summary>
		public void Update(List<Model.TaoBao.TB_SXLINK> l)
		{
			foreach(Model.TaoBao.TB_SXLINK model in l)
			{
                // A row's Model entry is removed only when its update succeeds; lists and counts
                // are cleared once after the loop regardless.
                bool result=dal.Update(model);
                if (Caches.EnableCache && result == true) RemoveModelCache(model.MID);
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
		public bool Delete(int MID)
		{
			
            // A successful delete clears every cache kind: this MID's Exists and Model entries,
            // and the shared list, max and count caches.
            bool result = dal.Delete(MID);
            if (Caches.EnableCache && result == true)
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
			foreach(int MID in l)
			{	
                // Inside the loop only this MID's own entries are removed, and only on success;
                // the shared caches are cleared once at the end.
                bool result=dal.Delete(MID);
                if(Caches.EnableCache && result==true)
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
            // With caching disabled, every call goes straight to the DAL.
            if (!Caches.EnableCache) return dal.Exists(MID);

            // Example: MID 42 gives basicKey + "Exists_42".
            string key = basicKey + "Exists_" + MID.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                // A boxed false is non-null, so negative answers are served from the cache too.
                return (bool)System.Web.HttpRuntime.Cache[key];
            }
            bool result = dal.Exists(MID);
            // The entry lives until the TB_SXLINK dependency changes or 20 minutes pass without a
            // read.
            System.Web.Caching.AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_SXLINKCacheDependency();
            Caches.TryAddCache(key, result, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
		}
		#endregion
		
		#region GetModel
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.TaoBao.TB_SXLINK GetModel(int MID)
		{
            if (!Caches.EnableCache) return dal.GetModel(MID);

            string key = basicKey + "Model_" + MID.ToString();
            // A null model is never a hit, so a missing MID is looked up in the DAL on every call.
            if (System.Web.HttpRuntime.Cache[key] != null) return (Model.TaoBao.TB_SXLINK)System.Web.HttpRuntime.Cache[key];

            Model.TaoBao.TB_SXLINK result = dal.GetModel(MID);
            System.Web.Caching.AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_SXLINKCacheDependency();
            Caches.TryAddCache(key, result, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
		}
		#endregion
		
		#region GetAllList
		public List<Model.TaoBao.TB_SXLINK> GetAllList()
		{
            if (!Caches.EnableCache) return dal.GetList() as List<Model.TaoBao.TB_SXLINK>;

            // One fixed key holds the whole list, independent of any argument.
            string key = basicKey + "List_All";
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                return (List<Model.TaoBao.TB_SXLINK>)System.Web.HttpRuntime.Cache[key];
            }
            List<Model.TaoBao.TB_SXLINK> result = dal.GetList() as List<Model.TaoBao.TB_SXLINK>;
            System.Web.Caching.AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_SXLINKCacheDependency();
            // Stored with neither absolute nor sliding expiry, so only the dependency or memory
            // eviction removes it.
            Caches.TryAddCache(key, result, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
		 }
		#endregion

		#region 通用分页查询方法
		public List<Model.TaoBao.TB_SXLINK> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
            if (!Caches.EnableCache) return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.TaoBao.TB_SXLINK>;
            // Example: fldSort "MID", sort false, empty condition, size 10, page 3 gives basicKey
            // + "List_MID_False__10_3"; any different condition text makes a separate entry.
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                // On a hit both out parameters come from the cached PageData, not from the
                // database.
                Model.PageData pageData = (Model.PageData)System.Web.HttpRuntime.Cache[key];
                pageCount = pageData.PageCount;
                count = pageData.Count;
                return (List<Model.TaoBao.TB_SXLINK>)pageData.Data;
            }
            List<Model.TaoBao.TB_SXLINK> result = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.TaoBao.TB_SXLINK>;
            // Packs the list with count and pageCount so that a later hit can restore the out
            // values.
            Model.PageData data = new Model.PageData(result, count, pageCount);
            System.Web.Caching.AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_SXLINKCacheDependency();
            // Pages with an index above 3 are cached at Normal priority; index 3 and below,
            // including 0 or negative values, get High, which the runtime is less ready to evict
            // under memory pressure.
            if (pageIndex > 3) Caches.TryAddCache(key, data, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            else Caches.TryAddCache(key, data, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
            // Returns the list just queried; the out values were already set by the DAL call.
            return result;
        }
		#endregion

		#endregion  基本方法
	}
}
