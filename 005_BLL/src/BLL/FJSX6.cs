/*
 * Wraps FJSX6 data access keyed by the string SXDM, with an optional read cache in
 * HttpRuntime.Cache controlled by Caches.EnableCache. A read tries a basicKey-prefixed entry
 * first; on a miss it loads from the factory-created dal and, for Exists, GetModel and GetAllList,
 * stores the result with the FJSX6 cache dependency. The paged GetList returns a cached PageData
 * whenever one is present. Writes call dal and, on success, clear the affected cached kinds
 * through the RemoveCaches base. The cross-table GetList overload uses the concrete SQLServerDAL
 * class and no cache.
 */
using System;
using System.Collections.Generic;
using IDAL;
using DALFactory;
using Model;
using SQLServerDAL;
namespace BLL
{
    public class FJSX6 : RemoveCaches
    {
        /// <summary>
        /// Created once per instance by DataAccess and shared by all the basic methods.
        /// </summary>
        private readonly IFJSX6 dal = DataAccess.CreateFJSX6();
		public FJSX6():base("FJSX6_"){ }
		#region  基本方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.FJSX6 model)
		{
            // The data layer returns a string, and null counts as failure. Count, max and list
            // entries are cleared only for a non-null result.
            string result = dal.Add(model);			
            // remove related caches
            if (Caches.EnableCache && (result != null))
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;
		}
        /// <summary>
        /// 批量添加数据
        /// </summary>
        public void Add(List<Model.FJSX6> l)
        {
            // Caches are cleared once after the loop, even if some or all adds returned null or
            // the list is empty.
            foreach (Model.FJSX6 model in l)
            {
                dal.Add(model);          
            }
            // remove related caches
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
		public bool Update(Model.FJSX6 model)
		{
            // On success, the cached model for model.SXDM is dropped along with the list and count
            // entries. Max and exists entries stay.
            bool result = dal.Update(model);			
            // remove related caches
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.SXDM);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
		}
        /// <summary>
        /// 批量更新数据
        /// </summary>
        public void Update(List<Model.FJSX6> l)
        {
            bool result;
            foreach (Model.FJSX6 model in l)
            {
                // A model entry is dropped only for a row whose update succeeded. List and count
                // entries are cleared once afterwards.
                result = dal.Update(model);
                if (Caches.EnableCache && result)
                    RemoveModelCache(model.SXDM);
            }
            // remove related caches
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string SXDM)
		{
			
			// On success, the exists and model entries for this SXDM go, along with the list, max
			// and count entries.
			bool result = dal.Delete(SXDM);
            // remove related caches
            if (Caches.EnableCache && result)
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
            bool result;
            foreach (string SXDM in l)
            {
                // Per-key removals happen as each delete succeeds. The shared list, max and count
                // entries are cleared once after the loop.
                result = dal.Delete(SXDM);
                if (Caches.EnableCache && result)
                {
                    RemoveExistsCache(SXDM);
                    RemoveModelCache(SXDM);
                }                
            }
            // remove related caches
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
		public bool Exists(string SXDM)
		{
            if (!Caches.EnableCache)
                return dal.Exists(SXDM);

            // SXDM is already a string, so ToString returns it, and a null SXDM throws
            // NullReferenceException here. For example, "A01" gives basicKey + "Exists_A01".
            string key = basicKey + "Exists_" + SXDM.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null) // 检查一下是否有Cache
                return (bool)System.Web.HttpRuntime.Cache[key];

            bool result = dal.Exists(SXDM);
            var dep = CacheDependencyFactory.DependencyFacade.GetFJSX6CacheDependency();
            // Stored with a 20-minute sliding window and no absolute expiry.
            Caches.TryAddCache(key, result, dep, System.Web.Caching.Cache.NoAbsoluteExpiration,
                                TimeSpan.FromMinutes(20),
                                System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.FJSX6 GetModel(string SXDM)
		{
            if (!Caches.EnableCache)
                return dal.GetModel(SXDM);

            // Uses the same per-key scheme with a "Model_" tag, for example basicKey +
            // "Model_A01".
            string key = basicKey + "Model_" + SXDM.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null) // 检查一下是否有Cache
                return (Model.FJSX6)System.Web.HttpRuntime.Cache[key];

            Model.FJSX6 model = dal.GetModel(SXDM);
            var dep = CacheDependencyFactory.DependencyFacade.GetFJSX6CacheDependency();
            Caches.TryAddCache(key, model, dep, System.Web.Caching.Cache.NoAbsoluteExpiration,
                                TimeSpan.FromMinutes(20),
                                System.Web.Caching.CacheItemPriority.Normal, null);

            return model;
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.FJSX6> GetAllList()
		{
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.FJSX6>;

            // The whole list sits under one fixed key, with no sliding expiry.
            string key = basicKey + "List_All";
            if (System.Web.HttpRuntime.Cache[key] != null) // 检查一下是否有Cache
                return (List<Model.FJSX6> )System.Web.HttpRuntime.Cache[key];

            List <Model.FJSX6> l = dal.GetList() as List<Model.FJSX6>;
            var dep = CacheDependencyFactory.DependencyFacade.GetFJSX6CacheDependency();
            Caches.TryAddCache(key, l, dep, System.Web.Caching.Cache.NoAbsoluteExpiration,
                                System.Web.Caching.Cache.NoSlidingExpiration,
                                System.Web.Caching.CacheItemPriority.Normal, null);
            return l;
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public List<Model.FJSX6> GetList(int pageSize, int pageIndex, string fldSort,bool sort, string strCondition, out int pageCount, out int count)
		{
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.FJSX6>;

            // For example, fldSort "SXDM", sort false, an empty strCondition, pageSize 10 and
            // pageIndex 1 give basicKey + "List_SXDM_False__10_1".
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_"
                                          + strCondition + "_"
                                          + pageSize.ToString() + "_" + pageIndex.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null) // 检查一下是否有Cache
            {
                // Both out parameters must be set from the cached PageData before returning.
                var pd = (PageData  )System.Web.HttpRuntime.Cache[key];
                pageCount = pd.PageCount;
                count = pd.Count;
                return (List<Model.FJSX6> )pd.Data;
            }

            List<Model.FJSX6> l = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.FJSX6>;
            return l;
		}
        /// <summary>
        /// 跨表声明部分幅料和仅适用于部分商品的优惠，取不同名称所在的表
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="TableName">表名</param>
        /// <param name="FieldName">查询的字段名称</param>
        /// <param name="fldSort"></param>
        /// <param name="sort"></param>
        /// <param name="strCondition">检索条件</param>
        /// <param name="pageCount"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public List<Model.FJSX6> GetList(int pageSize, int pageIndex, string TableName,string FieldName, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            // Builds a new SQLServerDAL.FJSX6 and bypasses both dal and the cache. The out
            // parameters are set by that class, and the as cast gives null for any other list
            // type.
            SQLServerDAL.FJSX6 q = new SQLServerDAL.FJSX6();
            return q.GetList(pageSize, pageIndex, TableName, FieldName, fldSort, sort, strCondition, out pageCount, out count) as List<Model.FJSX6>;
        }
        #endregion  基本方法
    }
}
