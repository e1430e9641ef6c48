/*
 * Business logic for CashWithdrawType rows keyed by the string Type_ID, putting the HttpRuntime
 * cache in front of a DALFactory data object. Reads look up a key built from basicKey. On a miss
 * they ask the data layer and store the answer with the CashWithdrawType dependency from
 * DependencyFacade. Writes change the data first and then, if caching is enabled, remove the
 * inherited entries the change could make stale.
 */
using System;
using System.Collections.Generic;

namespace BLL
{
    /// <summary>
    /// CashWithdrawType 的摘要说明。
    /// </summary>
    public class CashWithdrawType : RemoveCaches
	{
		/// <summary>
		/// Single data object from DALFactory used by every method in this class.
		/// </summary>
		private readonly IDAL.ICashWithdrawType dal=DALFactory.DataAccess.CreateCashWithdrawType();
		public CashWithdrawType():base("CashWithdrawType_")
		{}

		#region  成员方法

		#region  增加
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.CashWithdrawType model)
		{
			
			// Caches are cleared only when the data layer returns a non-null string, which counts
			// as a successful insert.
			string result=dal.Add(model);
            if (Caches.EnableCache && result != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;
		}

        /// <summary>
        /// Individual insert results are ignored. Count, max and list entries are cleared once
        /// after the whole list has been written.
        /// </summary>
        public void Add(List<Model.CashWithdrawType> l)
        {
            foreach (Model.CashWithdrawType model in l)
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
		#endregion  成员方法

		#region  修改

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.CashWithdrawType model)
		{
			
            // A successful update drops the model entry for this Type_ID, the lists and the count,
            // but leaves max cached.
            bool result=dal.Update(model);
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.Type_ID);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
		}

        /// <summary>
        /// Per-row model removal happens only for rows that updated; lists and count are cleared
        /// once at the end even when nothing changed.
        /// </summary>
        public void Update(List<Model.CashWithdrawType> l)
        {
            foreach (Model.CashWithdrawType model in l)
            {
                bool result = dal.Update(model);
                if (Caches.EnableCache && result)
                {
                    RemoveModelCache(model.Type_ID);
                }
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }
		#endregion  成员方法

		#region  删除数据

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string Type_ID)
		{
			
			// Exists and Model for this Type_ID are removed with the shared entries, since a stale
			// Exists entry could still read true.
			bool result=dal.Delete(Type_ID);
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache(Type_ID);
                RemoveModelCache(Type_ID);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
		}

        /// <summary>
        /// Ids the data layer fails to delete keep their cached Exists and Model entries; the
        /// shared entries are cleared once after the loop.
        /// </summary>
        public void Delete(List<string> l)
        {
            foreach (string code in l)
            {
                if (dal.Delete(code))
                {
                    if (Caches.EnableCache)
                    {
                        RemoveExistsCache(code);
                        RemoveModelCache(code);
                    }
                }
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }
		#endregion  成员方法

		#region  是否存在该记录
		
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string Type_ID)
		{
			
			// With caching off this is a plain data layer call. Otherwise id T1 maps to the key
			// basicKey + "Exists_T1".
			if(!Caches.EnableCache) return dal.Exists(Type_ID);
			string key = basicKey + "Exists_" + Type_ID;
			if(System.Web.HttpRuntime.Cache[key] !=null) return (bool)System.Web.HttpRuntime.Cache[key];
			bool result = dal.Exists(Type_ID);
			System.Web.Caching.AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetCashWithdrawTypeCacheDependency();
			// The result lasts until 20 minutes pass without a read or the dependency changes.
			Caches.TryAddCache(key, result, aggregateCacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
			return result;
		}
		#endregion  是否存在该记录

		#region  得到一个对象实体

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.CashWithdrawType GetModel(string Type_ID)
		{
			
			// Same cache-aside steps and lifetime as Exists, using a Model_ key.
			if(!Caches.EnableCache) return dal.GetModel(Type_ID);
			string key = basicKey + "Model_" + Type_ID;
			if(System.Web.HttpRuntime.Cache[key] !=null) return (Model.CashWithdrawType)System.Web.HttpRuntime.Cache[key];
			Model.CashWithdrawType result = dal.GetModel(Type_ID);
			System.Web.Caching.AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetCashWithdrawTypeCacheDependency();
			Caches.TryAddCache(key, result, aggregateCacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
			return result;
		}
		#endregion  得到一个对象实体

		#region  得到一个列表实体

        /// <summary>
        /// The full list is kept under List_All without expiry until the dependency fires or it is
        /// evicted or removed.
        /// </summary>
        public List<Model.CashWithdrawType> GetAllList()
        {
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.CashWithdrawType>;
            string key = basicKey + "List_All";
            if (System.Web.HttpRuntime.Cache[key] != null) return (List<Model.CashWithdrawType>)System.Web.HttpRuntime.Cache[key];
            List<Model.CashWithdrawType> result = dal.GetList() as List<Model.CashWithdrawType>;
            System.Web.Caching.AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetCashWithdrawTypeCacheDependency();
            Caches.TryAddCache(key, result, aggregateCacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.CashWithdrawType> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.CashWithdrawType>;
			// Every input is in the key, so changing any one of them produces a separate entry.
			// For example, Type_ID, true, empty, 15 and 4 give basicKey +
			// "List_Type_ID_True__15_4".
			string key = basicKey + "List_" + fldSort + "_" + sort + "_" + strCondition + "_" + pageSize + "_" + pageIndex;
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                // A cached PageData returns the rows together with their counts, filling both out
                // parameters.
                Model.PageData result = (Model.PageData)System.Web.HttpRuntime.Cache[key];
                pageCount = result.PageCount;
                count = result.Count;
                return (List<Model.CashWithdrawType>)result.Data;
            }
            List<Model.CashWithdrawType> result2 = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.CashWithdrawType>;
			Model.PageData pageData = new Model.PageData(result2,count,pageCount);
			System.Web.Caching.AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetCashWithdrawTypeCacheDependency();
            // Pages 3 and below are stored at High priority and later pages at Normal, so early
            // pages survive memory pressure longer.
            if (pageIndex <= 3)
                Caches.TryAddCache(key, pageData, aggregateCacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
            else
                Caches.TryAddCache(key, pageData, aggregateCacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
			return result2;
		}

		#endregion  得到一个列表实体

		#endregion  成员方法
	}
}
