/*
 * Business-layer access to ProductUpDown records keyed by SPDM, adding an optional
 * HttpRuntime.Cache layer over the factory-made data-access object. Reads check
 * Caches.EnableCache, look up a key built from basicKey, a kind tag and the arguments, and on a
 * miss load from dal and store the result with the dependency from
 * GetProductUpDownCacheDependency. Writes call dal first and then drop the cached entries the
 * change can affect, through the Remove*Cache helpers inherited from RemoveCaches. The extension
 * methods at the end bypass both cache and factory and return DataSets from
 * SQLServerDAL.ProductUpDown.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;
using DBUtility;
using System.Data.SqlClient;
using Model;
using IDAL;
using DALFactory;

namespace BLL
{
	/// <summary>
	/// ProductUpDown 的摘要说明
	/// </summary>
    public class ProductUpDown : RemoveCaches
    {
        private readonly IProductUpDown dal = DALFactory.DataAccess.CreateProductUpDown();
		/// <summary>
		/// Passes the ProductUpDown_ prefix to RemoveCaches, whose removal helpers the write
		/// methods below rely on.
		/// </summary>
		public ProductUpDown():base("ProductUpDown_")
		{}
		#region  BasicMethod
        #region Add Remove

        /// <summary>
        /// 增加一条数据
        /// </summary>
		public string Add(Model.ProductUpDown model)
		{
			string retval = dal.Add(model);
            // A null return from dal.Add leaves the cache alone; otherwise count, max and list
            // entries are dropped because a new row can change all three, while single-row Exists
            // and Model entries are kept.
            if (Caches.EnableCache && retval != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
			return retval;
		}

        public void Add(List<Model.ProductUpDown> l)
        {
            foreach (var item in l)
            {
                dal.Add(item);
            }
            // The batch version clears the shared entries once after the loop, whatever each
            // dal.Add returned.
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
		public bool Update(Model.ProductUpDown model)
		{
			bool retval = dal.Update(model);
            // An update touches the row and lists that may contain it, so the model entry for this
            // SPDM, the lists and the count are removed; exists and max entries stay.
            if (Caches.EnableCache && retval)
            {
                RemoveModelCache(model.SPDM);
                RemoveListCache();
                RemoveCountCache();
            }
			return retval;
		}
        public void Update(List<Model.ProductUpDown> l)
        {
            foreach (var item in l)
            {
                // Model entries are dropped per successful item; list and count are cleared once
                // after the loop, even when no item succeeded.
                bool retval = dal.Update(item);
                if (Caches.EnableCache && retval)
                    RemoveModelCache(item.SPDM);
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
		public bool Delete(string SPDM)
		{
			
			bool retval = dal.Delete(SPDM);
            // Delete clears every kind of entry: exists and model for this SPDM, plus the shared
            // list, max and count entries.
            if (Caches.EnableCache && retval)
            {
                RemoveExistsCache(SPDM);
                RemoveModelCache(SPDM);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
			return retval;
		}

        public void Delete(List<string> l)
        {
            foreach (var item in l)
            {
                bool retval = dal.Delete(item);
                if (Caches.EnableCache && retval)
                {
                    RemoveExistsCache(item);
                    RemoveModelCache(item);
                }
            }

            // Shared entries are cleared once after all deletes rather than per item.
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
		public bool Exists(string SPDM)
		{
            if (!Caches.EnableCache)
                return dal.Exists(SPDM);
            // For SPDM A01 the key is basicKey followed by Exists_A01.
            string cachekey = this.basicKey + "Exists_" + SPDM.ToString();
            // A cached false is a boxed bool and so non-null, meaning negative answers are served
            // from the cache as well as positive ones.
            if (HttpRuntime.Cache[cachekey] != null)
                return (bool)(HttpRuntime.Cache[cachekey]);
            bool retval = dal.Exists(SPDM);
            var vdf = CacheDependencyFactory.DependencyFacade.GetProductUpDownCacheDependency();
            // With a 20-minute sliding expiry, an entry read at least once every 20 minutes is not
            // expired by time; the dependency or a Remove*Cache call can still drop it.
            Caches.TryAddCache(cachekey, retval, vdf, Cache.NoAbsoluteExpiration,
                TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return retval;
		}
        #endregion
        #region Read Model

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.ProductUpDown GetModel(string SPDM)
        {
            if (!Caches.EnableCache)
                return dal.GetModel(SPDM);

            // Model entries use their own Model_ tag so they can be removed apart from the Exists_
            // entry for the same SPDM.
            string cachekey = this.basicKey + "Model_" + SPDM.ToString();
            if (HttpRuntime.Cache[cachekey] != null)
                return (Model.ProductUpDown)(HttpRuntime.Cache[cachekey]);
            Model.ProductUpDown model = dal.GetModel(SPDM);
            var vdf = CacheDependencyFactory.DependencyFacade.GetProductUpDownCacheDependency();
            Caches.TryAddCache(cachekey, model, vdf, Cache.NoAbsoluteExpiration,
                TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return model;
        }
        #endregion
        #region GetList

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.ProductUpDown> GetAllList()
        {
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.ProductUpDown>;
            // The full list has one fixed key and no time-based expiry, so it lasts until
            // RemoveListCache, the dependency or cache trimming removes it.
            string cachekey = this.basicKey + "List_All";
            if (HttpRuntime.Cache[cachekey] != null)
                return (List<Model.ProductUpDown>)(HttpRuntime.Cache[cachekey]);
            List<Model.ProductUpDown> list = dal.GetList() as List<Model.ProductUpDown>;
            var vdf = CacheDependencyFactory.DependencyFacade.GetProductUpDownCacheDependency();
            Caches.TryAddCache(cachekey, list, vdf, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
            return list;
        }
        public List<Model.ProductUpDown> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.ProductUpDown>;
            // Every argument that changes the result is in the key: sort field SPDM, sort true,
            // empty condition, page size 20 and page 2 give basicKey + List_SPDM_True__20_2.
            string cachekey = this.basicKey + "List_" + fldSort + "_" + sort.ToString() + "_"
                + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            // On a hit, pageCount and count are restored from the cached PageData, so callers get
            // the same out values as from the database.
            if (HttpRuntime.Cache[cachekey] != null)
            {
                Model.PageData pd = (Model.PageData)(HttpRuntime.Cache[cachekey]);
                pageCount = pd.PageCount;
                count = pd.Count;
                return (List<Model.ProductUpDown>)pd.Data;
            }
            List<Model.ProductUpDown> list = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.ProductUpDown>;
            // Bundles the page with count and pageCount so a later hit can restore all three.
            Model.PageData p = new Model.PageData(list, count, pageCount);
            var vdf = CacheDependencyFactory.DependencyFacade.GetProductUpDownCacheDependency();
            // Pages with index 3 or lower are stored at High priority and tend to outlast later
            // pages when the cache trims under memory pressure.
            if (pageIndex <= 3)
                Caches.TryAddCache(cachekey, p, vdf, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.High, null);
            else
                Caches.TryAddCache(cachekey, p, vdf, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
            return list;
        }
       
        #endregion
		#endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 获取一个商品的信息
        /// </summary>
        public DataSet GetProductByProductId(string productId)
        {
            // These extension queries are never cached, so each call reaches the data layer.
            return (new SQLServerDAL.ProductUpDown()).GetProductByProductId(productId);
        }
        /// <summary>
        /// 获取一个商品的信息
        /// </summary>
        public DataSet GetProduct(string productId)
        {
            return (new SQLServerDAL.ProductUpDown()).GetProduct(productId);
        }
        /// <summary>
        /// 获取商品的有效颜色信息
        /// </summary>
        public DataSet GetColorByProductIdAndIsUp(string productId)
        {
            return (new SQLServerDAL.ProductUpDown()).GetColorByProductIdAndIsUp(productId);
        }
         /// <summary>
        /// 获取商品的有效尺码信息
        /// </summary>
        public DataSet GetSizeByProductIdAndColorAndIsUP(string productId,string colorCode)
        {
            return (new SQLServerDAL.ProductUpDown()).GetSizeByProductIdAndColorAndIsUP(productId,colorCode);
        }
        /// <summary>
        /// 获取商品信息，完全信息
        /// </summary>
        public DataSet GetProductsStatistics(int startIndex, int pageSize, string where, out int recordCount)
        {
            return (new SQLServerDAL.ProductUpDown()).GetProductsStatistics(startIndex,pageSize,where, out recordCount);
        }

        /// <summary>
        /// 获取商品信息
        /// </summary>
        public DataSet GetProductsStatisticsWithoutColorSize(int startIndex, int pageSize, string where, out int recordCount)
        {
            return (new SQLServerDAL.ProductUpDown()).GetProductsStatisticsWithoutColorSize(startIndex, pageSize, where, out recordCount);
        }
        /// <summary>
        /// 获取该商品的颜色和尺码
        /// </summary>
        public DataSet GetProductUpDownModal(string productId,string colorCode,string sizeCode)
        {
            return (new SQLServerDAL.ProductUpDown()).GetProductUpDownModal(productId,colorCode,sizeCode);
        }

        /// <summary>
        /// 获取该商品的颜色和尺码组合清单
        /// </summary>
        public DataSet GetProductUpDownModalByProductId(string productId)
        {
            return (new SQLServerDAL.ProductUpDown()).GetProductUpDownModalByProductId( productId);
        }
        #endregion  ExtensionMethod
    }
}
