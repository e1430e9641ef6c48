/*
 * Business layer for SYSPARAM rows that combines the factory-made DAL with the ASP.NET cache.
 * Reads look in HttpRuntime.Cache under keys built from the "SYSPARAM_" prefix and fall back to
 * the DAL on a miss. They store the result with the table dependency from the dependency facade,
 * and writes call the inherited helpers so stale entries are dropped. Fixed-name on/off flags are
 * cached lazily from one row's parameter and overwritten by matching setters.
 * UpdateProductPropertyConfig joins several SQL statements with pipes and passes the split array
 * to an order DAL.
 */
using System;
using System.Web;
using System.Web.Caching;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BLL
{
    /// <summary>
    /// SYSPARAM
    /// </summary>
    public class SYSPARAM : RemoveCaches
    {
        private readonly IDAL.ISYSPARAM dal = DALFactory.DataAccess.CreateSYSPARAM();

        /// <summary>
        /// Every key this class builds or removes starts with this prefix; for example,
        /// GetModel("004") is cached as "SYSPARAM_Model_004".
        /// </summary>
        public SYSPARAM()
            : base("SYSPARAM_")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.SYSPARAM model)
        {
            string result = dal.Add(model);

            // A null result counts as a failed insert, so the caches are left untouched.
            if (Caches.EnableCache && result != null)
            {
                // A new row changes the total and any filtered list, so every count, max and list
                // key is dropped, not just one.
                RemoveCountCache();

                RemoveMaxCache();

                RemoveListCache();
            }

            return result;
        }

        public void Add(List<Model.SYSPARAM> l)
        {
            foreach (Model.SYSPARAM o in l)
                dal.Add(o);
            // Cleared once after the loop, whatever each insert returned.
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
        public bool Update(Model.SYSPARAM model)
        {
            bool result = dal.Update(model);

            if (Caches.EnableCache && result)
            {
                // Drops the cached entity under the model's SP_TYPE, then every list and count
                // entry, because an edit can change what a list query returns.
                RemoveModelCache(model.SP_TYPE);

                RemoveListCache();

                RemoveCountCache();
            }
            return result;
        }

        public void Update(List<Model.SYSPARAM> l)
        {
            foreach (Model.SYSPARAM o in l)
            {
                bool result = dal.Update(o);
                // Per-row Model entries are dropped only for rows the DAL reports as updated,
                // while lists and counts are cleared once after the loop.
                if (Caches.EnableCache && result)
                    RemoveModelCache(o.SP_TYPE);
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
        public bool Delete(string SP_TYPE)
        {
            bool result = dal.Delete(SP_TYPE);

            if (Caches.EnableCache && result)
            {
                // A deleted key must stop reporting that it exists and stop returning its old
                // entity, so both per-key entries go before the shared ones.
                RemoveExistsCache(SP_TYPE);

                RemoveModelCache(SP_TYPE);

                RemoveListCache();

                RemoveMaxCache();

                RemoveCountCache();
            }
            return result;
        }

        public void Delete(List<string> l)
        {
            foreach (string o in l)
            {
                bool result = dal.Delete(o);
                if (Caches.EnableCache && result)
                {
                    // Per-key entries are removed as each delete succeeds, and the shared list,
                    // max and count entries are removed once at the end.
                    RemoveExistsCache(o);

                    RemoveModelCache(o);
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
        public bool Exists(string SP_TYPE)
        {
            // With caching off, every call goes to the database.
            if (!Caches.EnableCache)
                return dal.Exists(SP_TYPE);

            string cacheKey = basicKey + "Exists_" + SP_TYPE.ToString();

            // A cached false is still non-null once boxed, so a negative answer is also served
            // from the cache.
            if (HttpRuntime.Cache[cacheKey] != null)
                return (bool)HttpRuntime.Cache[cacheKey];

            bool result = dal.Exists(SP_TYPE);

            AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetSYSPARAMCacheDependency();

            // The 20-minute sliding expiry keeps the entry while it keeps being read, and the
            // dependency can remove it sooner.
            Caches.TryAddCache(cacheKey, result, dependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);

            return result;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.SYSPARAM GetModel(string SP_TYPE)
        {
            if (!Caches.EnableCache)
                return dal.GetModel(SP_TYPE);

            string cacheKey = basicKey + "Model_" + SP_TYPE.ToString();

            // A null model is never a hit here, so looking up a missing SP_TYPE goes to the DAL
            // every time.
            if (HttpRuntime.Cache[cacheKey] != null)
                return (Model.SYSPARAM)HttpRuntime.Cache[cacheKey];

            Model.SYSPARAM model = dal.GetModel(SP_TYPE);

            AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetSYSPARAMCacheDependency();

            Caches.TryAddCache(cacheKey, model, dependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);

            return model;
        }

        public int GetCount()
        {
            if (!Caches.EnableCache)
            {
                // Asks the DAL for count(*) with no filter or order, then reads the first cell of
                // the first table.
                DataSet ds = dal.GetDataSet("count(*)", null, null);
                return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            }

            // Only the unfiltered total is cached. Its key "SYSPARAM_Counts_All" is reached by
            // RemoveCountCache through the "Counts_" prefix.
            string cacheKey = basicKey + "Counts_All";

            if (HttpRuntime.Cache[cacheKey] != null)
                return (int)HttpRuntime.Cache[cacheKey];

            DataSet dataset = dal.GetDataSet("count(*)", null, null);

            int count = Convert.ToInt32(dataset.Tables[0].Rows[0][0]);

            AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetSYSPARAMCacheDependency();

            // There is no sliding expiry, so the count stays until the dependency, eviction or a
            // write through this class removes it.
            Caches.TryAddCache(cacheKey, count, dependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);

            return count;
        }

        public List<Model.SYSPARAM> GetList(string strWhat, string strWhere, string strOrderby)
        {
            if (!Caches.EnableCache)
                return dal.GetList(strWhat, strWhere, strOrderby) as List<Model.SYSPARAM>;

            // The three parts are joined with no separator and null parts add nothing, so
            // GetAllList's call is cached under just "SYSPARAM_List_".
            string cacheKey = basicKey + "List_" + strWhat + strWhere + strOrderby;

            if (HttpRuntime.Cache[cacheKey] != null)
                return (List<Model.SYSPARAM>)HttpRuntime.Cache[cacheKey];

            List<Model.SYSPARAM> list = dal.GetList(strWhat, strWhere, strOrderby) as List<Model.SYSPARAM>;

            AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetSYSPARAMCacheDependency();

            Caches.TryAddCache(cacheKey, list, dependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);

            return list;
        }

        /// <summary>
        /// 获得查询分页数据
        /// </summary>
        public List<Model.SYSPARAM> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.SYSPARAM>;

            // For example, fldSort "SP_TYPE", sort true, an empty condition, size 20 and page 2
            // give "SYSPARAM_List_SP_TYPE_True__20_2". The shared "List_" prefix lets
            // RemoveListCache clear every page.
            string cacheKey = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();

            if (HttpRuntime.Cache[cacheKey] != null)
            {
                // A hit restores both out values from the cached PageData, so callers get the same
                // totals as the first query returned.
                Model.PageData cacheData = (Model.PageData)HttpRuntime.Cache[cacheKey];

                pageCount = cacheData.PageCount;
                count = cacheData.Count;

                return (List<Model.SYSPARAM>)cacheData.Data;
            }

            List<Model.SYSPARAM> list = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.SYSPARAM>;

            // The totals are stored next to the page because the out values cannot be rebuilt from
            // the list alone.
            Model.PageData data = new Model.PageData(list, count, pageCount);

            AggregateCacheDependency dependency = CacheDependencyFactory.DependencyFacade.GetSYSPARAMCacheDependency();

            // Pages with index 3 or lower are stored at High priority, so under memory pressure
            // the cache evicts them after later, Normal-priority pages.
            if (pageIndex <= 3)
                Caches.TryAddCache(cacheKey, data, dependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.High, null);
            else
                Caches.TryAddCache(cacheKey, data, dependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);

            return list;
        }

        private static string SqlEscape(string value)
        {
            // Doubles single quotes for the quoted SQL literals below. Each pipe is replaced with
            // a CHAR concatenation, so a pipe inside a value cannot split a statement when the
            // text is later split on '|'. Null passes through as null, which Append adds as
            // nothing, leaving an empty literal.
            return value == null ? null : value.Replace("'", "''").Replace("|", "'+CHAR(124)+'");
        }

        //SP_PARAM13产品图片价格 14商品信息  15返回商品维修服务 16返回磨具维修服务 17质量异议类型  18产品加工单流程
        public bool UpdateProductPropertyConfig(string p1, string p2, string p3, string p4, string p5, string p6, string paramType)
        {
            // A pipe ends each statement: first one update of the SYSPARAM row, then one functions
            // update per value, pairing p1 to p6 in order with six fixed FUNC_CODE values.
            StringBuilder sb = new StringBuilder();
            sb.Append("update SYSPARAM set SP_PARAM13='");
            sb.Append(SqlEscape(p1));
            sb.Append("',SP_PARAM14='");
            sb.Append(SqlEscape(p2));
            sb.Append("',SP_PARAM15='");
            sb.Append(SqlEscape(p3));
            sb.Append("',SP_PARAM16='");
            sb.Append(SqlEscape(p4));
            sb.Append("',SP_PARAM17='");
            sb.Append(SqlEscape(p5));
            sb.Append("',SP_PARAM18='");
            sb.Append(SqlEscape(p6));
            sb.Append("' where  SP_TYPE='");
            sb.Append(SqlEscape(paramType));
            sb.Append("'|");

            // Renames the function entries to the same values written into SP_PARAM13 to
            // SP_PARAM18, so the two tables stay in step.
            sb.Append(" update functions set FUNC_NAME='");
            sb.Append(SqlEscape(p1));
            sb.Append("' where FUNC_CODE='200300104'|");

            sb.Append(" update functions set FUNC_NAME='");
            sb.Append(SqlEscape(p2));
            sb.Append("' where FUNC_CODE='200300105'|");

            sb.Append(" update functions set FUNC_NAME='");
            sb.Append(SqlEscape(p3));
            sb.Append("' where FUNC_CODE='200300106'|");

            sb.Append(" update functions set FUNC_NAME='");
            sb.Append(SqlEscape(p4));
            sb.Append("' where FUNC_CODE='200300107'|");

            sb.Append(" update functions set FUNC_NAME='");
            sb.Append(SqlEscape(p5));
            sb.Append("' where FUNC_CODE='200300108'|");

            sb.Append(" update functions set FUNC_NAME='");
            sb.Append(SqlEscape(p6));
            sb.Append("' where FUNC_CODE='200300109'|");

            // TrimEnd removes the final pipe, so Split yields exactly seven statements and no
            // empty trailing item.
            string[] array = sb.ToString().TrimEnd('|').Split('|');

            // The raw statement array goes to an order DAL method, and its boolean result is
            // returned as is.
            return new SQLServerDAL.ORDERDETAIL().UpdateOrderDetailAndOrderMain(array);
        }

        public List<Model.SYSPARAM> GetAllList()
        {
            // Calls the cached three-string GetList with all parts null, so it shares that
            // overload's caching and invalidation.
            return GetList(null, null, null);
        }

        //修改产品配置（上下装、匹腔体）缓存
        public void UpdatetProductUpDownColorSizeConfigCache(bool isUse)
        {
            // Writes the flag straight into the application cache with no dependency or expiry.
            // Nothing else in this class clears this key, so this setter is what brings the cached
            // value in line after the stored parameter changes.
            HttpContext.Current.Cache["IsUseProductUpDownColorSize"] = isUse;
        }

        //获取产品配置（上下装、匹腔体）
        public bool GetProductUpDownColorSizeConfig()
        {
            // Loads the flag lazily from row "004", where SP_PARAM1 equal to 1 means true and any
            // other value means false. These flag members use HttpContext.Current, so they need a
            // current HTTP request.
            if (HttpContext.Current.Cache["IsUseProductUpDownColorSize"] == null)
            {
                HttpContext.Current.Cache["IsUseProductUpDownColorSize"] = new SQLServerDAL.SYSPARAM().GetModel("004").SP_PARAM1 == 1 ? true : false;
            }

            return Convert.ToBoolean(HttpContext.Current.Cache["IsUseProductUpDownColorSize"]);
        }

        //修改补货配置（配色、匹腔体）缓存
        public void UpdateRestockColorSizeConfigCache(bool isUse)
        {
            // Same pattern as the product flag, and this setter is the only way the cached value
            // changes.
            HttpContext.Current.Cache["IsUseRestockColorSize"] = isUse;
        }

        //获取补货配置（配色、匹腔体）
        public bool GetRestockColorSizeConfig()
        {
            if (HttpContext.Current.Cache["IsUseRestockColorSize"] == null)
            {
                // Loaded once from SP_PARAM1 of row "005", where 1 means true.
                HttpContext.Current.Cache["IsUseRestockColorSize"] = new SQLServerDAL.SYSPARAM().GetModel("005").SP_PARAM1 == 1 ? true : false;
            }
            return Convert.ToBoolean(HttpContext.Current.Cache["IsUseRestockColorSize"]);
        }

        /// <summary>
        /// 修改配置信息缓存
        /// </summary>
        public void UpdateServiceStationConfigCache(bool isUse)
        {
            // Overwrites the cached service-station flag, which is otherwise never reloaded.
            HttpContext.Current.Cache["IsUseServiceStation"] = isUse;
        }

        /// <summary>
        /// 查询配置信息缓存
        /// </summary>
        public bool GetServiceStationConfig()
        {
            if (HttpContext.Current.Cache["IsUseServiceStation"] == null)
            {
                // Loaded once from SP_PARAM1 of row "009", where 1 means true.
                HttpContext.Current.Cache["IsUseServiceStation"] = new SQLServerDAL.SYSPARAM().GetModel("009").SP_PARAM1 == 1 ? true : false;
            }            
            return Convert.ToBoolean(HttpContext.Current.Cache["IsUseServiceStation"]);
        }

        public void UpdateAutoCreateCustomerAccountConfigCache(bool isUse)
        {
            // Overwrites the cached flag, which GetAutoCreateCustomerAccountConfig otherwise keeps
            // indefinitely.
            HttpContext.Current.Cache["IsAutoCreateCustomerAccount"] = isUse;
        }

        public bool GetAutoCreateCustomerAccountConfig()
        {
            if (HttpContext.Current.Cache["IsAutoCreateCustomerAccount"] == null)
            {
                // Loaded once from SP_PARAM1 of row "011", where 1 means true.
                HttpContext.Current.Cache["IsAutoCreateCustomerAccount"] = new SQLServerDAL.SYSPARAM().GetModel("011").SP_PARAM1 == 1 ? true : false;
            }
            return Convert.ToBoolean(HttpContext.Current.Cache["IsAutoCreateCustomerAccount"]);
        }

        public void UpdateSelectProductConfigCache(bool isUse)
        {
            HttpContext.Current.Cache["SelectProduct"] = isUse;//是否可以选择定制产品1
        }

        public bool GetSelectProductConfig()
        {
            if (HttpContext.Current.Cache["SelectProduct"] == null)
            {
                // Loaded once from SP_PARAM1 of row "013", where 1 means true.
                HttpContext.Current.Cache["SelectProduct"] = new SQLServerDAL.SYSPARAM().GetModel("013").SP_PARAM1 == 1 ? true : false;//是否可以选择定制产品1
            }
            return Convert.ToBoolean(HttpContext.Current.Cache["SelectProduct"]);
        }

        public void UpdateAutoCreateAccountPasswordConfigCache(bool isUse)
        {
            // Overwrites the cached flag, which otherwise stays until evicted.
            HttpContext.Current.Cache["AutoCreateAccountPassword"] = isUse;
        }

        public bool GetAutoCreateAccountPasswordConfig()
        {
            if (HttpContext.Current.Cache["AutoCreateAccountPassword"] == null)
            {
                // Loaded once from SP_PARAM1 of row "014", where 1 means true.
                HttpContext.Current.Cache["AutoCreateAccountPassword"] = new SQLServerDAL.SYSPARAM().GetModel("014").SP_PARAM1 == 1 ? true : false;
            }
            return Convert.ToBoolean(HttpContext.Current.Cache["AutoCreateAccountPassword"]);
        }

        public bool GetPwdEncryptConfig()
        {
            // Reads SP_PARAM2 of the same row "014" with no caching, so every call queries the
            // database.
            return new SQLServerDAL.SYSPARAM().GetModel("014").SP_PARAM2 == 1 ? true : false; //是否启用密码加密传输1
        }
    }
}
