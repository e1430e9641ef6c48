/*
 * Puts an HttpRuntime cache layer, tied to a cache dependency, in front of the TaoBao
 * TB_MUBANProps data-access object, keyed by the integer MID. Writes go to dal and, when
 * Caches.EnableCache is on and the write reports success, call the inherited removal helpers.
 * Reads check the cache first and, on a miss, load from dal and store the result with an
 * AggregateCacheDependency from DependencyFacade. Single values get a 20-minute sliding expiry,
 * lists none, and paged lists a priority that depends on the page index.
 */
using System;
using System.Collections.Generic;
using IDAL.TaoBao;
using DALFactory;
using System.Web;
using System.Web.Caching;
using CacheDependencyFactory;
 
namespace BLL.TaoBao
{
	/// <summary>
	/// TB_MUBANProps
	/// </summary>
	public class TB_MUBANProps:RemoveCaches
	{
        /// <summary>
        /// Created by the TaoBao-specific factory method; every method uses this one instance.
        /// </summary>
        private readonly ITB_MUBANProps dal = DataAccess.CreateTaoBaoTB_MUBANProps();
		/// <summary>
		/// The prefix "TaoBao_TB_MUBANProps_" also becomes the start of basicKey-based keys used
		/// below.
		/// </summary>
		public TB_MUBANProps():base("TaoBao_TB_MUBANProps_") 
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
        public int Add(Model.TaoBao.TB_MUBANProps model)
		{
            // Here the add result is an int, and 0 counts as failure: count, max and list entries
            // are cleared only for a non-zero result.
            int result = dal.Add(model);
            //读取缓存开关，移除相关缓存，防止缓存污染
            if (Caches.EnableCache && result != 0)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;

        }
        /// <summary>
        /// 批量增加数据(手机2011-03-29新增)
        /// </summary>
        public void Add(List<Model.TaoBao.TB_MUBANProps> l)
        {
            foreach (Model.TaoBao.TB_MUBANProps model in l)
            {
                // Each int result is ignored, so a zero for one model still leads to the shared
                // removals below.
                dal.Add(model);
            }
            //读取缓存开关，移除相关缓存，防止缓存污染
            if (Caches.EnableCache)
            {
                // Once per batch, whenever caching is on, regardless of the individual add
                // results.
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
        public bool Update(Model.TaoBao.TB_MUBANProps model)
		{
			// The key for the single-model entry comes from model.MID, so the model must carry the
			// id of the row it updates.
			bool result=dal.Update(model);
            if (Caches.EnableCache && result)
            {
                //移除单体缓存
                RemoveModelCache(model.MID);
                //移除相关缓存
                RemoveListCache();
                // The max entry is not cleared on update.
                RemoveCountCache();
            }
            return result;
		}
        /// <summary>
        /// 批量更新数据(手机2011-03-29新增)
        /// </summary>
        public void Update(List<Model.TaoBao.TB_MUBANProps> l)
        {
            foreach (Model.TaoBao.TB_MUBANProps model in l)
            {
                // Rows that dal reports as not updated keep their cached model entries.
                bool result = dal.Update(model);
                if (Caches.EnableCache && result)
                {
                    //移除单体缓存
                    RemoveModelCache(model.MID);
                }
            }
            //读取缓存开关，移除相关缓存，防止缓存污染
            if (Caches.EnableCache)
            {
                //移除相关缓存
                RemoveListCache();
                RemoveCountCache();
            }
        }

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int MID)
		{
			
			// All five kinds of entry are dropped, but only when dal confirms the delete.
			bool result=dal.Delete(MID);
            //读取缓存开关，移除相关缓存
            if (Caches.EnableCache && result)
            {
                //移除某对象主键缓存
                RemoveExistsCache(MID);
                //移除单体缓存
                RemoveModelCache(MID);
                //移除相关缓存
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
            foreach (int value in l)
            {
                // Failed deletes leave that MID's entries alone; the loop keeps going through the
                // rest of the list.
                bool result = dal.Delete(value);
                //读取缓存开关，移除相关缓存
                if (Caches.EnableCache && result)
                {
                    //移除某对象主键缓存
                    RemoveExistsCache(value);
                    //移除单体缓存
                    RemoveModelCache(value);
                }
            }
            //读取缓存开关，移除相关缓存
            if (Caches.EnableCache)
            {
                //移除相关缓存
                RemoveListCache();
                // List, max and count entries are cleared once after the loop when caching is on.
                RemoveMaxCache();
                RemoveCountCache();
            }
        }


        #endregion  BasicMethod

		#region  ExtensionMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int MID)
		{
            // Built from an int, so there is no null case here. MID 7 gives basicKey + "Exists_7".
            string key = basicKey + "Exists_" + MID.ToString();
            //判断是否启用缓存
            if (!Caches.EnableCache)
                return dal.Exists(MID);
            //从缓存取数据
            if (System.Web.HttpRuntime.Cache[key] != null)
                return (bool)System.Web.HttpRuntime.Cache[key];
            //数据库取数据
            bool result = dal.Exists(MID);
            //获取缓存依赖项
            AggregateCacheDependency dp = DependencyFacade.GetTaoBaoTB_MUBANPropsCacheDependency();
            //写入缓存
            Caches.TryAddCache(key, result, dp, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal);
            // A false answer is cached too. For example, Exists(7) returning false is kept under
            // "Exists_7" for up to 20 minutes after its last read, unless Delete, the dependency
            // or eviction removes it first.
            return result;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.TaoBao.TB_MUBANProps GetModel(int MID)
		{
            // Model entry key; MID 7 gives basicKey + "Model_7", which Update and Delete clear for
            // that MID.
            string key = basicKey + "Model_" + MID.ToString();
            //判断是否启用缓存
            if (!Caches.EnableCache)
                return dal.GetModel(MID);
            //从缓存取数据
            if (System.Web.HttpRuntime.Cache[key] != null)
                return (Model.TaoBao.TB_MUBANProps)System.Web.HttpRuntime.Cache[key];
            //数据库取数据
            Model.TaoBao.TB_MUBANProps result = dal.GetModel(MID);
            //获取缓存依赖项
            AggregateCacheDependency dp = DependencyFacade.GetTaoBaoTB_MUBANPropsCacheDependency();
            //写入缓存
            Caches.TryAddCache(key, result, dp, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal);
            // The loaded model goes through TryAddCache with the same 20-minute sliding expiry and
            // dependency as Exists.
            return result;
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.TaoBao.TB_MUBANProps> GetAllList()
        {
            // Single shared key for the full list.
            string key = basicKey + "List_All";
            //判断是否启用缓存
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.TaoBao.TB_MUBANProps>;
            //从缓存取数据
            if (System.Web.HttpRuntime.Cache[key] != null)
                return (List<Model.TaoBao.TB_MUBANProps>)System.Web.HttpRuntime.Cache[key];
            //数据库取数据
            List<Model.TaoBao.TB_MUBANProps> result = dal.GetList() as List<Model.TaoBao.TB_MUBANProps>;
            //获取缓存依赖项
            AggregateCacheDependency dp = DependencyFacade.GetTaoBaoTB_MUBANPropsCacheDependency();
            //写入缓存
            Caches.TryAddCache(key, result, dp, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal);
            // Unlike the single-row reads, no sliding expiry is set, so the full list stays until
            // it is removed, its dependency changes or the runtime evicts it.
            return result;
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.TaoBao.TB_MUBANProps> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
            // Combines sort field, direction, condition, page size and page index, so each
            // distinct query page has its own entry.
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            //判断是否启用缓存
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.TaoBao.TB_MUBANProps>;
            //从缓存取数据
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                // The cached PageData supplies both out values along with the rows.
                Model.PageData pdata = (Model.PageData)System.Web.HttpRuntime.Cache[key];
                pageCount = pdata.PageCount;
                count = pdata.Count;
                return (List<Model.TaoBao.TB_MUBANProps>)pdata.Data;
            }
            //数据库取数据   
            List<Model.TaoBao.TB_MUBANProps> result = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.TaoBao.TB_MUBANProps>;
            // Wraps the rows with the totals, so a later hit can restore pageCount and count
            // without another query.
            Model.PageData pagedata = new Model.PageData(result, count, pageCount);
            // Every cached item in this class uses a dependency from the same DependencyFacade
            // method.
            AggregateCacheDependency dp = DependencyFacade.GetTaoBaoTB_MUBANPropsCacheDependency();
            //读取页数不大于3页的数据时使用高优先级缓存，其他使用普通优先级缓存
            if (pageIndex <= 3 )
                Caches.TryAddCache(key, pagedata, dp, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration,CacheItemPriority.High);
            else
                Caches.TryAddCache(key, pagedata, dp, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal);

            // The result is returned whether or not TryAddCache stored it. Example: pageIndex 3 is
            // cached with High priority, pageIndex 4 with Normal, so early pages are less likely
            // to be dropped under memory pressure.
            return result;
		}

		#endregion  ExtensionMethod
    }
}
