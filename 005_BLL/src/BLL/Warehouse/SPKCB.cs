/*
 * Business-layer wrapper for stock records keyed by the string CKDM. It adds HttpRuntime read
 * caching and write-time invalidation around a factory-created data-access object, and also passes
 * through several stock queries that bypass the cache. Cached reads build keys from the inherited
 * basicKey and store dal results with the SPKCB cache dependency. Writes call dal, then clear the
 * matching entry kinds when caching is on. Two of the methods construct SQLServerDAL.SPKCB
 * directly instead of using the factory field.
 */
using System;  
using System.Data;  
using System.Collections.Generic;  
using DALFactory;
using Model;
using System.Web;
using System.Web.Caching;

namespace BLL
{
  public class SPKCB : RemoveCaches
  {
		/// <summary>
		/// Factory-chosen data-access object used by the cached CRUD methods and three of the stock
		/// queries.
		/// </summary>
		private readonly IDAL.ISPKCB dal=DALFactory.DataAccess.CreateSPKCB();
    /// <summary>
    /// Gives the base class the "SPKCB_" prefix for this table's cache entries.
    /// </summary>
    public SPKCB() : base("SPKCB_") { }
		#region  BasicMethod

    /// <summary>
    /// 增加一条数据
    /// </summary>
    public string Add(Model.SPKCB model)
    {
      string result = dal.Add(model);
      // For this table, Add returns a string, and null is taken as failure, so caches are cleared
      // only for a non-null result.
      if (Caches.EnableCache && result != null)
      {
        RemoveCountCache();
        RemoveMaxCache();
        RemoveListCache();
      }
      return result;
    }
    /// <summary>
    /// 批量增加数据
    /// </summary>
    public void Add(List<Model.SPKCB> l)
    {
      // Individual Add results are discarded; the shared entries are cleared after the loop
      // whether or not any insert succeeded.
      foreach (Model.SPKCB model in l)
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
    public bool Update(Model.SPKCB model)
    {
      bool result = dal.Update(model);
      if (Caches.EnableCache && result)
      {
        // Model entries are keyed by CKDM, so the updated record's cached copy is dropped along
        // with the list and count entries.
        RemoveModelCache(model.CKDM);
        RemoveListCache();
        RemoveCountCache();

      }
      return result;
    }
    /// <summary>
    /// 批量更新数据
    /// </summary>
    public bool Update(List<Model.SPKCB> l)
    {
      // Starts true, so an empty list returns true.
      bool all = true;
      foreach (Model.SPKCB model in l)
      {
        // dal.Update runs before the && on the next line is evaluated, so every model is attempted
        // even after a failure. For example, results true, false and true still make three calls
        // and return false.
        bool result = dal.Update(model);
        if (Caches.EnableCache && result)
          RemoveModelCache(model.CKDM);
        all = all && result;
      }
      if (Caches.EnableCache)
      {
        RemoveListCache();
        RemoveCountCache();
      }
      return all;
    }
    /// <summary>
    /// 删除一条数据
    /// </summary>
    public bool Delete(string CKDM)
    {
      // On success, all entry kinds are cleared, including Exists_CKDM, which would otherwise keep
      // answering true.
      bool result = dal.Delete(CKDM);
      if (Caches.EnableCache && result)
      {
        RemoveExistsCache(CKDM);
        RemoveModelCache(CKDM);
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
      foreach (string CKDM in l)
      {
        // Deletes each code on its own; per-code entries go only for deletes that succeeded, and
        // the shared entries go once at the end.
        bool result = dal.Delete(CKDM);
        if (Caches.EnableCache && result)
        {
          RemoveExistsCache(CKDM);
          RemoveModelCache(CKDM);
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
		public bool Exists(string CKDM)
		{
			if(!Caches.EnableCache)
				return dal.Exists(CKDM);
			string cachekey = basicKey + "Exists_"+CKDM;
			// Because the boxed bool is never null, both true and false are served from the cache
			// once stored.
			if(HttpRuntime.Cache[cachekey]!=null)
				return (bool)HttpRuntime.Cache[cachekey];
      bool result = dal.Exists(CKDM);
			var dependency = CacheDependencyFactory.DependencyFacade.GetSPKCBCacheDependency();
			// Sliding 20 minutes: each read within the window extends the entry's life.
			Caches.TryAddCache(cachekey, result, dependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
			return result;
    }
    /// <summary>
    /// 得到一个对象实体
    /// </summary>
    public Model.SPKCB GetModel(string CKDM)
    {
      if (!Caches.EnableCache)
        return dal.GetModel(CKDM);
      string cachekey = basicKey + "Model_" + CKDM;
      if (HttpRuntime.Cache[cachekey] != null)
        return (Model.SPKCB)HttpRuntime.Cache[cachekey];
      Model.SPKCB result = dal.GetModel(CKDM);
      var dependency = CacheDependencyFactory.DependencyFacade.GetSPKCBCacheDependency();
      Caches.TryAddCache(cachekey, result, dependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
      return result;
    }
    /// <summary>
    /// 获得数据列表
    /// </summary>
    public List<Model.SPKCB> GetAllList()
    {
      if (!Caches.EnableCache)
        return dal.GetList() as List<Model.SPKCB>;
      string cachekey = basicKey + "List_All";
      if (HttpRuntime.Cache[cachekey] != null)
        return (List<Model.SPKCB>)HttpRuntime.Cache[cachekey];
      List<Model.SPKCB> result = dal.GetList() as List<Model.SPKCB>;
      var dependency = CacheDependencyFactory.DependencyFacade.GetSPKCBCacheDependency();
      // Stored without time-based expiry; the entry stays until it is invalidated by a write, its
      // dependency fires or it is evicted.
      Caches.TryAddCache(cachekey, result, dependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
      return result;
    }
    /// <summary>
    /// 方法：获取分页后的实体列表
    /// </summary>
    /// <param name="pageSize">分页大小</param>
    /// <param name="pageIndex">页码</param>
    /// <param name="fldSort">排序显示字段</param>
    /// <param name="sort">排序方式</param>
    /// <param name="strCondition">查询的条件字符串</param>
    /// <param name="pageCount">总页数</param>
    /// <param name="count">总行数</param>
    /// <returns>实体列表</returns>
    public List<Model.SPKCB> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
    {
      if (!Caches.EnableCache)
        return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.SPKCB>;
      // Key example: fldSort "CKDM", sort false, condition "", size 50, page 1 give basicKey +
      // "List_CKDM_False__50_1". An empty condition leaves a double underscore.
      string cachekey = basicKey + "List_" + fldSort + "_" + sort + "_" + strCondition + "_" + pageSize + "_" + pageIndex;
      if (HttpRuntime.Cache[cachekey] != null)
      {
        // A hit restores pageCount and count from the stored PageData instead of querying.
        PageData pageData = (PageData)HttpRuntime.Cache[cachekey];
        pageCount = pageData.PageCount;
        count = pageData.Count;
        return (List<Model.SPKCB>)pageData.Data;
      }
      List<Model.SPKCB> result = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.SPKCB>;
      PageData newPageData = new PageData(result, count, pageCount);
      // Pages 1–3 are added at High priority and later pages at Normal, so the earliest pages are
      // kept longer under memory pressure.
      var dependency = CacheDependencyFactory.DependencyFacade.GetSPKCBCacheDependency();
      //靠前的页以高优先级加入缓存
      if (pageIndex > 3)
        Caches.TryAddCache(cachekey, newPageData, dependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
      else
        Caches.TryAddCache(cachekey, newPageData, dependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.High, null);
      return result;
    }
		#endregion  BasicMethod

    /// <summary>获取门店加入多仓库时的库存信息</summary>
    public string OC_Product_StockCount(string where, string check)
    {
      // This and the stock queries below go straight to the data-access layer: nothing is cached,
      // and no cache entries are cleared.
      return dal.OC_Product_StockCount(where, check);
    }
    /// <summary>获取门店加入多仓库时的库存信息</summary>
    public DataTable OC_Product_StockListBywhere(int start, int pagesize, string by, string where, int flag, string quantityWhere)
    {
      return dal.OC_Product_StockListBywhere(start, pagesize, by, where, flag, quantityWhere);
    }

    /// <summary>获取门店加入多仓库时的库存信息</summary>
    public DataTable OC_Product_Stocks_KWDM()
    {
      return dal.OC_Product_Stocks_KWDM();
    }

    /// <summary>计算可用库存量</summary>
    public string OC_Product_KEYONG_Stocks(string where)
    {
      return dal.OC_Product_KEYONG_Stocks(where);
    }
    /// <summary>
    /// 判断购物车商品在指定仓库库位的库存
    /// </summary>
    public void OrderCart_SPKCJUDGE(string cartid, string ckdm, string kwdm, out string result)
    {
       // Uses a new SQLServerDAL.SPKCB rather than the factory dal field, so this call is bound to
       // that implementation whatever CreateSPKCB returns. The outcome comes back through the out
       // parameter.
       new SQLServerDAL.SPKCB().OrderCart_SPKCJUDGE(cartid, ckdm, kwdm,out result);
    }

    /// <summary>
    /// 获取商品库存信息
    /// </summary>
    public DataSet GetProductStockByProductIdAndCKKWDM(string productId, string ckdm, string kwdm)
    {
      // Also instantiates SQLServerDAL.SPKCB directly and returns its DataSet uncached.
      return new SQLServerDAL.SPKCB().GetProductStockByProductIdAndCKKWDM(productId, ckdm, kwdm);
    }


  }
}
