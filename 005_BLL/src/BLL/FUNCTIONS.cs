/*
 * Wraps FUNCTIONS data access keyed by the string FUNC_CODE, using the same optional
 * HttpRuntime.Cache layer as the other entities. Reads look up a basicKey-prefixed entry; on a
 * miss they load from the factory-created dal and store the result with the FUNCTIONS cache
 * dependency. Writes call dal and, on success, clear the affected cached kinds through
 * RemoveCaches. Beyond the basic set, this class adds a cached total count read from a count(*)
 * DataSet and a cached list taking select, where and order-by strings, which GetAllList reuses
 * with all nulls. GetDM, ADDLSH and GetAllFunctions build a fresh SQLServerDAL.FUNCTIONS per call
 * and touch no cache.
 */
using System;
using System.Data;
using System.Collections.Generic;
using IDAL;
using DALFactory;
using Model;
using SQLServerDAL;
namespace BLL
{
    public class FUNCTIONS : RemoveCaches
    {
        /// <summary>
        /// Created once per instance by DataAccess and shared by all the basic methods.
        /// </summary>
        private readonly IFUNCTIONS dal = DataAccess.CreateFUNCTIONS();
		public FUNCTIONS():base("FUNCTIONS_"){ }
		#region  基本方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.FUNCTIONS model)
		{
            // The new FUNC_CODE comes back from the data layer. Null counts as failure and skips
            // cache clearing; otherwise the count, max and list entries are cleared.
            string FUNC_CODE = dal.Add(model);			
            // remove related caches
            if (Caches.EnableCache && (FUNC_CODE!=null))
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return FUNC_CODE;
		}
        /// <summary>
        /// 批量添加数据
        /// </summary>
        public void Add(List<Model.FUNCTIONS> l)
        {
            foreach (Model.FUNCTIONS model in l)
            {
                // Each add's returned code is dropped. Caches are cleared once after the loop,
                // even for an empty list.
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
		public bool Update(Model.FUNCTIONS model)
		{
            // On success, the model entry for model.FUNC_CODE is dropped along with the list and
            // count entries. Max and exists entries stay.
            bool result = dal.Update(model);			
            // remove related caches
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.FUNC_CODE);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
		}
        /// <summary>
        /// 批量更新数据
        /// </summary>
        public void Update(List<Model.FUNCTIONS> l)
        {
            bool result;
            foreach (Model.FUNCTIONS model in l)
            {
                // A model entry is dropped only for a successful update. List and count entries
                // are cleared once after the loop.
                result = dal.Update(model);
                if (Caches.EnableCache && result)
                    RemoveModelCache(model.FUNC_CODE);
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
		public bool Delete(string FUNC_CODE)
		{
			
			// On success, the exists and model entries for this code go, plus the list, max and
			// count entries.
			bool result = dal.Delete(FUNC_CODE);
            // remove related caches
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache(FUNC_CODE);
                RemoveModelCache(FUNC_CODE);																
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
            foreach (string FUNC_CODE in l)
            {
                // Each code's exists and model entries are removed as its delete succeeds. The
                // shared entries are cleared once at the end.
                result = dal.Delete(FUNC_CODE);
                if (Caches.EnableCache && result)
                {
                    RemoveExistsCache(FUNC_CODE);
                    RemoveModelCache(FUNC_CODE);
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
		public bool Exists(string FUNC_CODE)
		{
            if (!Caches.EnableCache)
                return dal.Exists(FUNC_CODE);

            // A null FUNC_CODE throws NullReferenceException at ToString. For example, "F01" gives
            // basicKey + "Exists_F01".
            string key = basicKey + "Exists_" + FUNC_CODE.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null) // 检查一下是否有Cache
                return (bool)System.Web.HttpRuntime.Cache[key];

            bool result = dal.Exists(FUNC_CODE);
            var dep = CacheDependencyFactory.DependencyFacade.GetFUNCTIONSCacheDependency();
            // Stored with a 20-minute sliding window and no absolute expiry.
            Caches.TryAddCache(key, result, dep, System.Web.Caching.Cache.NoAbsoluteExpiration,
                                TimeSpan.FromMinutes(20),
                                System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.FUNCTIONS GetModel(string FUNC_CODE)
		{
            if (!Caches.EnableCache)
                return dal.GetModel(FUNC_CODE);

            // Per-code key with a "Model_" tag, cached under the same 20-minute sliding rule as
            // Exists.
            string key = basicKey + "Model_" + FUNC_CODE.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null) // 检查一下是否有Cache
                return (Model.FUNCTIONS)System.Web.HttpRuntime.Cache[key];

            Model.FUNCTIONS model = dal.GetModel(FUNC_CODE);
            var dep = CacheDependencyFactory.DependencyFacade.GetFUNCTIONSCacheDependency();
            Caches.TryAddCache(key, model, dep, System.Web.Caching.Cache.NoAbsoluteExpiration,
                                TimeSpan.FromMinutes(20),
                                System.Web.Caching.CacheItemPriority.Normal, null);

            return model;
		}
        /// <summary>
        /// 获得数据总数
        /// </summary>
        public int GetCount()
        {
            if (!Caches.EnableCache)
            {
                // GetDataSet is called with the column expression "count(*)" and the other two
                // arguments null. The total is read from the first cell of the first row of the
                // first table, so that table must hold at least one row. With caching off, this
                // query runs on every call.
                DataSet ds = dal.GetDataSet("count(*)", null, null);                
                return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            }

            // A single fixed key holds the total. It has no sliding expiry, so it lasts until the
            // dependency fires or the cache evicts it.
            string key = basicKey + "Counts_All";
            if (System.Web.HttpRuntime.Cache[key] != null) // 检查一下是否有Cache
                return (int )System.Web.HttpRuntime.Cache[key];

            DataSet dst = dal.GetDataSet("count(*)", null, null);
            // Convert.ToInt32 converts the cell from whatever numeric type the query returned,
            // such as int, long or decimal.
            int count = Convert.ToInt32(dst.Tables[0].Rows[0][0]);
            var dep = CacheDependencyFactory.DependencyFacade.GetFUNCTIONSCacheDependency();
            Caches.TryAddCache(key, count, dep, System.Web.Caching.Cache.NoAbsoluteExpiration,
                                System.Web.Caching.Cache.NoSlidingExpiration,
                                System.Web.Caching.CacheItemPriority.Normal, null);
            return count;
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.FUNCTIONS> GetList(string strWhat,string strWhere,string strOrderby)
		{
            if (!Caches.EnableCache)
                return dal.GetList(strWhat, strWhere, strOrderby) as List<Model.FUNCTIONS>;

            // The three strings are joined with no separator, and null parts add nothing. So
            // GetAllList's (null, null, null) gives basicKey + "List_".
            string key = basicKey + "List_" + strWhat + strWhere + strOrderby;
            if (System.Web.HttpRuntime.Cache[key] != null) // 检查一下是否有Cache
                return (List<Model.FUNCTIONS> )System.Web.HttpRuntime.Cache[key];

            List<Model.FUNCTIONS> l = dal.GetList(strWhat, strWhere, strOrderby) as List<Model.FUNCTIONS>;
            var dep = CacheDependencyFactory.DependencyFacade.GetFUNCTIONSCacheDependency();
            // Stored without sliding or absolute expiry, at Normal priority.
            Caches.TryAddCache(key, l, dep, System.Web.Caching.Cache.NoAbsoluteExpiration,
                                System.Web.Caching.Cache.NoSlidingExpiration,
                                System.Web.Caching.CacheItemPriority.Normal, null);
            return l;
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
        public List<Model.FUNCTIONS> GetList(int pageSize, int pageIndex, string fldSort,bool sort, string strCondition, out int pageCount, out int count)
		{
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.FUNCTIONS>;

            // For example, fldSort "FUNC_CODE", sort true, an empty strCondition, pageSize 15 and
            // pageIndex 1 give basicKey + "List_FUNC_CODE_True__15_1".
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_"
                                          + strCondition + "_"
                                          + pageSize.ToString() + "_" + pageIndex.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null) // 检查一下是否有Cache
            {
                // On a hit, both out parameters are restored from the stored PageData before
                // returning.
                var pd = (PageData  )System.Web.HttpRuntime.Cache[key];
                pageCount = pd.PageCount;
                count = pd.Count;
                return (List<Model.FUNCTIONS> )pd.Data;
            }

            List<Model.FUNCTIONS> l = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.FUNCTIONS>;
            // The rows and both counts are cached together, so a hit can fill every output.
            var pagedata = new PageData(l, count, pageCount);
            // pageIndex 1 to 3 (or anything lower) is stored at High priority, and pageIndex 4 and
            // above at Normal.
            var dep = CacheDependencyFactory.DependencyFacade.GetFUNCTIONSCacheDependency();
            //防止“较少查询到的页面内容被重复缓存，较多被查询页面的缓存被权重较低页面挤出”的措施
            if (pageIndex <= 3)
                Caches.TryAddCache(key, pagedata, dep, System.Web.Caching.Cache.NoAbsoluteExpiration,
                                    System.Web.Caching.Cache.NoSlidingExpiration,
                                    System.Web.Caching.CacheItemPriority.High, null);
            else
                Caches.TryAddCache(key, pagedata, dep, System.Web.Caching.Cache.NoAbsoluteExpiration,
                                 System.Web.Caching.Cache.NoSlidingExpiration,
                                 System.Web.Caching.CacheItemPriority.Normal, null);
            return l;
		}
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.FUNCTIONS> GetAllList()
        {
            // Reuses the three-string GetList with every argument null, so it shares that method's
            // cache entry basicKey + "List_".
            return GetList(null, null, null);
        }
		#endregion  基本方法
        /// <summary>
        /// 根据PID获取当前父类的最大码
        /// </summary>
        /// <param name="FUNC_CODE"></param>
        /// <returns></returns>
        public string GetDM(string FUNC_CODE)
        {
            // Delegates to a new SQLServerDAL.FUNCTIONS. Nothing here checks or caches the
            // returned code.
            SQLServerDAL.FUNCTIONS q = new SQLServerDAL.FUNCTIONS();
            return q.GetDM(FUNC_CODE);
        }
        /// <summary>
        /// 修改父类的流水。
        /// </summary>
        /// <param name="FUNC_CODE"></param>
        public void ADDLSH(string FUNC_CODE)
        {
            // Writes through the concrete class and runs none of the cache removal done by Add,
            // Update and Delete.
            SQLServerDAL.FUNCTIONS q = new SQLServerDAL.FUNCTIONS();
            q.ADDLSH(FUNC_CODE);
        }
        public DataSet GetAllFunctions()
        {
            SQLServerDAL.FUNCTIONS q = new SQLServerDAL.FUNCTIONS();
            // Returns the data layer's DataSet directly, bypassing dal and the cache.
            return q.GetAllFunctions();
        }
    }
}
