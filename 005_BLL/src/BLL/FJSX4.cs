/*
 * Wraps the FJSX4 data access in an optional read cache held in the ASP.NET runtime cache, which
 * is active only while Caches.EnableCache is true. Exists, GetModel, GetAllList and the first
 * paged GetList build a key from basicKey, a kind tag and their arguments, and return the cached
 * value on a hit. On a miss they query the DAL; all of them except the paged query then store the
 * answer with the FJSX4 cache dependency. Adds, updates and deletes call the DAL first, then call
 * the inherited Remove*Cache helpers so cached counts, maxima, lists and per-code entries are
 * dropped after the change. The table-and-field GetList uses neither the factory DAL nor the
 * cache.
 */
using System;
using System.Collections.Generic;
using Model;
using SQLServerDAL;

namespace BLL
{
	/// <summary>
	/// 业务逻辑类FJSX4 的摘要说明。
	/// </summary>
	public class FJSX4 :RemoveCaches
	{
		/// <summary>
		/// DAL implementation chosen by DALFactory; every method below except the table-and-field
		/// GetList goes through this one instance.
		/// </summary>
		private readonly IDAL.IFJSX4 dal=DALFactory.DataAccess.CreateFJSX4();
		/// <summary>
		/// The prefix "FJSX4_" is handed to the RemoveCaches base, which supplies the Remove*Cache
		/// helpers called after each write.
		/// </summary>
		public FJSX4():base("FJSX4_")
		{}
		#region  基本方法

		#region Add
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string  Add(Model.FJSX4 model)
		{
			// A non-null return from the DAL counts as a successful insert; on null the caches are
			// left as they were.
			string result = dal.Add(model);
            if (Caches.EnableCache && result != null)
            {
                // A new row can change the total, the largest key and any cached list, so those
                // three caches are cleared.
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;
		}
		/// <summary>
		/// 批量增加数据
		/// </summary>
		public void Add(List<Model.FJSX4> l)
		{
			// Rows are inserted one by one with no shared transaction, and each DAL result is
			// ignored; if a call throws, earlier rows stay written and the cache clearing below
			// does not run.
			foreach (Model.FJSX4 model in l)
			{
				dal.Add(model);
			}
            // Cleared once after the loop even when no insert succeeded, so an empty list still
            // drops the count, max and list caches.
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
		public bool Update(Model.FJSX4 model)
		{
			// Cache entries are dropped only when the DAL reports that the update succeeded.
			bool result=dal.Update(model);
            if (Caches.EnableCache && result == true)
            {
                // The entry keyed by this row's SXDM is removed along with the list and count
                // caches; Max and Exists entries are not touched by an update.
                RemoveModelCache(model.SXDM);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
		}
		/// <summary>
		/// 批量更新数据
		/// </summary>
		public void Update(List<Model.FJSX4> l)
		{
			foreach (Model.FJSX4 model in l)
			{
                // Each successful update drops only that row's Model entry inside the loop; list
                // and count caches are cleared once afterwards, whatever the per-row results.
                bool result=dal.Update(model);
                if (Caches.EnableCache && result == true) RemoveModelCache(model.SXDM);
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
		public bool Delete(string SXDM)
		{
			
            // A successful delete clears all five cache kinds, because the code may now be absent
            // and the count, maximum and lists can all change.
            bool result = dal.Delete(SXDM);
            if (Caches.EnableCache && result == true)
            {
                RemoveExistsCache(SXDM);
                RemoveModelCache(SXDM);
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
			foreach (string SXDM in l)
			{	
                // Per-code Exists and Model entries are removed only for rows the DAL reports as
                // deleted; the shared list, max and count caches are cleared once after the loop.
                bool result=dal.Delete(SXDM);
                if(Caches.EnableCache && result==true)
                {
                    RemoveExistsCache(SXDM);
                    RemoveModelCache(SXDM);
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
		public bool Exists(string SXDM)
		{
            // With caching off, every call goes to the DAL.
            if (!Caches.EnableCache) return dal.Exists(SXDM);

            // Example: SXDM "A01" gives basicKey + "Exists_A01". SXDM must not be null, since
            // ToString is called on it.
            string key = basicKey + "Exists_" + SXDM.ToString();
            // The bool is stored boxed, so a cached false is still a non-null hit and is returned
            // without a database call.
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                return (bool)System.Web.HttpRuntime.Cache[key];
            }
            bool result = dal.Exists(SXDM);
            // The aggregate dependency removes the entry when the FJSX4 source changes, and the
            // 20-minute sliding window drops it after 20 minutes without a read.
            System.Web.Caching.AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetFJSX4CacheDependency();
            Caches.TryAddCache(key, result, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
		}
		#endregion
		
		#region GetModel
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.FJSX4 GetModel(string SXDM)
		{
            if (!Caches.EnableCache) return dal.GetModel(SXDM);

            string key = basicKey + "Model_" + SXDM.ToString();
            // A hit needs a non-null cache value, so when the DAL has no row for a code, every
            // later call goes to the DAL again.
            if (System.Web.HttpRuntime.Cache[key] != null) return (Model.FJSX4)System.Web.HttpRuntime.Cache[key];

            Model.FJSX4 result = dal.GetModel(SXDM);
            System.Web.Caching.AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetFJSX4CacheDependency();
            // Same lifetime as Exists: removal through the dependency plus a 20-minute sliding
            // expiry.
            Caches.TryAddCache(key, result, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
		}
		#endregion
		
		#region GetAllList
		public List<Model.FJSX4> GetAllList()
		{
            // The as cast yields null if the DAL returns a collection that is not a
            // List<Model.FJSX4>.
            if (!Caches.EnableCache) return dal.GetList() as List<Model.FJSX4>;

            // One fixed key holds the whole table, whatever the call.
            string key = basicKey + "List_All";
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                return (List<Model.FJSX4>)System.Web.HttpRuntime.Cache[key];
            }
            List<Model.FJSX4> result = dal.GetList() as List<Model.FJSX4>;
            System.Web.Caching.AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetFJSX4CacheDependency();
            // Stored with no absolute or sliding expiry, so the full list stays until its
            // dependency changes or the runtime evicts it.
            Caches.TryAddCache(key, result, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
		 }
		#endregion

		#region 通用分页查询方法
		public List<Model.FJSX4> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
            if (!Caches.EnableCache) return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.FJSX4>;
            // The key joins sort field, direction, condition, page size and page; e.g. fldSort
            // "SXDM", sort true, empty condition, size 20, page 2 gives basicKey +
            // "List_SXDM_True__20_2".
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                // A hit restores both out values from the cached PageData before returning its
                // Data list.
                Model.PageData pageData = (Model.PageData)System.Web.HttpRuntime.Cache[key];
                pageCount = pageData.PageCount;
                count = pageData.Count;
                return (List<Model.FJSX4>)pageData.Data;
            }
            // On a miss the DAL fills pageCount and count, and the list is returned as is; no
            // PageData entry is written here.
            List<Model.FJSX4> result = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.FJSX4>;
			return result;
        }
		#endregion

        #region 通用分页查询方法+TableName,FieldName

        public List<Model.FJSX4> GetList(int pageSize, int pageIndex, string TableName, string FieldName, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {

            // Builds a SQLServerDAL.FJSX4 directly instead of using the factory dal and never
            // reads or writes the cache, so results always come from the database with the given
            // table and field names.
            return new SQLServerDAL.FJSX4().GetList(pageSize, pageIndex,TableName,FieldName, fldSort, sort, strCondition, out pageCount,out count) as List<Model.FJSX4>;
        
        }
        #endregion

		#endregion  基本方法
	}
}
