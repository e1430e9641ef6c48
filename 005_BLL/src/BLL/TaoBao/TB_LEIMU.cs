/*
 * Business-layer access to TaoBao TB_LEIMU records keyed by the integer MID, wrapping a DAL object
 * with an HttpRuntime.Cache layer. Writes go to the DAL first; then, if Caches.EnableCache is on,
 * the inherited Remove* helpers are called for the count, max, list, Model and Exists entries the
 * write touches. Each read looks up a key built from basicKey, a kind tag and the arguments. On a
 * miss it loads from the DAL and offers the result to Caches.TryAddCache with the aggregate
 * dependency from DependencyFacade. Exists and Model entries also have a 20-minute sliding expiry,
 * list entries have no time limit, and early pages of paged lists get higher priority.
 */
using System;
using System.Collections.Generic;
using System.Web.Caching;
using CacheDependencyFactory;
using System.Web;
using Model;
using DBUtility;//请先添加引用
namespace BLL.TaoBao
{
	/// <summary>
	/// TB_LEIMU
	/// </summary>
	public class TB_LEIMU : RemoveCaches
	{
		/// <summary>
		/// Every method goes through this DAL object, which DALFactory creates.
		/// </summary>
		private readonly IDAL.TaoBao.ITB_LEIMU dal=DALFactory.DataAccess.CreateTaoBaoTB_LEIMU();
        /// <summary>
        /// Hands the prefix "TaoBao_TB_LEIMU_" to the base class; keys below start with the
        /// inherited basicKey.
        /// </summary>
        public TB_LEIMU() : base("TaoBao_TB_LEIMU_") { }
		#region  BasicMethod
		
		#region AddDataPOJO

        /// <summary>
        /// 增加数据,完毕后去除相关缓存,如有ID则返回
        /// </summary>
        public int Add(Model.TaoBao.TB_LEIMU model)
		{
			// The DAL returns the new MID, and 0 is taken to mean nothing was inserted; in that
			// case the caches stay as they are and 0 is returned.
			int id = dal.Add(model);     
            if (Caches.EnableCache && id != 0)//如果启用了缓存则移除下层所有相关数据
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
			return id;
		}


        /// <summary>
        /// 增加一批数据 来源于list中的POJO
        /// </summary>
        public void Add(List<Model.TaoBao.TB_LEIMU> l)
        {
            // Rows are inserted one at a time and the returned ids are ignored.
            foreach (Model.TaoBao.TB_LEIMU model in l)
            {
                dal.Add(model);       
            }
            // These caches are cleared after the loop whenever caching is on, even for an empty
            // list.
            if (Caches.EnableCache)//如果启用了缓存则移除相关数据
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
        }
		
		#endregion  ExtensionMethod

		#region UpdateDataPOJO
        /// <summary>
        ///  根据主键，更新一条数据
        /// </summary>
        public bool Update(Model.TaoBao.TB_LEIMU model)
        {
            // Nothing is cleared when the DAL reports the update failed.
            bool result = dal.Update(model);
            if (Caches.EnableCache && result)//如果启用了缓存则移除相关数据
            {
                // Clears the Model entry for this MID plus the list and count caches; Exists and
                // max entries are kept.
                RemoveModelCache(model.MID);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }


        /// <summary>
        ///  根据主键，更新一批数据
        /// </summary>
        public void Update(List<Model.TaoBao.TB_LEIMU> l)
        {
            foreach (Model.TaoBao.TB_LEIMU model in l)
            {
                bool result = dal.Update(model);
                // There are no braces here, so the if guards only the RemoveModelCache call on the
                // next line.
                if (Caches.EnableCache && result)//如果启用了缓存则移除相关数据
                RemoveModelCache(model.MID);      
            }
            // The shared list and count caches are cleared once after all rows are processed.
            if (Caches.EnableCache)//如果启用了缓存则移除相关数据
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }
		#endregion  ExtensionMethod

		#region DeleteDataPOJO

        /// <summary>
        ///  删除一条数据
        /// </summary>
        public bool Delete(int MID)
        {
            // Deleting a record clears its Exists and Model entries as well as the list, max and
            // count caches.
            bool result = dal.Delete(MID);
            if (Caches.EnableCache && result)//如果启用了缓存则移除相关数据
            {
                RemoveExistsCache(MID);
                RemoveModelCache(MID);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
        }


        /// <summary>
        /// 删除一批数据
        /// </summary>
        public void Delete(List<int> l)
        {
            foreach (int MID in l)
            {
                // A failed delete in the loop leaves that MID's entries alone, but the shared
                // caches below are still cleared.
                bool result = dal.Delete(MID);
                if (Caches.EnableCache && result)//如果启用了缓存则移除相关数据
                {
                    RemoveExistsCache(MID);
                    RemoveModelCache(MID);
                }
            }
            if (Caches.EnableCache)//如果启用了缓存则移除相关数据
            {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }
		#endregion  ExtensionMethod

		#region GetCacheDataPOJO

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int MID)
        {
            if (!Caches.EnableCache)
                return dal.Exists(MID);
            else
            {
                // For example, MID 42 gives basicKey + "Exists_42".
                string key = basicKey + "Exists_" + MID.ToString();
                // The cache indexer returns null for a missing key, so a cached false is still a
                // hit.
                if (HttpRuntime.Cache[key] != null)
                    return (bool)HttpRuntime.Cache[key];
                else
                {
                    // A false answer is cached too, so repeated checks for an absent MID stop
                    // reaching the DAL until the entry expires or is removed.
                    bool existsObject = dal.Exists(MID);
                    AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_LEIMUCacheDependency();
                    // A 20-minute sliding expiry: every read within 20 minutes of the previous one
                    // keeps the entry alive, and the dependency can drop it earlier.
                    Caches.TryAddCache(key, existsObject, aggregateCacheDependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
                                    
                    return existsObject;
                }
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.TaoBao.TB_LEIMU GetModel(int MID)
        {
            if (!Caches.EnableCache)
                return dal.GetModel(MID);
            else
            {
                // For example, MID 42 gives basicKey + "Model_42", separate from its Exists key.
                string key = basicKey + "Model_" + MID.ToString();
                if (HttpRuntime.Cache[key] != null)
                    return (Model.TaoBao.TB_LEIMU)HttpRuntime.Cache[key];
                else
                {
                    Model.TaoBao.TB_LEIMU model = dal.GetModel(MID);
                    AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_LEIMUCacheDependency();
                    // Uses the same dependency and 20-minute sliding expiry as Exists.
                    Caches.TryAddCache(key, model, aggregateCacheDependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
                                    
                    return model;
                }
            }
        }

        /// <summary>
        /// 获得所有数据列表
        /// </summary>
        public List<Model.TaoBao.TB_LEIMU> GetAllList()
        {
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.TaoBao.TB_LEIMU>;
            else
            {
                // One fixed key for the full list, which the list-cache removal in every write
                // path targets.
                string key = basicKey + "List_All";
                if (HttpRuntime.Cache[key] != null)
                    return (List<Model.TaoBao.TB_LEIMU>)HttpRuntime.Cache[key];
                else
                {
                    List<Model.TaoBao.TB_LEIMU> list = dal.GetList() as List<Model.TaoBao.TB_LEIMU>;                
                    AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_LEIMUCacheDependency();
                    // No sliding expiry here: the full list stays until its dependency fires, it
                    // is removed, or memory pressure evicts it.
                    Caches.TryAddCache(key, list, aggregateCacheDependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
                                    
                    return list;
                }
            }
        }

        /// <summary>
        /// 获取数据列表
        /// </summary>
        public List<Model.TaoBao.TB_LEIMU> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.TaoBao.TB_LEIMU>;
            else
            {
                // Key example: fldSort "MID", sort false, condition "A", pageSize 10, pageIndex 1
                // give basicKey + "List_MID_False_A_10_1".
                string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
                if (HttpRuntime.Cache[key] != null)
                {
                    // The cached PageData carries the totals, which are copied back into the out
                    // parameters.
                    PageData pageData = (PageData)HttpRuntime.Cache[key];
                    pageCount = pageData.PageCount;
                    count = pageData.Count;
                    return (List<Model.TaoBao.TB_LEIMU>)pageData.Data;
                }
                else
                {
                    List<Model.TaoBao.TB_LEIMU> list = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.TaoBao.TB_LEIMU>;
                    // The page and its totals are wrapped together so that a later hit can restore
                    // pageCount and count without the DAL.
                    PageData pageData = new PageData(list, count, pageCount);
                    AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetTaoBaoTB_LEIMUCacheDependency();

					// Pages with pageIndex up to 3 are stored at High priority, so under memory
					// pressure ASP.NET evicts them after Normal items. For example, pageIndex 3 is
					// stored High and pageIndex 4 Normal.
					if (pageIndex <= 3)
                        Caches.TryAddCache(key, pageData, aggregateCacheDependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.High, null);
										else
                                        Caches.TryAddCache(key, pageData, aggregateCacheDependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
                                    
                    return list;
                }
            }
        }
		#endregion Cache Data POJO

		#endregion  BasicMethod
	}
}
