/*
 * Business-layer front for IntergalTypeSet records keyed by InergalTypeId, using a
 * write-then-invalidate and read-through cache scheme. Reads check HttpRuntime.Cache under a key
 * derived from basicKey, fall back to dal, and hand the result to Caches.TryAddCache with the
 * table's AggregateCacheDependency; all caching is skipped when Caches.EnableCache is off. Besides
 * keyed and paged reads it offers a cached row count through dal.GetDataSet and a free-form list
 * query whose arguments go straight to dal. GetAllList funnels into that list query with null
 * arguments, and the static GetSysInterTypeSet builds a fresh instance to read that same list.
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
	public class IntergalTypeSet : RemoveCaches    {
	  /// <summary>
	  /// Factory-built data access object used by every method of the instance; GetSysInterTypeSet
	  /// reaches it through a new instance.
	  /// </summary>
	  private readonly IIntergalTypeSet dal = DataAccess.CreateIntergalTypeSet();
	  #region 构造器
	  
	    public IntergalTypeSet()
            : base("IntergalTypeSet_")
        { }
      #endregion
      #region 通用增删改方法

      /// <summary>
      /// 增加一条数据
      /// </summary>
      /// <param name="model">实体Model</param>
      /// <returns>返回主键ID</returns>
      public string Add(Model.IntergalTypeSet model)
      {
          string InergalTypeId = dal.Add(model);
          // Cache entries are cleared only when dal.Add returns a non-null ID; the returned ID is
          // passed back whether or not caching is on.
          if (Caches.EnableCache && InergalTypeId != null)
          {
              RemoveCountCache();
              RemoveMaxCache();
              RemoveListCache();
          }
          return InergalTypeId;
      }

      /// <summary>
      /// 批量增加数据
      /// </summary>
      public void Add(List<Model.IntergalTypeSet> l)
      {
          // Results of dal.Add are discarded, so count, max and list entries are cleared once
          // after the loop even if no row was added.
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
      public bool Update(Model.IntergalTypeSet model)
      {
          bool Result = dal.Update(model);
          // Clears the model entry for model.InergalTypeId and the list and count entries after a
          // successful update; exists and max entries are not touched.
          if (Caches.EnableCache && Result)
          {
              RemoveModelCache(model.InergalTypeId);
              RemoveListCache();
              RemoveCountCache();
          }
          return Result;
      }

      /// <summary>
      /// 批量更新数据
      /// </summary>
      public void Update(List<Model.IntergalTypeSet> l)
      {
          foreach (var model in l)
          {
              // Per-row model entries are cleared only for updates that return true; list and
              // count are cleared once after the loop regardless of results.
              bool Result = dal.Update(model);
              if (Caches.EnableCache && Result)
                  RemoveModelCache(model.InergalTypeId);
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
      /// <param name="InergalTypeId">主键ID</param>
      /// <returns></returns>
      public bool Delete(string InergalTypeId)
      {
          bool Result = dal.Delete(InergalTypeId);
          // Only a successful delete clears the exists and model entries for this ID plus list,
          // max and count entries.
          if (Caches.EnableCache && Result)
          {
              RemoveExistsCache(InergalTypeId);
              RemoveModelCache(InergalTypeId);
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
          // Each successful delete clears that ID's exists and model entries; shared entries are
          // cleared once at the end, even for an empty list.
          foreach (var InergalTypeId in l)
          {
              bool Result = dal.Delete(InergalTypeId);
              if (Caches.EnableCache && Result)
              {
                  RemoveExistsCache(InergalTypeId);
                  RemoveModelCache(InergalTypeId);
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
      /// <param name="InergalTypeId"></param>
      /// <returns></returns>
      public bool Exists(string InergalTypeId)
      {
          if (!Caches.EnableCache)
              return dal.Exists(InergalTypeId);
          string _key = basicKey + "Exists_" + 
            InergalTypeId.ToString();
          // A stored false is a boxed bool and so non-null, meaning negative lookups are also
          // answered from the cache.
          if (HttpRuntime.Cache[_key] != null)
              return (bool)HttpRuntime.Cache[_key];
          bool _value = dal.Exists(InergalTypeId);
          AggregateCacheDependency ad = CacheDependencyFactory.DependencyFacade.GetIntergalTypeSetCacheDependency();
          // Exists and GetModel entries get a 20-minute sliding expiration; the count and list
          // entries below get none.
          Caches.TryAddCache(_key, _value, ad, System.Web.Caching.Cache.NoAbsoluteExpiration, 
              TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
          return _value;
      }

     /// <summary>
     /// 得到一个对象实体
     /// </summary>
     /// <param name="InergalTypeId"></param>
     /// <returns></returns>
      public Model.IntergalTypeSet GetModel(string InergalTypeId)
      {
          if (!Caches.EnableCache)
               return dal.GetModel(InergalTypeId);
          string _key = basicKey + "Model_" + 
            InergalTypeId.ToString();
          if (HttpRuntime.Cache[_key] != null)
              return (Model.IntergalTypeSet)HttpRuntime.Cache[_key];
          // The dal.GetModel result is offered to the cache as returned, keyed by basicKey +
          // "Model_" + InergalTypeId, e.g. ID "3" gives basicKey + "Model_3".
          Model.IntergalTypeSet _value = dal.GetModel(InergalTypeId);
          AggregateCacheDependency ad = CacheDependencyFactory.DependencyFacade.GetIntergalTypeSetCacheDependency();
          Caches.TryAddCache(_key, _value, ad, System.Web.Caching.Cache.NoAbsoluteExpiration, 
              TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
          return _value;
      }
      public int GetCount()
      {
          DataSet ds = null;
          if (!Caches.EnableCache)
          {
              // The data layer is asked for count(*) with no condition or order, and the count is
              // read from the first cell of the first row of the first table.
              ds = dal.GetDataSet("count(*)", null, null);
              return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
          }
          // One key covers the whole table, since this count takes no filter.
          string _key = basicKey + "Counts_All";
          if (HttpRuntime.Cache[_key] != null)
              return (int)HttpRuntime.Cache[_key];
          ds = dal.GetDataSet("count(*)", null, null);
          int _value = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
          AggregateCacheDependency ad = CacheDependencyFactory.DependencyFacade.GetIntergalTypeSetCacheDependency() ;
          Caches.TryAddCache(_key, _value, ad, System.Web.Caching.Cache.NoAbsoluteExpiration, 
              System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
          return _value;
      }

      /// <summary>
      /// 得到对象列表
      /// </summary>
      /// <param name="strWhat">查询字段</param>
      /// <param name="strWhere">查询条件（where语句）</param>
      /// <param name="strOrderby">order by语句（不含order by）</param>
      public List<Model.IntergalTypeSet> GetList(string strWhat ,string strWhere, string strOrderby)
      {
          if (!Caches.EnableCache)
              return dal.GetList( strWhat,strWhere,strOrderby) as List<Model.IntergalTypeSet>;
          // Arguments are appended with no separator, e.g. strWhat "*", strWhere "A=1", strOrderby
          // "B" give basicKey + "List_*A=1B"; null arguments add nothing, so GetAllList's call
          // yields basicKey + "List_".
          string _key = basicKey + "List_" + strWhat + strWhere + strOrderby;
          if (HttpRuntime.Cache[_key] != null)
              return (List<Model.IntergalTypeSet>)HttpRuntime.Cache[_key];
          // strWhat, strWhere and strOrderby reach dal unchanged.
          List<Model.IntergalTypeSet> _value = dal.GetList( strWhat,strWhere,strOrderby) as List<Model.IntergalTypeSet>;
          AggregateCacheDependency ad = CacheDependencyFactory.DependencyFacade.GetIntergalTypeSetCacheDependency();
          // No sliding expiration here, only the table dependency, as with the count.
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
      public List<Model.IntergalTypeSet> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
      {
          if (!Caches.EnableCache)
              return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.IntergalTypeSet>;
          // e.g. pageSize 10, pageIndex 1, fldSort "Id", sort false and an empty condition give
          // basicKey + "List_Id_False__10_1".
          string _key = String.Concat(basicKey, "List_", fldSort, "_", sort.ToString(), "_", strCondition, "_", pageSize.ToString(), "_",pageIndex.ToString());
          if (HttpRuntime.Cache[_key] != null)
          {
              // Out parameters must be assigned on every path, so the hit path copies them from
              // the cached PageData.
              Model.PageData p = (Model.PageData)HttpRuntime.Cache[_key];
              pageCount = p.PageCount;
              count = p.Count;
              return (List<Model.IntergalTypeSet>)p.Data;
          }
          List<Model.IntergalTypeSet> _value = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.IntergalTypeSet>;
          Model.PageData pd = new Model.PageData(_value,count, pageCount);
          AggregateCacheDependency ad = CacheDependencyFactory.DependencyFacade.GetIntergalTypeSetCacheDependency();
          // Early pages are stored at High priority and pages after 3 at Normal, e.g. pageIndex 3
          // is High, pageIndex 5 Normal.
          if(pageIndex>3)
              Caches.TryAddCache(_key, pd, ad, System.Web.Caching.Cache.NoAbsoluteExpiration, 
                  System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
          else
              Caches.TryAddCache(_key, pd, ad, System.Web.Caching.Cache.NoAbsoluteExpiration, 
                  System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.High, null);
          return _value;
      }
      
      /// <summary>
      /// 得到所有对象列表
      /// </summary>
      public List<Model.IntergalTypeSet> GetAllList()
      {
          // Passes null for all three arguments, so the result shares the cache entry keyed
          // basicKey + "List_".
          return GetList(null, null, null);
      }
      #endregion
        //获取当前使用积分类型
        public static Model.IntergalTypeSet GetSysInterTypeSet()
        {
            // A new instance is needed because the method is static; it is built by the same
            // constructor, so it passes the same prefix to the base class.
            IntergalTypeSet _SysWLIntergalTypeSet = new IntergalTypeSet();
            Model.IntergalTypeSet wm = null;
            // The loop keeps overwriting wm, so the last item of the list is returned, e.g. rows
            // A, B, C give C; an empty list returns null.
            foreach (Model.IntergalTypeSet item in _SysWLIntergalTypeSet.GetAllList())
                wm = item;
            return wm;
        }
      
    }
}
