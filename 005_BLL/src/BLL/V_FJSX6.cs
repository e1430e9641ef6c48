/*
 * Business-layer front for customer shift rows that puts an HttpRuntime.Cache layer in front of an
 * IV_FJSX6 from the DataAccess factory. When Caches.EnableCache is off, every read goes straight
 * to the data layer. When it is on, Exists, GetModel, GetAllList and GetList first look up a key
 * built from basicKey, and they store any miss with the dependency from
 * DependencyFacade.GetV_FJSX6CacheDependency. Writes call the data layer first and, when it
 * reports success, use the inherited Remove helpers to clear the cached entries the change can
 * make stale.
 */
using System;
using System.Collections.Generic;
using System.Web;
using DBUtility;
using System.Data.SqlClient;
using Model;
using DALFactory;
using IDAL;
using CacheDependencyFactory;
using System.Web.Caching;


namespace BLL
{
    /// <summary>
    /// 客户班次主表
    /// </summary>
    public class V_FJSX6:RemoveCaches
    {
        /// <summary>
        /// Called on every write and on every cache miss; with caching off, it serves all reads
        /// directly.
        /// </summary>
        private readonly IV_FJSX6 dal = DataAccess.CreateV_FJSX6();

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public V_FJSX6()
            : base("V_FJSX6_")
        { }
        #endregion

        #region 增加

        /// <summary>
        /// 增加一条记录
        /// </summary>
        public string Add(Model.V_FJSX6 model)
        {
            // Caches are cleared only when the data layer returns a non-null reply.
            string replyVal = dal.Add(model);
            //删除相应的缓存数据
            if (Caches.EnableCache && replyVal != null)
            {
                // A new row can change counts, the maximum and any list, so these three groups are
                // removed.
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return replyVal;
        }


        /// <summary>
        /// 向数据表里批量增加记录
        /// </summary>
        /// <param name="l"></param>
        public void Add(List<Model.V_FJSX6> l)
        {
            foreach (Model.V_FJSX6 model in l)
            {
                dal.Add(model);
            }
            // The list, max and count caches are cleared once after the loop, even if every Add
            // failed, because the per-item results are not checked.
            if (Caches.EnableCache)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
        }
        #endregion

        #region 更改

        /// <summary>
        /// 更改一行记录1
        /// </summary>
        public bool Update(Model.V_FJSX6 model)
        {
            bool yesOrNo = dal.Update(model);
            //删除相应的某条记录的缓存数据并更新List数据缓存
            if (Caches.EnableCache && yesOrNo)
            {
                // The entry is keyed by model.DM, so the model must carry the key of the row that
                // was changed.
                RemoveModelCache(model.DM);
                RemoveListCache();
                RemoveCountCache();
            }
            return yesOrNo;
        }

        /// <summary>
        /// 更新一个List数据表里批量批量更新
        /// </summary>
        /// <param name="l"></param>
        public void Update(List<Model.V_FJSX6> l)
        {
            foreach (Model.V_FJSX6 model in l)
            {
                bool yesOrNo = dal.Update(model);
                // Per-row model entries are removed only for rows the data layer reports as
                // updated; lists and counts are removed after the loop in every case.
                if (Caches.EnableCache && yesOrNo)
                    RemoveModelCache(model.DM);
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }
        #endregion

        #region 删除

        #region Cache管理

        /// <summary>
        /// 根据主键id删除表里的一条数据记录
        /// </summary>
        /// <param name="DM"></param>
        public bool Delete(string DM)
        {
            bool yesOrNo = dal.Delete(DM);
            //删除相应的缓存数据
            if (Caches.EnableCache && yesOrNo)
            {
                // Removing a row affects its own Exists and Model entries as well as every
                // aggregate, so all five groups are cleared.
                RemoveExistsCache(DM);
                RemoveModelCache(DM);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return yesOrNo;
        }


        /// <summary>
        /// 删除一个List<string>列表的记录并移除相关缓存
        /// </summary>
        /// <param name="l"></param>
        public void Delete(List<string> l)
        {
            foreach (var DM in l)
            {
                bool yesOrNo = dal.Delete(DM);
                //删除相应的缓存数据
                if (Caches.EnableCache && yesOrNo)
                {
                    RemoveExistsCache(DM);
                    RemoveModelCache(DM);
                }
            }
            // The aggregate caches are cleared once after the loop rather than once per deleted
            // row.
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }
        #endregion

        #endregion

        #region 获取单条数据

        #region Cache管理
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string DM)
        {
            //Cache类使用方法 开始
            if (!Caches.EnableCache)
                return dal.Exists(DM);
            //生成相应的键(因为不用生成EntityKey实体所以用简单的ToString()来生成即可)
            string cacheKey = basicKey + "Exists_" + DM.ToString();
            //判断缓存是否为空(为空则执行if里的方法，从数据库里相应的数据缓存起来有，在运行中从缓存里读取数据)
            if (HttpRuntime.Cache[cacheKey] == null)
            {
                // On a miss, the bool is fetched from the data layer and cached with a 20-minute
                // sliding expiration, so an entry not read for 20 minutes drops out. It also drops
                // out when the dependency changes.
                bool yesOrNo = dal.Exists(DM);
                //添加相应的缓存
                AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetV_FJSX6CacheDependency();//创建自定义的抽象缓存依赖(理解为缓存的生存周期)
                //统一方式添加cache（没有长期的绝对期满时间......用法参看MSDN中的Cache类帮助）
                Caches.TryAddCache(cacheKey, yesOrNo, cacheDependency,
                Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
                return yesOrNo;
            }
            //直接在缓存中取数据返回(if满足则读取缓存进行返回)
            return (bool)HttpRuntime.Cache[cacheKey];
        }

        /// <summary>
        /// 根据表中的所有行的内容构造实体(强类型得到实体)
        /// </summary>
        /// <param name="DM"></param>
        /// <returns></returns>
        public Model.V_FJSX6 GetModel(string DM)
        {
            //Cache类使用方法 开始
            if (!Caches.EnableCache)
                return dal.GetModel(DM);//不启用缓存则直接执行select解决方案返回数据库内容
            //生成相应的键(完成唯一性)
            string cacheKey = basicKey + "Model_" + DM.ToString();
            // These keys differ from the Exists keys only by the Model_ segment, so the same DM
            // can hold both entries without a clash.
            if (HttpRuntime.Cache[cacheKey] == null)
            {
                Model.V_FJSX6 model = dal.GetModel(DM);
                //如果缓存中没有则根据表的信息生成相应的唯一依赖项(指向相应的表在内存中的变化)以防数据发生更新检索到的却是缓存数据)
                AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetV_FJSX6CacheDependency();
                //统一方式添加cache（没有长期的绝对期满时间）
                Caches.TryAddCache(cacheKey, model, cacheDependency,
                    Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
                return model;
            }
            return (Model.V_FJSX6)HttpRuntime.Cache[cacheKey];
        }
        #endregion
        #endregion

        #region 获取List
        #region Cache管理

        /// <summary>
        /// 获取全部记录(使用Cache)
        /// </summary>
        /// <returns></returns>
        public List<Model.V_FJSX6> GetAllList()
        {
            //Cache类使用方法 开始
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.V_FJSX6>;
            //缓存技术
            //生成相应的键(完成唯一性)
            string cacheKey = basicKey + "List_" + "All";
            // The full list is stored with neither absolute nor sliding expiration, so it stays
            // until the dependency changes, it is removed, or the cache evicts it under memory
            // pressure.
            if (HttpRuntime.Cache[cacheKey] == null)
            {
                List<Model.V_FJSX6> l = dal.GetList() as List<Model.V_FJSX6>;
                //如果缓存中没有则根据表的信息生成相应的唯一依赖项(指向相应的表在内存中的变化)以防数据发生更新检索到的却是缓存数据)
                AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetV_FJSX6CacheDependency();
                //统一方式添加cache（没有长期的绝对期满时间）
                Caches.TryAddCache(cacheKey, l, cacheDependency,
                    Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
                return l;
            }
            return (List<Model.V_FJSX6>)HttpRuntime.Cache[cacheKey];
        }

        /// <summary>
        /// 分页获取记录总数(最好每页20条)
        /// </summary>
        /// <param name="strCondition"></param>
        /// <returns></returns>
        public List<Model.V_FJSX6> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            //Cache类使用方法 开始
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.V_FJSX6>;
            //缓存技术
            //生成相应的键(完成唯一性)  // sort.ToString()会变成大写的类型
            string cacheKey = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString(); ;
            // Every argument is part of the key, so each distinct page and filter is cached
            // separately. For example, fldSort DM, sort true, an empty condition, pageSize 20 and
            // pageIndex 2 give basicKey + "List_DM_True__20_2". A hit restores pageCount and count
            // from the cached PageData, so callers get the same totals without a database call.
            if (HttpRuntime.Cache[cacheKey] != null)
            {
                Model.PageData pd = (Model.PageData)HttpRuntime.Cache[cacheKey];
                pageCount = pd.PageCount;
                count = pd.Count;
                return (List<Model.V_FJSX6>)pd.Data;
            }
            //如果缓存中没有则根据表的信息生成相应的唯一依赖项(指向相应的表在内存中的变化)以防数据发生更新检索到的却是缓存数据)
            List<Model.V_FJSX6> l = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.V_FJSX6>;
            // Wraps the page together with its totals so that a later hit can refill both out
            // parameters.
            Model.PageData data = new Model.PageData(l, count, pageCount);
            // Pages with pageIndex up to 3 are stored at High priority, so the cache evicts them
            // later than Normal-priority pages. Neither kind of page expires on a timer.
            AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetV_FJSX6CacheDependency();
            //统一方式添加cache（没有绝对期满时间和滑动期满时间，前3页优先级为High）
            if (pageIndex <= 3) Caches.TryAddCache(cacheKey, data, cacheDependency,
                Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.High, null);
            else Caches.TryAddCache(cacheKey, data, cacheDependency,
                Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
            // The freshly read list is returned directly, whether or not the cache accepted it.
            return l;
        }
        #endregion
        #endregion
    }
}
