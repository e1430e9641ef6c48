/*
 * Business class for InergalExtend rows that reads through the ASP.NET runtime cache and also
 * fills it on misses. Each read builds a key from basicKey and its arguments. On a miss it calls
 * the data layer, stores the result with the AggregateCacheDependency from CacheDependencyFactory,
 * and returns it. Writes call the data layer and then, only when caching is on and the write
 * succeeded, clear the affected groups through the inherited RemoveCaches helpers. Exists and
 * GetModel entries expire after 20 idle minutes; count and list entries have no expiry and rely on
 * the dependency and on that clearing.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Model;
namespace BLL
{
    /// <summary>
    /// 业务逻辑类InergalExtend 的摘要说明。
    /// </summary>
    public class InergalExtend : RemoveCaches
    {
        /// <summary>
        /// Data-access object created by DALFactory and used by every method here.
        /// </summary>
        private readonly IDAL.IInergalExtend dal = DALFactory.DataAccess.CreateInergalExtend();
        /// <summary>
        /// Gives "InergalExtend_" to the RemoveCaches base; the keys built below start with
        /// basicKey.
        /// </summary>
        public InergalExtend()
            : base("InergalExtend_")
        {

        }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.InergalExtend model)
        {
            // A null id means the insert failed, and then no cache group is cleared.
            string re = dal.Add(model);
            if (Caches.EnableCache && re != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return re;
        }
        /// <summary>
        /// 批量增加数据库纪录
        /// </summary>
        /// <param name="l">数据库实体列表</param>
        public void Add(List<Model.InergalExtend> l)
        {
            // Insert results are not checked. Count, max and list are cleared after the loop when
            // caching is on, even if the list was empty.
            foreach (Model.InergalExtend model in l)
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
        public bool Update(Model.InergalExtend model)
        {
            bool re = dal.Update(model);
            if (Caches.EnableCache && re)
            {
                // The stale entity under this InergalCarId is cleared along with lists and count.
                // Max and exists are not cleared on update.
                RemoveModelCache(model.InergalCarId);
                RemoveListCache();
                RemoveCountCache();

            }
            return re;
        }
        /// <summary>
        /// 批量更新一组数据
        /// </summary>
        /// <param name="l"></param>
        public void Update(List<Model.InergalExtend> l)
        {
            foreach (Model.InergalExtend model in l)
            {
                    // The per-row model entry is cleared only for successful updates. List and
                    // count are cleared once at the end.
                    bool re = dal.Update(model);
                    if (Caches.EnableCache && re)
                        RemoveModelCache(model.InergalCarId);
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
        public bool Delete(string InergalCarId)
        {
            bool re = dal.Delete(InergalCarId);
            if (Caches.EnableCache && re)
            {
                // A successful delete clears the exists and model entries for this id and all
                // three shared groups.
                RemoveExistsCache(InergalCarId);
                RemoveModelCache(InergalCarId);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return re;
        }
        /// <summary>
        /// 删除多条数据
        /// </summary>
        public void Delete(List<string> l)
        {
            foreach (string InergalCarId in l)
            {
                // Failed deletes keep their per-id entries. The shared groups are cleared after
                // the loop either way.
                bool re = dal.Delete(InergalCarId);
                if (Caches.EnableCache && re)
                {
                    RemoveExistsCache(InergalCarId);
                    RemoveModelCache(InergalCarId);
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
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string InergalCarId)
        {
            if (!Caches.EnableCache)
                return dal.Exists(InergalCarId);
            // For id "7" the key is basicKey + "Exists_7". A null id throws at ToString when
            // caching is on.
            string key = basicKey + "Exists_" + InergalCarId.ToString();
            object obj = System.Web.HttpRuntime.Cache[key];
            if (obj != null)
                return (bool)obj;
            else
            {
                bool cacheobj = dal.Exists(InergalCarId);
                System.Web.Caching.AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetInergalExtendCacheDependency();
                // Stored with the InergalExtend dependency and a 20-minute sliding expiry, so an
                // entry that is not read for 20 minutes drops out. The boxed bool is unboxed on
                // the hit path.
                Caches.TryAddCache(key, cacheobj, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
                return cacheobj;
            }
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.InergalExtend GetModel(string InergalCarId)
        {
            if (!Caches.EnableCache)
                return dal.GetModel(InergalCarId);
            string key = basicKey + "Model_" + InergalCarId.ToString();
            object obj = System.Web.HttpRuntime.Cache[key];
            if (obj != null)
                return (Model.InergalExtend)obj;
            else
            {
                // Filled on a miss the same way as Exists, with the dependency and a 20-minute
                // sliding expiry.
                Model.InergalExtend cacheobj = dal.GetModel(InergalCarId);
                System.Web.Caching.AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetInergalExtendCacheDependency();
                Caches.TryAddCache(key, cacheobj, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
                return cacheobj;
            }
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetCount()
        {

            if (!Caches.EnableCache)
            {
                // Asks for a DataSet selecting count(*) with null where and order arguments, then
                // reads the first cell of the first row. Convert.ToInt32 accepts whatever numeric
                // type the provider returns there.
                DataSet ds = dal.GetDataSet("count(*)", null, null);
                return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            }
            // The total is kept under "Counts_All". When it is stored below, it has neither an
            // absolute nor a sliding expiry.
            string key = basicKey + "Counts_All";
            object obj = System.Web.HttpRuntime.Cache[key];
            if (obj != null)
            {
                return (int)obj;
            }
            else
            {
                DataSet ds = dal.GetDataSet("count(*)", null, null);
                int cacheobj = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                System.Web.Caching.AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetInergalExtendCacheDependency();
                Caches.TryAddCache(key, cacheobj, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
                return cacheobj;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.InergalExtend> GetList(string strWhat, string strWhere, string strOrderby)
        {
            if (!Caches.EnableCache)
                return dal.GetList(strWhat, strWhere, strOrderby) as List<Model.InergalExtend>;

            // Parts are joined with no separator, so strWhat "*", strWhere "Id>5" and strOrderby
            // "Id" give basicKey + "List_*Id>5Id". Null parts add nothing to the key.
            string key = basicKey + "List_" + strWhat + strWhere + strOrderby;
            object obj = System.Web.HttpRuntime.Cache[key];
            if (obj != null)
                return (List<Model.InergalExtend>)obj;
            else
            {
                List<Model.InergalExtend> cacheobj = dal.GetList(strWhat, strWhere, strOrderby) as List<Model.InergalExtend>;
                System.Web.Caching.AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetInergalExtendCacheDependency();
                Caches.TryAddCache(key, cacheobj, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
                return cacheobj;
            }
        }
        /// <summary>
        /// 获得数据分页列表
        /// </summary>
        public List<Model.InergalExtend> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.InergalExtend>;
            // With fldSort "Id", sort false, strCondition "", pageSize 20 and pageIndex 2, the key
            // is basicKey + "List_Id_False__20_2".
            string key = basicKey + "List_" + fldSort + "_" + sort + "_" + strCondition + "_" + pageSize + "_" + pageIndex;
            object obj = System.Web.HttpRuntime.Cache[key];
            if (obj != null)
            {
                Model.PageData p = (Model.PageData)obj;
                pageCount = p.PageCount;
                count = p.Count;
                return (List<Model.InergalExtend>)p.Data;
            }

            else
            {
                List<Model.InergalExtend> cacheobj = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.InergalExtend>;
                // The page is wrapped with its totals so that a later hit can restore both out
                // parameters without a query.
                Model.PageData p = new Model.PageData(cacheobj, count, pageCount);

                System.Web.Caching.AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetInergalExtendCacheDependency();
                // Pages with pageIndex 3 or below are added with High priority and later pages
                // with Normal. For example, page 2 gets High and page 4 gets Normal.
                if (pageIndex <= 3)
                    Caches.TryAddCache(key, p, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
                else
                    Caches.TryAddCache(key, p, dependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);

                // Returns the list itself, not the PageData wrapper that was cached.
                return cacheobj;
            }
        }

        /// <summary>
        /// 获得数据表
        /// </summary>
        public List<Model.InergalExtend> GetAllList()
        {
            // The null arguments add nothing to the key, so this call shares the basicKey +
            // "List_" entry with GetList(null, null, null). How the nulls shape the query is up to
            // the data layer.
            return GetList(null, null, null);
        }

        #endregion  BasicMethod
    }
}
