/*
 * Business-layer front for V_FJSX1 rows keyed by the string DM, following a read-through and
 * write-then-invalidate cache scheme. Writes go to the factory-built dal first and, if
 * Caches.EnableCache is on, then call the inherited Remove*Cache helpers for the entries the
 * change can affect. Reads look up HttpRuntime.Cache under a key built from basicKey, a kind tag
 * and the arguments, and on a miss query dal and pass the result to Caches.TryAddCache along with
 * the dependency from GetV_FJSX1CacheDependency. With caching off, every method is a straight call
 * to dal.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using IDAL;
using DALFactory;
using System.Web;
using System.Web.Caching;

namespace BLL 
{
	public class V_FJSX1 : RemoveCaches    {
	  /// <summary>
	  /// All methods read and write through this one factory-built object; there are no direct
	  /// SQLServerDAL calls in this class.
	  /// </summary>
	  private readonly IV_FJSX1 dal = DataAccess.CreateV_FJSX1();
	  #region 构造器
	  
	    /// <summary>
	    /// The "V_FJSX1_" prefix goes to the base class; keys here all start with the inherited
	    /// basicKey.
	    /// </summary>
	    public V_FJSX1()
            : base("V_FJSX1_")
        { }
      #endregion
      #region 通用增删改方法

      /// <summary>
      /// 增加一条数据
      /// </summary>
      /// <param name="model">实体Model</param>
      /// <returns>返回主键ID</returns>
      public string Add(Model.V_FJSX1 model)
      {
          string DM = dal.Add(model);
          // A null DM from dal.Add skips invalidation; otherwise count, max and list entries are
          // cleared, and DM is returned either way.
          if (Caches.EnableCache && DM != null)
          {
              RemoveCountCache();
              RemoveMaxCache();
              RemoveListCache();
          }
          return DM;
      }

      /// <summary>
      /// 批量增加数据
      /// </summary>
      public void Add(List<Model.V_FJSX1> l)
      {
          // The batch ignores each dal.Add result and clears shared entries once after the loop,
          // even if the list is empty.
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
      public bool Update(Model.V_FJSX1 model)
      {
          bool Result = dal.Update(model);
          // Update clears the DM's model entry along with list and count, but not max or exists,
          // and only if dal.Update reports success.
          if (Caches.EnableCache && Result)
          {
              RemoveModelCache(model.DM);
              RemoveListCache();
              RemoveCountCache();
          }
          return Result;
      }

      /// <summary>
      /// 批量更新数据
      /// </summary>
      public void Update(List<Model.V_FJSX1> l)
      {
          foreach (var model in l)
          {
              // Each successful row clears its own model entry; list and count are cleared once at
              // the end whatever the results.
              bool Result = dal.Update(model);
              if (Caches.EnableCache && Result)
                  RemoveModelCache(model.DM);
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
      /// <param name="DM">主键ID</param>
      /// <returns></returns>
      public bool Delete(string DM)
      {
          bool Result = dal.Delete(DM);
          // A successful delete clears the exists and model entries for DM and the list, max and
          // count entries.
          if (Caches.EnableCache && Result)
          {
              RemoveExistsCache(DM);
              RemoveModelCache(DM);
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
          foreach (var DM in l)
          {
              bool Result = dal.Delete(DM);
              // Per-DM entries are cleared only for deletes that return true.
              if (Caches.EnableCache && Result)
              {
                  RemoveExistsCache(DM);
                  RemoveModelCache(DM);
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
      /// <param name="DM"></param>
      /// <returns></returns>
      public bool Exists(string DM)
      {
          if (!Caches.EnableCache)
              return dal.Exists(DM);
          // DM "X1" gives key basicKey + "Exists_X1"; Delete passes the same DM to
          // RemoveExistsCache.
          string _key = basicKey + "Exists_" + 
            DM.ToString();
          // Since the cached value is a boxed bool, false is non-null and counts as a hit just
          // like true.
          if (HttpRuntime.Cache[_key] != null)
              return (bool)HttpRuntime.Cache[_key];
          bool _value = dal.Exists(DM);
          AggregateCacheDependency ad = CacheDependencyFactory.DependencyFacade.GetV_FJSX1CacheDependency();
          // 20-minute sliding expiration plus the V_FJSX1 dependency; the full and paged lists
          // below get no sliding expiration.
          Caches.TryAddCache(_key, _value, ad, System.Web.Caching.Cache.NoAbsoluteExpiration, 
              TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
          return _value;
      }

     /// <summary>
     /// 得到一个对象实体
     /// </summary>
     /// <param name="DM"></param>
     /// <returns></returns>
      public Model.V_FJSX1 GetModel(string DM)
      {
          if (!Caches.EnableCache)
               return dal.GetModel(DM);
          string _key = basicKey + "Model_" + 
            DM.ToString();
          if (HttpRuntime.Cache[_key] != null)
              return (Model.V_FJSX1)HttpRuntime.Cache[_key];
          // On a miss the model from dal is offered to the cache under basicKey + "Model_" + DM
          // and returned.
          Model.V_FJSX1 _value = dal.GetModel(DM);
          AggregateCacheDependency ad = CacheDependencyFactory.DependencyFacade.GetV_FJSX1CacheDependency();
          Caches.TryAddCache(_key, _value, ad, System.Web.Caching.Cache.NoAbsoluteExpiration, 
              TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
          return _value;
      }
      
      /// <summary>
      /// 得到所有对象列表
      /// </summary>
      public List<Model.V_FJSX1> GetAllList()
      {
          if (!Caches.EnableCache)
              return dal.GetList() as List<Model.V_FJSX1>;
          // The fixed tag "List_All" keeps the full list apart from paged keys, which add sort,
          // condition and page segments after "List_".
          string _key = basicKey + "List_All";
          if (HttpRuntime.Cache[_key] != null)
              return (List<Model.V_FJSX1>)HttpRuntime.Cache[_key];
          List<Model.V_FJSX1> _value = dal.GetList() as List<Model.V_FJSX1>;
          AggregateCacheDependency ad = CacheDependencyFactory.DependencyFacade.GetV_FJSX1CacheDependency();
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
      public List<Model.V_FJSX1> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
      {
          if (!Caches.EnableCache)
              return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.V_FJSX1>;
          // e.g. fldSort "DM", sort true, strCondition "", pageSize 50, pageIndex 4 give basicKey
          // + "List_DM_True__50_4".
          string _key = String.Concat(basicKey, "List_", fldSort, "_", sort.ToString(), "_", strCondition, "_", pageSize.ToString(), "_",pageIndex.ToString());
          if (HttpRuntime.Cache[_key] != null)
          {
              Model.PageData p = (Model.PageData)HttpRuntime.Cache[_key];
              pageCount = p.PageCount;
              // Both out values come from the cached PageData, keeping totals consistent with the
              // stored page.
              count = p.Count;
              return (List<Model.V_FJSX1>)p.Data;
          }
          List<Model.V_FJSX1> _value = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.V_FJSX1>;
          Model.PageData pd = new Model.PageData(_value,count, pageCount);
          AggregateCacheDependency ad = CacheDependencyFactory.DependencyFacade.GetV_FJSX1CacheDependency();
          // pageIndex 4 and above is cached at Normal priority, pages 3 and below at High.
          if(pageIndex>3)
              Caches.TryAddCache(_key, pd, ad, System.Web.Caching.Cache.NoAbsoluteExpiration, 
                  System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
          else
              Caches.TryAddCache(_key, pd, ad, System.Web.Caching.Cache.NoAbsoluteExpiration, 
                  System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.High, null);
          return _value;
      }
#endregion
	}
}
