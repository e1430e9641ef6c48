/*
 * Cached business layer for the records keyed by DM. Writes go through the factory dal and, when
 * caching is enabled, then clear the affected cache groups. Exists, GetModel and both list reads
 * serve from the ASP.NET runtime cache when possible, and otherwise query the dal and store the
 * result under the notice cache dependency.
 */
using System;
using System.Collections.Generic;
using Model;
using IDAL;
using DALFactory;

namespace BLL
{
	/// <summary>
	/// 配送部_知会单
	///</summary>
    public class V_KNOWS : RemoveCaches
	{
		/// <summary>
		/// Factory-chosen data access object; every method in this class goes through it.
		/// </summary>
		private readonly IV_KNOWS dal=DataAccess.CreateV_KNOWS();
        public V_KNOWS() : base("V_KNOWS_")
        {}
		#region  Method
		///<summary>
		///增加一条数据
		///</summary>
		public string Add(Model.V_KNOWS model)
		{
            string result = dal.Add(model);
            // Count, max and list caches are cleared only when caching is on and Add returned a
            // non-null value.
            if (Caches.EnableCache && result != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;
		}

		/// <summary>
		/// 批量增加数据，需提前在ID上赋值
		/// </summary>
		public void Add(List<Model.V_KNOWS> l)
		{
			// Each model is added and its result ignored, so the three cache groups are cleared
			// once afterwards whatever happened per item.
			foreach(Model.V_KNOWS model in l)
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

		///<summary>
		///更新一条数据
		///</summary>
		public bool Update(Model.V_KNOWS model)
		{
			bool result= dal.Update(model);
            // A successful update drops this DM's cached model plus the list and count entries;
            // max and exists entries stay.
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.DM);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
		}

		/// <summary>
		/// 批量更新数据，需提前在ID上赋值
		/// </summary>
		public void Update(List<Model.V_KNOWS> l)
		{
			foreach(Model.V_KNOWS model in l)
			{
				// Model entries go only for rows that updated; list and count are cleared once
				// after the loop regardless.
				bool result = dal.Update(model);
                if (Caches.EnableCache && result)
                    RemoveModelCache(model.DM);
			}
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
		}

		///<summary>
		///删除一条数据
		///</summary>
		public bool Delete(string DM)
		{		
			// A successful delete clears every group that can mention this DM: exists, model,
			// list, max and count.
			bool result= dal.Delete(DM);
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache(DM);
                RemoveModelCache(DM);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
		}
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public void Delete(System.Collections.Generic.List<string> l)
        {

            foreach (string DM in l)
            {
                // Per-DM entries are removed inside the loop only for successful deletes; the
                // shared groups are cleared once afterwards.
                bool result = dal.Delete(DM);
                if (Caches.EnableCache && result)
                {
                    RemoveExistsCache(DM);
                    RemoveModelCache(DM);
                }
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }

		///<summary>
		///配送部_知会单是否存在该记录
		///</summary>
		public bool Exists(string DM)
		{
            if (!Caches.EnableCache)
                return dal.Exists(DM);

            // For DM "K1" the key is basicKey + "Exists_K1"; a cached false is returned just like
            // true until removal or the 20-minute sliding window lapses.
            string key = basicKey + "Exists_" + DM.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null)
                return (bool)System.Web.HttpRuntime.Cache[key];

            bool result = dal.Exists(DM);
            System.Web.Caching.AggregateCacheDependency depand = CacheDependencyFactory.DependencyFacade.GetV_KNOWSCacheDependency();
            Caches.TryAddCache(key, result, depand, System.Web.Caching.Cache.NoAbsoluteExpiration,TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
		}

		///<summary>
		///得到一个对象实体
		///</summary>
		public Model.V_KNOWS GetModel(string DM)
		{
            if (!Caches.EnableCache)
                return dal.GetModel(DM);

            // Models share the 20-minute sliding expiration used by Exists.
            string key = basicKey + "Model_" + DM.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null)
                return (Model.V_KNOWS)System.Web.HttpRuntime.Cache[key];

            Model.V_KNOWS result = dal.GetModel(DM);
            System.Web.Caching.AggregateCacheDependency depand = CacheDependencyFactory.DependencyFacade.GetV_KNOWSCacheDependency();
            Caches.TryAddCache(key, result, depand, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.V_KNOWS> GetAllList()
        {
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.V_KNOWS>;

            string key = basicKey + "List_All";
            if (System.Web.HttpRuntime.Cache[key] != null)
                return (List<Model.V_KNOWS>)System.Web.HttpRuntime.Cache[key];

            // The full list is cached without expiration, so it leaves only through removal,
            // eviction or the dependency.
            List<Model.V_KNOWS> result = dal.GetList() as List<Model.V_KNOWS>;
            System.Web.Caching.AggregateCacheDependency depand = CacheDependencyFactory.DependencyFacade.GetV_KNOWSCacheDependency();
            Caches.TryAddCache(key, result, depand, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.V_KNOWS> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.V_KNOWS>;

            // All paging arguments form the key, e.g. sort field "DM", sort false, empty
            // condition, size 10, page 1 give basicKey + "List_DM_False__10_1".
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString()+"_"+pageIndex.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                // On a hit both out parameters come from the cached PageData so totals match a
                // fresh query.
                Model.PageData obj=(Model.PageData)System.Web.HttpRuntime.Cache[key];
                pageCount = obj.PageCount;
                count = obj.Count;
                return (List<Model.V_KNOWS>)obj.Data;
            }

            List<Model.V_KNOWS> result = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.V_KNOWS>;
            Model.PageData pd = new PageData(result, count, pageCount);
            System.Web.Caching.AggregateCacheDependency depand = CacheDependencyFactory.DependencyFacade.GetV_KNOWSCacheDependency();
            // Pages with index 3 or lower are stored at High priority so they outlast deeper pages
            // under memory pressure.
            if (pageIndex <= 3)
                Caches.TryAddCache(key, pd, depand, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
            else
                Caches.TryAddCache(key, pd, depand, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
        }
		#endregion  Method
	}
}
