/*
 * Business layer for logistics company charge standards. Each write calls the factory-created data
 * access object and then, when caching is enabled, calls the base class's removal methods for the
 * count, max, list, model and exists cache groups. Each cached read first looks in the ASP.NET
 * runtime cache under a key built from basicKey and its arguments; only on a miss does it query
 * the data layer and store the result with the charge-standard cache dependency. Several methods
 * construct SQLServerDAL.TRANERCOST directly instead of using the factory object. GetTranCost
 * turns a shipment weight into a freight charge: a flat first-weight price plus a price for each
 * started increment above it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Model;
using IDAL;
using DALFactory;

namespace BLL
{
	/// <summary>
	/// 物流公司收费标准
	///</summary>
    public class TRANERCOST:RemoveCaches
	{
		/// <summary>
		/// Factory-chosen data access object used by the add, update, delete, Exists, single-key
		/// GetModel and paged list paths.
		/// </summary>
		private readonly ITRANERCOST dal=DataAccess.CreateTRANERCOST();
		public TRANERCOST():base("TRANERCOST_")
		{}
		#region  Method
		///<summary>
		///增加一条数据
		///</summary>
        public string Add(Model.TRANERCOST model)
		{
            string result = dal.Add(model);
            // Caches are cleared only when caching is enabled and the data layer returned a
            // non-null value; a null result leaves every cached entry untouched.
            if (Caches.EnableCache && result != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;
		}

		/// <summary>
		/// 批量增加数据，需提前在ID上赋值
		/// </summary>
		public void Add(List<Model.TRANERCOST> l)
		{
			// Each record is added in turn and its return value is discarded, so the count, max
			// and list caches below are cleared whatever the individual results were.
			foreach(Model.TRANERCOST model in l)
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

		///<summary>
		///更新一条数据
		///</summary>
		public bool Update(Model.TRANERCOST model)
		{
			bool result= dal.Update(model);
            // A successful update drops the cached model for this transfer code plus the list and
            // count entries; max and exists entries are not touched here.
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.TC_TRANERCODE);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
		}

		/// <summary>
		/// 批量更新数据，需提前在ID上赋值
		/// </summary>
		public void Update(List<Model.TRANERCOST> l)
		{
			foreach(Model.TRANERCOST model in l)
			{
				// Per-record model entries are dropped only for rows that updated successfully,
				// while list and count caches are cleared once after the loop regardless of
				// outcome.
				bool result = dal.Update(model);
                if (Caches.EnableCache && result)
                    RemoveModelCache(model.TC_TRANERCODE);
			}
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
		}

		///<summary>
		///删除一条数据
		///</summary>
		public bool Delete(string TC_TRANERCODE,string TC_DETAILCODE)
		{		
			// Deletion needs both codes, but invalidation uses only the transfer code because the
			// Exists and single-key Model keys are built from it alone.
			bool result= dal.Delete(TC_TRANERCODE,TC_DETAILCODE);
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache(TC_TRANERCODE);
                RemoveModelCache(TC_TRANERCODE);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
		}
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public void Delete(System.Collections.Generic.List<string> l)
        {

            foreach (string TC_TRANERCODE in l)
            {
                // Each code in the list is deleted with an empty detail code; the shared list, max
                // and count caches are cleared once after the loop rather than per item.
                bool result = dal.Delete(TC_TRANERCODE,"");
                if (Caches.EnableCache && result)
                {
                    RemoveExistsCache(TC_TRANERCODE);
                    RemoveModelCache(TC_TRANERCODE);
                }
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }

		///<summary>
		///物流公司收费标准是否存在该记录
		///</summary>
		public bool Exists(string TC_TRANERCODE)
		{
            if (!Caches.EnableCache)
                return dal.Exists(TC_TRANERCODE);

            // For code "T01" the key is basicKey + "Exists_T01"; because a boxed false is
            // non-null, a cached false is returned just like true until the entry is removed or
            // its 20-minute sliding window lapses.
            string key = basicKey + "Exists_" + TC_TRANERCODE.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null)
                return (bool)System.Web.HttpRuntime.Cache[key];

            bool result = dal.Exists(TC_TRANERCODE);
            System.Web.Caching.AggregateCacheDependency depand = CacheDependencyFactory.DependencyFacade.GetTRANERCOSTCacheDependency();
            Caches.TryAddCache(key, result, depand, System.Web.Caching.Cache.NoAbsoluteExpiration,TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
		}

		///<summary>
		///得到一个对象实体
		///</summary>
		public Model.TRANERCOST GetModel(string TC_TRANERCODE)
		{
            if (!Caches.EnableCache)
                return dal.GetModel(TC_TRANERCODE);

            // Single models use the same 20-minute sliding expiration as Exists, whereas list
            // entries below have none and leave the cache only through removal, eviction or the
            // dependency.
            string key = basicKey + "Model_" + TC_TRANERCODE.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null)
                return (Model.TRANERCOST)System.Web.HttpRuntime.Cache[key];

            Model.TRANERCOST result = dal.GetModel(TC_TRANERCODE);
            System.Web.Caching.AggregateCacheDependency depand = CacheDependencyFactory.DependencyFacade.GetTRANERCOSTCacheDependency();
            Caches.TryAddCache(key, result, depand, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
        }
        ///<summary>
        ///得到一个对象实体
        ///</summary>
        public Model.TRANERCOST GetModel(string TC_TRANERCODE, string id)
        {
            // This overload and GetModelForCity build their own SQLServerDAL.TRANERCOST instead of
            // using the factory dal, so changing the factory's implementation does not change
            // them.
            if (!Caches.EnableCache)
                return new SQLServerDAL.TRANERCOST().GetModel(TC_TRANERCODE, id);

            // The second code follows an underscore, e.g. "T01" and "5" give basicKey +
            // "Model_T01_5".
            string key = basicKey + "Model_" + TC_TRANERCODE.ToString()+"_"+id;
            if (System.Web.HttpRuntime.Cache[key] != null)
                return (Model.TRANERCOST)System.Web.HttpRuntime.Cache[key];

            Model.TRANERCOST result = new SQLServerDAL.TRANERCOST().GetModel(TC_TRANERCODE,id);
            System.Web.Caching.AggregateCacheDependency depand = CacheDependencyFactory.DependencyFacade.GetTRANERCOSTCacheDependency();
            Caches.TryAddCache(key, result, depand, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
        }
        public Model.TRANERCOST GetModelForCity(string TC_TRANERCODE, string CC_CITYCODE)
        {
            if (!Caches.EnableCache)
                return new SQLServerDAL.TRANERCOST().GetModelForCity(TC_TRANERCODE, CC_CITYCODE);

            string key = basicKey + "Model_" + TC_TRANERCODE.ToString() + "_" + CC_CITYCODE;
            if (System.Web.HttpRuntime.Cache[key] != null)
                return (Model.TRANERCOST)System.Web.HttpRuntime.Cache[key];

            Model.TRANERCOST result = new SQLServerDAL.TRANERCOST().GetModelForCity(TC_TRANERCODE,CC_CITYCODE );
            System.Web.Caching.AggregateCacheDependency depand = CacheDependencyFactory.DependencyFacade.GetTRANERCOSTCacheDependency();
            Caches.TryAddCache(key, result, depand, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.TRANERCOST> GetAllList()
        {
            // The cast uses as, so a result that is not a List of this model comes back as null
            // instead of throwing.
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.TRANERCOST>;

            string key = basicKey + "List_All";
            if (System.Web.HttpRuntime.Cache[key] != null)
                return (List<Model.TRANERCOST>)System.Web.HttpRuntime.Cache[key];

            List<Model.TRANERCOST> result = dal.GetList() as List<Model.TRANERCOST>;
            System.Web.Caching.AggregateCacheDependency depand = CacheDependencyFactory.DependencyFacade.GetTRANERCOSTCacheDependency();
            // The full list is stored with neither absolute nor sliding expiration, so it stays
            // until a write method removes it, the cache evicts it or the dependency fires.
            Caches.TryAddCache(key, result, depand, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
        }
        /// <summary>
        /// 根据条件获得数据列表
        /// </summary>
        public List<Model.TRANERCOST> GetAllList(string code)
        {
            // The filtered list skips the cache and queries the data layer on every call.
            return new SQLServerDAL.TRANERCOST().GetList(code) as List<Model.TRANERCOST>;
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.TRANERCOST> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.TRANERCOST>;

            // Every paging argument is part of the key: sort field "TC_TRANERCODE", sort true,
            // empty condition, size 20 and page 2 give basicKey + "List_TC_TRANERCODE_True__20_2".
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString()+"_"+pageIndex.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                // On a hit both out parameters are restored from the cached PageData, so callers
                // see the same totals as on a miss.
                Model.PageData obj=(Model.PageData)System.Web.HttpRuntime.Cache[key];
                pageCount = obj.PageCount;
                count = obj.Count;
                return (List<Model.TRANERCOST>)obj.Data;
            }

            List<Model.TRANERCOST> result = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.TRANERCOST>;
            Model.PageData pd = new PageData(result, count, pageCount);
            System.Web.Caching.AggregateCacheDependency depand = CacheDependencyFactory.DependencyFacade.GetTRANERCOSTCacheDependency();
            // Pages with index 3 or lower are stored at High priority, which makes memory pressure
            // evict them after deeper pages stored at Normal.
            if (pageIndex <= 3)
                Caches.TryAddCache(key, pd, depand, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
            else
                Caches.TryAddCache(key, pd, depand, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
        }
        /// <summary>
        /// Passes straight through to the SQL Server layer; no cache group is removed afterwards.
        /// </summary>
        public bool TranCost_Insert(string tran_code, string id, decimal Fweight, decimal Fprice, decimal Eweight, decimal Eprice)
        {
            return new SQLServerDAL.TRANERCOST().TranCost_Insert(tran_code, id, Fweight, Fprice, Eweight, Eprice);
        }
        /// <summary>
        /// 用来获取物流费用
        /// </summary>
        /// <param name="tranerCode">物流公司编码</param>
        /// <param name="city">城市</param>
        /// <param name="totalWeight">商品总重量</param>
        /// <returns>物流费用</returns>
        public decimal GetTranCost(string tranerCode, string city, decimal totalWeight)
        {
            decimal extra;
            // A zero weight returns no charge before any query, so it does not need a charge row
            // for the company and city.
            if (totalWeight == 0)
            {
                return 0;
            }
            DataSet dsCost = new SQLServerDAL.TRANERCOST().GetTranerCostInfo(tranerCode,city);
            // Only the first row of the first table is read; an empty result means no standard for
            // this company and city and is raised as an exception.
            if (dsCost.Tables[0].Rows.Count==0)
            {
                throw new Exception("系统无法查询到选定物流公司在选定地区的收费标准！");
            }
     
            // By use below, cost1 is the weight covered by the flat price cost2, cost3 is the size
            // of each further increment and cost4 is the price per increment.
            decimal cost1 = Convert.ToDecimal(dsCost.Tables[0].Rows[0]["TC_FWEIGHT"]);
            decimal cost2 = Convert.ToDecimal(dsCost.Tables[0].Rows[0]["TC_FWEIGHTPRICE"]);
            decimal cost3 = Convert.ToDecimal(dsCost.Tables[0].Rows[0]["TC_NWEIGHT"]);
            decimal cost4 = Convert.ToDecimal(dsCost.Tables[0].Rows[0]["TC_NWEIGHTPRICE"]);

            // Any weight up to and including cost1, including a negative one, pays only cost2.
            if (totalWeight <= cost1)
            {
                return cost2;
            }
            // The excess is billed per started increment: with cost1 = 1, cost2 = 10, cost3 = 0.5,
            // cost4 = 4 and weight 2.2, extra is 1.2, pane is 2.4, three increments are billed and
            // the result is 10 + 3 × 4 = 22.
            extra = totalWeight - cost1;
            decimal pane = extra / cost3;
            // The whole part is taken from the text of pane; if pane is larger than that whole
            // part, a fraction remains and one more increment is charged.
            string[] ss = pane.ToString().Split('.');
            if (ss.Length == 2)
            {
                if (pane > Convert.ToDecimal(ss[0]))
                {
                    return cost2 + ((Convert.ToInt32(ss[0]) + 1) * cost4);
                }
                else
                {
                    // Reached when the text has only zeros after the point, so pane is already
                    // whole and is billed as is.
                    return cost2 + Convert.ToInt32(pane) * cost4;
                }
            }
            else
            {
                // With no point in the text pane is whole; in the example above a weight of 2.0
                // gives pane 2 and a charge of 10 + 2 × 4 = 18.
                return cost2 + Convert.ToInt32(pane) * cost4;
            }
        }
        #endregion  Method
    }
}
