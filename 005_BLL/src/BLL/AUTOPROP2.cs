/*
 * Wraps the AUTOPROP2 data layer with writes that clear cache entries and reads that first look in
 * the ASP.NET HttpRuntime cache. Every write goes to the data layer first. Only afterwards, when
 * Caches.EnableCache is on and the write reported success, does it drop the model, exists, list,
 * count or max entries that the change could make stale. With caching on, reads build a key from
 * basicKey, a kind tag and the arguments, and return a cached value when one is present. On a miss
 * they return the data-layer result without storing it here. The extension GetList goes straight
 * to the SQL Server class, outside both the factory and the cache.
 */
using CacheDependencyFactory;
using DALFactory;
using Model;
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;


namespace BLL
{
    /// <summary>
    /// AUTOPROP2
    /// </summary>
    public class AUTOPROP2 : RemoveCaches
    {
        /// <summary>
        /// Created through DALFactory, so the concrete data store is chosen there; every basic
        /// method below goes through this one instance.
        /// </summary>
        private readonly IDAL.IAUTOPROP2 dal = DataAccess.CreateAUTOPROP2();
        /// <summary>
        /// Hands the prefix "AUTOPROP2_" to the RemoveCaches base, which supplies basicKey and the
        /// Remove* helpers used below.
        /// </summary>
        public AUTOPROP2() : base("AUTOPROP2_") { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.AUTOPROP2 model)
        {
            // A null id is taken as a failed insert, so the cache is then left untouched.
            string newId = dal.Add(model);
            //删除相关Cache
            if (Caches.EnableCache && null != newId)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return newId;
        }
        public void Add(List<Model.AUTOPROP2> l)
        {
            // The results of dal.Add are ignored, so the caches are cleared once after the loop
            // whenever caching is on, even for an empty list; a null list throws at the foreach.
            foreach (Model.AUTOPROP2 obj in l)
                dal.Add(obj);
            //删除相关Cache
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
        public bool Update(Model.AUTOPROP2 model)
        {
            bool bResult = dal.Update(model);
            //删除相关Cache
            if (Caches.EnableCache && bResult)
            {
                // Only the entry for this AP2_CODE is dropped, along with list and count; exists
                // and max entries are kept, which an update of an existing code leaves valid.
                RemoveModelCache(model.AP2_CODE);
                RemoveListCache();
                RemoveCountCache();
            }
            return bResult;
        }
        public void Update(List<Model.AUTOPROP2> l)
        {
            foreach (Model.AUTOPROP2 obj in l)
            {
                // Each row's model entry is cleared only if its own update succeeded; list and
                // count entries are cleared once after the loop regardless, even when every update
                // failed.
                bool bResult = dal.Update(obj);
                //删除相关Cache
                if ((Caches.EnableCache) && (bResult))
                    RemoveModelCache(obj.AP2_CODE);
            }
            //删除相关Cache
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string AP2_CODE)
        {
            bool bResult = dal.Delete(AP2_CODE);
            //删除相关Cache
            if (Caches.EnableCache && bResult)
            {
                // Delete clears all five kinds, including the exists entry, so a cached true for
                // this code cannot outlive the row.
                RemoveExistsCache(AP2_CODE);
                RemoveModelCache(AP2_CODE);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return bResult;
        }
        public void Delete(List<string> l)
        {
            foreach (string id in l)
            {
                bool bResult = dal.Delete(id);
                //删除相关Cache
                if ((Caches.EnableCache) && (bResult))
                {
                    RemoveExistsCache(id);
                    RemoveModelCache(id);
                }
            }
            //删除相关Cache
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }
        /// <summary>
        /// 得到是否存在
        /// </summary>
        public bool Exists(string AP2_CODE)
        {
            // With caching off the cache is never consulted; with it on, a null AP2_CODE throws
            // NullReferenceException at ToString below.
            if (!Caches.EnableCache)
                return dal.Exists(AP2_CODE);
            //内存缓冲进行优化
            string key = basicKey + "Exists_" + AP2_CODE.ToString();
            //从缓存中返回结果
            if (null != HttpRuntime.Cache[key])
                return (bool)HttpRuntime.Cache[key];
            else
            {
                // On a miss the data-layer answer is returned directly and nothing is added to the
                // cache here.
                bool bResult = dal.Exists(AP2_CODE);
                return bResult;
            }
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.AUTOPROP2 GetModel(string AP2_CODE)
        {
            //内存缓冲进行优化
            if (!Caches.EnableCache)
                return dal.GetModel(AP2_CODE);

            // Example: if basicKey is "AUTOPROP2_", code "A01" gives the key
            // "AUTOPROP2_Model_A01".
            string key = basicKey + "Model_" + AP2_CODE.ToString();
            //从缓存中返回结果
            if (null != HttpRuntime.Cache[key])
                return (Model.AUTOPROP2)HttpRuntime.Cache[key];
            else
            {
                Model.AUTOPROP2 model = dal.GetModel(AP2_CODE);
                return model;
            }
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.AUTOPROP2> GetAllList()
        {
            //内存缓冲进行优化
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.AUTOPROP2>;

            // One fixed key covers the whole unfiltered list; the 'as' cast yields null rather
            // than throwing if the data layer returns a list of another type.
            string key = basicKey + "List_All";
            //从缓存中返回结果
            if (null != HttpRuntime.Cache[key])
                return (List<Model.AUTOPROP2>)HttpRuntime.Cache[key];
            else
            {
                List<Model.AUTOPROP2> l = dal.GetList() as List<Model.AUTOPROP2>;
                return l;
            }
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.AUTOPROP2> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            //内存缓冲进行优化
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.AUTOPROP2>;

            // Every argument is part of the key, so each sort, filter and page is a separate
            // entry; e.g. fldSort "ID", sort true, empty condition, pageSize 20, pageIndex 1 give
            // basicKey + "List_ID_True__20_1".
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            //从缓存中返回结果
            if (null != HttpRuntime.Cache[key])
            {
                // A hit must hold a PageData, which carries the page count and total row count so
                // both out parameters are set without a database call.
                PageData cacheData = (PageData)HttpRuntime.Cache[key];
                pageCount = cacheData.PageCount;
                count = cacheData.Count;
                return (List<Model.AUTOPROP2>)cacheData.Data;
            }
            else
            {
                // On a miss the out values come from the data layer and the page is returned
                // without being stored.
                List<Model.AUTOPROP2> l = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.AUTOPROP2>;
                return l;
            }
        }
        #endregion  BasicMethod
        #region  ExtensionMethod
        public List<Model.AUTOPROP2> GetList(int pageSize, int pageIndex, string TableName, string FieldName, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            // Takes a table and field name besides the usual paging arguments and passes them all
            // to a SQL Server data object made per call, so no caching or cache clearing applies.
            SQLServerDAL.AUTOPROP2 am = new SQLServerDAL.AUTOPROP2();
           return am.GetList(pageSize, pageIndex, TableName, FieldName, fldSort, sort, strCondition, out pageCount, out count) as List<Model.AUTOPROP2>;
        }
        #endregion  ExtensionMethod
    }
}
