/*
 * Business-layer front for CMDDOWNDETAIL records: most calls go to a data-access object from
 * DataAccess.CreateCMDDOWNDETAIL, and when Caches.EnableCache is on, reads are served from
 * HttpRuntime.Cache while writes clear related cached entries afterwards. Read methods share one
 * pattern: build a key from basicKey plus a kind tag and the arguments, return the cached value if
 * present, otherwise query dal and offer the result to Caches.TryAddCache with the table's
 * AggregateCacheDependency. Write methods call dal first and only then invoke the inherited
 * Remove*Cache helpers, so a write that throws leaves the cache as it was. The last three methods
 * pass straight through to the data layer with no caching.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using IDAL;
using DALFactory;
using System.Web;
using System.Web.Caching;

namespace BLL 
{
	public class CMDDOWNDETAIL : RemoveCaches    {
	  /// <summary>
	  /// Created once per instance through the factory; every cached method in this class reads and
	  /// writes through it, while the two DataSet methods at the end build their own SQLServerDAL
	  /// object instead.
	  /// </summary>
	  private readonly ICMDDOWNDETAIL dal = DataAccess.CreateCMDDOWNDETAIL();
	  #region 构造器
	  
	    /// <summary>
	    /// Passes the prefix "CMDDOWNDETAIL_" to the base class; the cache keys below all start
	    /// with the inherited basicKey.
	    /// </summary>
	    public CMDDOWNDETAIL()
            : base("CMDDOWNDETAIL_")
        { }
      #endregion
      #region 通用增删改方法

      /// <summary>
      /// 增加一条数据
      /// </summary>
      /// <param name="model">实体Model</param>
      /// <returns>返回主键ID</returns>
      public string Add(Model.CMDDOWNDETAIL model)
      {
          string CDD_ID = dal.Add(model);
          // Invalidation needs a non-null key back from dal.Add; a null result leaves count, max
          // and list entries untouched, and the key is returned either way.
          if (Caches.EnableCache && CDD_ID != null)
          {
              RemoveCountCache();
              RemoveMaxCache();
              RemoveListCache();
          }
          return CDD_ID;
      }

      /// <summary>
      /// 批量增加数据
      /// </summary>
      public void Add(List<Model.CMDDOWNDETAIL> l)
      {
          // Return values from dal.Add are ignored here, so the entries below are cleared once
          // after the loop whether or not any row was added; an empty list still clears them.
          foreach (var model in l)
              dal.Add(model);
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
      /// <param name="model">实体Model</param>
      /// <returns></returns>
      public bool Update(Model.CMDDOWNDETAIL model)
      {
          bool Result = dal.Update(model);
          // A successful update clears the model entry for model.CDD_ID plus list and count
          // entries; max and exists entries are left alone.
          if (Caches.EnableCache && Result)
          {
              RemoveModelCache(model.CDD_ID);
              RemoveListCache();
              RemoveCountCache();
          }
          return Result;
      }

      /// <summary>
      /// 批量更新数据
      /// </summary>
      public void Update(List<Model.CMDDOWNDETAIL> l)
      {
          foreach (var model in l)
          {
              // Model entries are cleared row by row only for updates that report success, while
              // list and count entries are cleared once after the loop regardless.
              bool Result = dal.Update(model);
              if (Caches.EnableCache && Result)
                  RemoveModelCache(model.CDD_ID);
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
      /// <param name="CDD_ID">主键ID</param>
      /// <returns></returns>
      public bool Delete(string CDD_ID)
      {
          bool Result = dal.Delete(CDD_ID);
          // Delete clears the most: the exists and model entries for this ID as well as list, max
          // and count entries, but only when dal.Delete returns true.
          if (Caches.EnableCache && Result)
          {
              RemoveExistsCache(CDD_ID);
              RemoveModelCache(CDD_ID);
              RemoveListCache();
              RemoveMaxCache();
              RemoveCountCache();
          }
          return Result;
      }

      /// <summary>
      /// 批量删除
      /// </summary>
      /// <param name="l">主键ID列表</param>
      public void Delete(List<string> l)
      {
          // Per-ID entries are cleared inside the loop for each successful delete; the shared
          // list, max and count entries once afterwards, even if every delete failed.
          foreach (var CDD_ID in l)
          {
              bool Result = dal.Delete(CDD_ID);
              if (Caches.EnableCache && Result)
              {
                  RemoveExistsCache(CDD_ID);
                  RemoveModelCache(CDD_ID);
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
      /// <param name="CDD_ID"></param>
      /// <returns></returns>
      public bool Exists(string CDD_ID)
      {
          if (!Caches.EnableCache)
              return dal.Exists(CDD_ID);
          string _key = basicKey + "Exists_" + 
            CDD_ID.ToString();
          // HttpRuntime.Cache returns null for a missing key; a cached false is a boxed non-null
          // object, so negative answers are also served from the cache.
          if (HttpRuntime.Cache[_key] != null)
              return (bool)HttpRuntime.Cache[_key];
          bool _value = dal.Exists(CDD_ID);
          AggregateCacheDependency ad = CacheDependencyFactory.DependencyFacade.GetCMDDOWNDETAILCacheDependency();
          // Passes a 20-minute sliding expiration and no absolute expiration, along with the table
          // dependency.
          Caches.TryAddCache(_key, _value, ad, System.Web.Caching.Cache.NoAbsoluteExpiration, 
              TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
          return _value;
      }

     /// <summary>
     /// 得到一个对象实体
     /// </summary>
     /// <param name="CDD_ID"></param>
     /// <returns></returns>
      public Model.CMDDOWNDETAIL GetModel(string CDD_ID)
      {
          if (!Caches.EnableCache)
               return dal.GetModel(CDD_ID);
          // Key is basicKey + "Model_" + ID, e.g. ID "A01" gives basicKey + "Model_A01"; Update
          // and Delete pass the same ID to RemoveModelCache.
          string _key = basicKey + "Model_" + 
            CDD_ID.ToString();
          if (HttpRuntime.Cache[_key] != null)
              return (Model.CMDDOWNDETAIL)HttpRuntime.Cache[_key];
          Model.CMDDOWNDETAIL _value = dal.GetModel(CDD_ID);
          AggregateCacheDependency ad = CacheDependencyFactory.DependencyFacade.GetCMDDOWNDETAILCacheDependency();
          Caches.TryAddCache(_key, _value, ad, System.Web.Caching.Cache.NoAbsoluteExpiration, 
              TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
          return _value;
      }
      
      /// <summary>
      /// 得到所有对象列表
      /// </summary>
      public List<Model.CMDDOWNDETAIL> GetAllList()
      {
          // The as cast yields null rather than throwing if dal.GetList returns something other
          // than a List<Model.CMDDOWNDETAIL>.
          if (!Caches.EnableCache)
              return dal.GetList() as List<Model.CMDDOWNDETAIL>;
          string _key = basicKey + "List_All";
          if (HttpRuntime.Cache[_key] != null)
              return (List<Model.CMDDOWNDETAIL>)HttpRuntime.Cache[_key];
          List<Model.CMDDOWNDETAIL> _value = dal.GetList() as List<Model.CMDDOWNDETAIL>;
          AggregateCacheDependency ad = CacheDependencyFactory.DependencyFacade.GetCMDDOWNDETAILCacheDependency();
          // Unlike Exists and GetModel, the full list is passed no sliding expiration, only the
          // table dependency.
          Caches.TryAddCache(_key, _value, ad, System.Web.Caching.Cache.NoAbsoluteExpiration, 
              System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
          return _value;
      }

      /// <summary>
      /// 分页查询
      /// </summary>
      /// <param name="pageSize">页容量</param>
      /// <param name="pageIndex">页码</param>
      /// <param name="fldSort">排序字段名</param>
      /// <param name="sort">true升序，false降序</param>
      /// <param name="strCondition">查询条件</param>
      /// <param name="pageCount">返回页总数</param>
      /// <param name="count">返回记录总数</param>
      /// <returns>返回List</returns>
      public List<Model.CMDDOWNDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
      {
          if (!Caches.EnableCache)
              return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.CMDDOWNDETAIL>;
          // Key joins every argument that changes the result, e.g. fldSort "ID", sort true,
          // strCondition "", pageSize 20, pageIndex 2 gives basicKey + "List_ID_True__20_2";
          // String.Concat turns a null argument into an empty segment.
          string _key = String.Concat(basicKey, "List_", fldSort, "_", sort.ToString(), "_", strCondition, "_", pageSize.ToString(), "_",pageIndex.ToString());
          if (HttpRuntime.Cache[_key] != null)
          {
              // The hit path restores both out values from the cached PageData, so callers see the
              // same totals as the query that filled it.
              Model.PageData p = (Model.PageData)HttpRuntime.Cache[_key];
              pageCount = p.PageCount;
              count = p.Count;
              return (List<Model.CMDDOWNDETAIL>)p.Data;
          }
          List<Model.CMDDOWNDETAIL> _value = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.CMDDOWNDETAIL>;
          // PageData bundles the page with count and pageCount so the two out values can be
          // replayed on later hits.
          Model.PageData pd = new Model.PageData(_value,count, pageCount);
          AggregateCacheDependency ad = CacheDependencyFactory.DependencyFacade.GetCMDDOWNDETAILCacheDependency();
          // Pages 3 and below, including 0 or negative indexes, get High priority and later pages
          // Normal, e.g. pageIndex 4 is cached at Normal.
          if(pageIndex>3)
              Caches.TryAddCache(_key, pd, ad, System.Web.Caching.Cache.NoAbsoluteExpiration, 
                  System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
          else
              Caches.TryAddCache(_key, pd, ad, System.Web.Caching.Cache.NoAbsoluteExpiration, 
                  System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.High, null);
          return _value;
      }
#endregion
        //执行带有SqlDataReader的sql语句,获取SqlDataReader
        public SqlDataReader GetModelList(string CDD_ID)
        {
            // Returns the open SqlDataReader from dal unchanged and uncached; the caller must
            // close it.
            return dal.GetModelList(CDD_ID);
        }
        public DataSet GetCMDDOWNDETAIL(string CDD_ID)
        {
            // Builds a new SQLServerDAL.CMDDOWNDETAIL directly rather than using dal, so the
            // factory and the cache are bypassed; the next method does the same.
            return new SQLServerDAL.CMDDOWNDETAIL().GetCMDDOWNDETAIL(CDD_ID);
        }
        public DataSet GetCMDDOWNDETAILWithoutColorSize(string CDD_ID)
        {
            return new SQLServerDAL.CMDDOWNDETAIL().GetCMDDOWNDETAILWithoutColorSize(CDD_ID);
        }
    }
}
