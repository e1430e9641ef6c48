/*
 * Wraps the USER_USERGROUP data-access object with the same optional read-through cache over
 * HttpRuntime.Cache, with records keyed by the string UUG_USERCODE. Cached reads build a key from
 * the inherited basicKey, a kind tag and the arguments. They return a stored value on a hit, and
 * on a miss query dal and store the result under the table's aggregate cache dependency. Writes
 * call dal first and, when caching is on, clear the affected entry kinds through the inherited
 * Remove* helpers. Near the end, two methods skip both the dal field and the cache and build SQL
 * Server DAL objects directly.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;
using Model;

namespace BLL
{
	/// <summary>
	/// USER_USERGROUP
	/// </summary>
	public class USER_USERGROUP:RemoveCaches
	{
		/// <summary>
		/// Built once per instance by the DAL factory and used by every method except
		/// GetGroupByUser and UpdateUserGroup.
		/// </summary>
		private readonly IDAL.IUSER_USERGROUP dal=DALFactory.DataAccess.CreateUSER_USERGROUP();
        /// <summary>
        /// Passes the key prefix to the RemoveCaches base constructor; each key built here starts
        /// with the inherited basicKey.
        /// </summary>
        public USER_USERGROUP():base("USER_USERGROUP_")
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.USER_USERGROUP model)
		{
			// A null result is taken as a failed insert and leaves the cache alone. Any non-null
			// value clears the count, max and list entries, but per-record Model and Exists
			// entries stay.
			string result = dal.Add(model);
            if (Caches.EnableCache && result != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;
		}
        /// <summary>
        /// 增加一批数据
        /// </summary>
        public void Add(List<Model.USER_USERGROUP> l)
        {
            // The result of each insert is dropped, so the count, max and list entries are cleared
            // after the loop whenever caching is on. This holds even for an empty list or when
            // every insert failed.
            foreach (var model in l)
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
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.USER_USERGROUP model)
		{
			// A true result removes the Model entry for model.UUG_USERCODE and the list and count
			// entries. Max and Exists entries are kept, and a false result clears nothing.
			bool result = dal.Update(model);
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.UUG_USERCODE);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
		}
        /// <summary>
        /// 更新一批数据
        /// </summary>
        public void Update(List<Model.USER_USERGROUP> l)
        {
            // Model entries go one record at a time, only for updates that returned true. List and
            // count entries are cleared once after the loop regardless.
            foreach (var model in l)
            {
                bool result = dal.Update(model);
                if (Caches.EnableCache && result)
                    RemoveModelCache(model.UUG_USERCODE);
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
        public bool Delete(string UUG_USERCODE)
		{
			// On success both per-record entries for this code (Exists and Model) are removed,
			// along with the shared list, max and count entries. A false result leaves the cache
			// unchanged.
			bool result = dal.Delete(UUG_USERCODE);
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache(UUG_USERCODE);
                RemoveModelCache(UUG_USERCODE);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
		}
        /// <summary>
        /// 删除一批数据
        /// </summary>
        public void Delete(List<string> l)
        {
            // Per-record entries are cleared only for codes whose delete succeeded. The shared
            // list, max and count entries are cleared once afterwards, even if nothing was
            // deleted.
            foreach (var UUG_USERCODE in l)
            {
                bool result = dal.Delete(UUG_USERCODE);
                if (Caches.EnableCache && result)
                {
                    RemoveExistsCache(UUG_USERCODE);
                    RemoveModelCache(UUG_USERCODE);
                }
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }
        /// <summary>
        /// 判断一条记录是否存在
        /// </summary>
        public bool Exists(string UUG_USERCODE)
        {
            if (!Caches.EnableCache)
                return dal.Exists(UUG_USERCODE);
            else
            {
                // With caching on, a null UUG_USERCODE throws NullReferenceException at the
                // ToString call before dal is reached. With caching off it goes to dal as it is.
                string key = basicKey + "Exists_" + UUG_USERCODE.ToString();
                if (HttpRuntime.Cache[key] != null)
                {
                    // A cached false is a non-null boxed bool, so a stored negative answer is a
                    // hit.
                    return (bool)HttpRuntime.Cache[key];
                }
                else
                {
                    bool value = dal.Exists(UUG_USERCODE);
                    AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetUSER_USERGROUPCacheDependency();
                    // Stored with a 20-minute sliding expiration, so it stays while read at least
                    // once per 20 minutes. The USER_USERGROUP aggregate dependency lets the cache
                    // drop it when that dependency signals a change.
                    Caches.TryAddCache(key, value, dependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
                    return value;
                }
            }
        }

        /// <summary>
        /// 根据主键得到一个对象实体
        /// </summary>
        public Model.USER_USERGROUP GetModel(string UUG_USERCODE)
        {
            if (!Caches.EnableCache)
                return dal.GetModel(UUG_USERCODE);
            else
            {
                string key = basicKey + "Model_" + UUG_USERCODE.ToString();
                // A null model from dal reads back as a miss, so a code with no record is queried
                // from dal on every call.
                if (HttpRuntime.Cache[key] != null)
                {
                    return (Model.USER_USERGROUP)HttpRuntime.Cache[key];
                }
                else
                {
                    Model.USER_USERGROUP value = dal.GetModel(UUG_USERCODE);
                    AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetUSER_USERGROUPCacheDependency();
                    Caches.TryAddCache(key, value, dependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
                    return value;
                }
            }
        }

        /// <summary>
        /// Asks dal for a DataSet selecting count(*) with no condition or order and converts the
        /// first cell of the first row of the first table. With caching on, that number is stored
        /// under basicKey followed by Counts_All, with neither expiration set, until the dependency
        /// fires, the cache evicts it or an entry-clearing call removes it.
        /// </summary>
        public int GetCount()
        {
            if (!Caches.EnableCache)
            {
                DataSet ds = dal.GetDataSet("count(*)", null, null);
                return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            }
            else
            {
                string key = basicKey + "Counts_All";
                if (HttpRuntime.Cache[key] != null)
                    return (int)HttpRuntime.Cache[key];
                else
                {
                    DataSet ds = dal.GetDataSet("count(*)", null, null);
                    int value = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                    AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetUSER_USERGROUPCacheDependency();
                    Caches.TryAddCache(key, value, dependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
                    return value;
                }
            }
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public List<Model.USER_USERGROUP> GetList(string strWhat, string strWhere, string strOrderby)
        {
            if (!Caches.EnableCache)
                return dal.GetList(strWhat, strWhere, strOrderby) as List<Model.USER_USERGROUP>;
            else
            {
                // The three strings are joined with no separator, and a null adds nothing. For
                // example, strWhat *, strWhere X>0 and a null strOrderby give basicKey followed by
                // List_*X>0. GetAllList, passing three nulls, uses basicKey followed by List_.
                string key = basicKey + "List_" + strWhat + strWhere + strOrderby;
                if (HttpRuntime.Cache[key] != null)
                    return (List<Model.USER_USERGROUP>)HttpRuntime.Cache[key];
                else
                {
                    List<Model.USER_USERGROUP> value = dal.GetList(strWhat, strWhere, strOrderby) as List<Model.USER_USERGROUP>;
                    AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetUSER_USERGROUPCacheDependency();
                    // Stored with no absolute or sliding expiration, so it lasts until list
                    // entries are cleared by a write, the dependency fires, or the cache evicts
                    // it.
                    Caches.TryAddCache(key, value, dependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
                    return value;
                }
            }
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.USER_USERGROUP> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.USER_USERGROUP>;
            else
            {
                // For fldSort UUG_USERCODE, sort false, strCondition X>0, pageSize 20 and
                // pageIndex 1 the key is basicKey followed by List_UUG_USERCODE_False_X>0_20_1.
                string key = basicKey + "List_" + fldSort + "_" + sort + "_" + strCondition + "_" + pageSize + "_" + pageIndex;
                if (HttpRuntime.Cache[key] != null)
                {
                    var pageData = (PageData)HttpRuntime.Cache[key];
                    // On a hit the out parameters are taken from the stored PageData, so they
                    // repeat the totals from the first fetch of this page.
                    pageCount = pageData.PageCount;
                    count = pageData.Count;
                    return (List<Model.USER_USERGROUP>)pageData.Data;
                }
                else
                {
                    var l = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.USER_USERGROUP>;
                    PageData pageData = new PageData(l, count, pageCount);
                    AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetUSER_USERGROUPCacheDependency();
                    // A pageIndex of 3 or less is stored at High priority and later pages at
                    // Normal, so under memory pressure later pages are evicted first. For example,
                    // pageIndex 3 gets High and pageIndex 4 gets Normal.
                    if (pageIndex <= 3)
                        Caches.TryAddCache(key, pageData, dependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
                    else
                        Caches.TryAddCache(key, pageData, dependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
                    return l;
                }
            }
        }

		#endregion  BasicMethod

        public DataSet GetGroupByUser(string userCode)
        {
            // Builds a SQL Server DAL object for this call instead of going through the dal field.
            // The result is neither read from nor stored in the cache.
            SQLServerDAL.USER_USERGROUP DAO = new SQLServerDAL.USER_USERGROUP();
             
            return DAO.GetGroupByUser(userCode);
        
        }

        public bool UpdateUserGroup(string[] sqlCommandArray)
        {
            // Passes the whole command array to Deliver on a fresh SQLServerDAL.ORDERDOC object
            // and returns its result. Unlike the write methods above, it clears no cache entries.
            SQLServerDAL.ORDERDOC DAO = new SQLServerDAL.ORDERDOC();

            return DAO.Deliver(sqlCommandArray);

        }

        public List<Model.USER_USERGROUP> GetAllList()
        {
            // Delegates to the three-string GetList with all nulls, so with caching on the result
            // shares that method's key basicKey followed by List_.
            return GetList(null, null, null);
        }
	}
}
