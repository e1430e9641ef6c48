/*
 * Fronts DPCategory data access with an optional read cache in System.Web.HttpRuntime.Cache. When
 * Caches.EnableCache is off, every call goes straight to the factory-created dal. When it is on, a
 * read first looks up a key built from basicKey, a kind tag and the arguments; on a miss it loads
 * from dal and stores the result with the DPCategory cache dependency. Writes run the data-layer
 * call first and, on success, clear the cached kinds the change can affect through the
 * RemoveCaches base helpers. The four DpCategory methods at the end use the concrete SQLServerDAL
 * class and run no cache removal.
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
    public class DPCategory : RemoveCaches
    {
        /// <summary>
        /// Created once per instance by DataAccess and shared by all the basic methods.
        /// </summary>
        private readonly IDPCategory dal = DataAccess.CreateDPCategory();

        public DPCategory()
            : base("DPCategory_")
        {
        }
        #region  基本方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.DPCategory model)
        {
            // A return of 0 counts as failure, so caches are cleared only for a nonzero result.
            // Count, max and list entries are cleared because a new row changes them. Per-id model
            // and exists entries are left alone.
            int result = dal.Add(model);
            // remove related caches
            if (Caches.EnableCache && (result != 0))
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
        public void Add(List<Model.DPCategory> l)
        {
            // Caches are cleared once after the loop, whatever each add returned, and even for an
            // empty list.
            foreach (Model.DPCategory model in l)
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
        public bool Update(Model.DPCategory model)
        {
            // On success, the cached model for model.DP_ID is dropped along with the list and
            // count entries. Max and exists entries stay.
            bool result = dal.Update(model);
            // remove related caches
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.DP_ID);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }
        /// <summary>
        /// 批量更新数据
        /// </summary>
        public void Update(List<Model.DPCategory> l)
        {
            bool result;
            foreach (Model.DPCategory model in l)
            {
                // A model entry is dropped only for a row whose update succeeded. List and count
                // entries are cleared once after the loop.
                result = dal.Update(model);
                if (Caches.EnableCache && result)
                    RemoveModelCache(model.DP_ID);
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
        public bool Delete(int DP_ID)
        {

            // On success, the exists and model entries for this id are cleared, plus the list, max
            // and count entries.
            bool result = dal.Delete(DP_ID);
            // remove related caches
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache(DP_ID);
                RemoveModelCache(DP_ID);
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
            bool result;
            foreach (int DP_ID in l)
            {
                // Each id's exists and model entries are removed as its delete succeeds. The
                // shared list, max and count entries are cleared once at the end, even if nothing
                // was deleted.
                result = dal.Delete(DP_ID);
                if (Caches.EnableCache && result)
                {
                    RemoveExistsCache(DP_ID);
                    RemoveModelCache(DP_ID);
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
        public bool Exists(int DP_ID)
        {
            if (!Caches.EnableCache)
                return dal.Exists(DP_ID);

            // Example: DP_ID 7 gives basicKey + "Exists_7". A cached false is a boxed bool, not
            // null, so it still counts as a hit.
            string key = basicKey + "Exists_" + DP_ID.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null) // 检查一下是否有Cache
                return (bool)System.Web.HttpRuntime.Cache[key];

            bool result = dal.Exists(DP_ID);
            var dep = CacheDependencyFactory.DependencyFacade.GetDPCategoryCacheDependency();
            // Stored with no absolute expiry and a 20-minute sliding window. An entry read at
            // least every 20 minutes stays until the dependency fires or the cache evicts it.
            Caches.TryAddCache(key, result, dep, System.Web.Caching.Cache.NoAbsoluteExpiration,
                                TimeSpan.FromMinutes(20),
                                System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.DPCategory GetModel(int DP_ID)
        {
            if (!Caches.EnableCache)
                return dal.GetModel(DP_ID);

            // Keyed per id; for example, DP_ID 7 gives basicKey + "Model_7". It is stored under
            // the same 20-minute sliding rule as Exists.
            string key = basicKey + "Model_" + DP_ID.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null) // 检查一下是否有Cache
                return (Model.DPCategory)System.Web.HttpRuntime.Cache[key];

            Model.DPCategory model = dal.GetModel(DP_ID);
            var dep = CacheDependencyFactory.DependencyFacade.GetDPCategoryCacheDependency();
            Caches.TryAddCache(key, model, dep, System.Web.Caching.Cache.NoAbsoluteExpiration,
                                TimeSpan.FromMinutes(20),
                                System.Web.Caching.CacheItemPriority.Normal, null);

            return model;

        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.DPCategory> GetAllList()
        {
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.DPCategory>;

            // One fixed key holds the whole list. Unlike the per-id entries, it has no sliding
            // expiry and lasts until the dependency fires or the cache evicts it.
            string key = basicKey + "List_All";
            if (System.Web.HttpRuntime.Cache[key] != null) // 检查一下是否有Cache
                return (List<Model.DPCategory>)System.Web.HttpRuntime.Cache[key];

            List <Model.DPCategory> l = dal.GetList() as List<Model.DPCategory>;
            var dep = CacheDependencyFactory.DependencyFacade.GetDPCategoryCacheDependency();
            Caches.TryAddCache(key, l, dep, System.Web.Caching.Cache.NoAbsoluteExpiration,
                                System.Web.Caching.Cache.NoSlidingExpiration,
                                System.Web.Caching.CacheItemPriority.Normal, null);
            return l;
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.DPCategory> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.DPCategory>;

            // Every argument that shapes the page is part of the key. For example, fldSort
            // "DP_ID", sort true, an empty strCondition, pageSize 20 and pageIndex 2 give basicKey
            // + "List_DP_ID_True__20_2".
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_"
                                          + strCondition + "_"
                                          + pageSize.ToString() + "_" + pageIndex.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null) // 检查一下是否有Cache
            {
                // On a hit, both out parameters must be restored from the stored PageData, since
                // C# requires them to be set before returning.
                var pd = (PageData)System.Web.HttpRuntime.Cache[key];
                pageCount = pd.PageCount;
                count = pd.Count;
                return (List<Model.DPCategory>)pd.Data;
            }

            List<Model.DPCategory> l = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.DPCategory>;
            // The rows, total count and page count are cached together, so a later hit can answer
            // all three without the database.
            var pagedata = new PageData(l, count, pageCount);
            // The priority depends only on pageIndex: pageIndex 3 is stored at High, and pageIndex
            // 4 and above at Normal.
            var dep = CacheDependencyFactory.DependencyFacade.GetDPCategoryCacheDependency();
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
        #endregion  基本方法

        /// <summary>
        /// BLL获取所有的商品
        /// </summary>
        /// <returns></returns>
        public DataSet GetAllDpCategory()
        {
            // These four methods build a new SQLServerDAL.DPCategory per call instead of using
            // dal. They run none of the cache removal that Add, Update and Delete do.
            SQLServerDAL.DPCategory s = new SQLServerDAL.DPCategory();          
            return s.GetAllDpCategory();
        }
        /// <summary>
        /// BLL添加商品
        /// </summary>
        /// <returns></returns>
        public bool InsertDpCategory(int DP_FCODE, string DP_NAME, string DP_NOTE, string BYZD1)
        {
            SQLServerDAL.DPCategory s = new SQLServerDAL.DPCategory();
            // The four values are passed through as given, and the bool comes from the data layer.
            return s.InsertDpCategory(DP_FCODE, DP_NAME, DP_NOTE,BYZD1);
        }
        /// <summary>
        /// BLL修改商品
        /// </summary>
        /// <returns></returns>
        public bool UpDateDpCategory(int DP_ID, int DP_FCODE, string DP_NAME, string DP_NOTE, string BYZD1)
        {
            SQLServerDAL.DPCategory s = new SQLServerDAL.DPCategory();
            // DP_ID selects the row, and the remaining values are passed through unchanged.
            return s.UpDateDpCategory(DP_ID, DP_FCODE, DP_NAME, DP_NOTE,BYZD1);
        }
        /// <summary>
        /// BLL删除商品
        /// </summary>
        /// <returns></returns>
        public bool DeleteDpCategory(int DP_ID)
        {
            SQLServerDAL.DPCategory s = new SQLServerDAL.DPCategory();
            return s.DeleteDpCategory(DP_ID);
        }
    }
}
