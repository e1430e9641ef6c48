/*
 * Manages imported payment-detail rows, which are keyed by the string IBAD_ID, and matches them
 * against order payment records. The basic methods follow the shared pattern. They call the
 * factory-created data object, cache reads in HttpRuntime.Cache under keys from the inherited
 * basicKey, and clear the matching groups through the Remove*Cache helpers after successful
 * writes. MatchingOrder finds the single payment detail for a deal ID and payment type, decides
 * whether the imported income settles it, and builds '|'-separated SQL statements. ORDERDOC's
 * Deliver receives them as one array. EscapeSql and GetUpdateClearSql build text in the same
 * '|'-separated format.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Model;
namespace BLL
{

    public class IMPORTBILL_ALIPAYDETAIL : RemoveCaches
    {
        #region BasicMethod
        /// <summary>
        /// Factory-created data object shared by all basic methods of this instance.
        /// </summary>
        private readonly IDAL.IIMPORTBILL_ALIPAYDETAIL dal = DALFactory.DataAccess.CreateIMPORTBILL_ALIPAYDETAIL();
        public IMPORTBILL_ALIPAYDETAIL()
            : base("IMPORTBILL_ALIPAYDETAIL_")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.IMPORTBILL_ALIPAYDETAIL model)
        {
            string result = dal.Add(model);
            // A null key from the data layer means the insert failed, and the caches are then left
            // untouched.
            if (Caches.EnableCache && result != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;
        }

        /// <summary>
        /// 增加多条
        /// </summary>
        public void Add(List<Model.IMPORTBILL_ALIPAYDETAIL> l)
        {
            foreach (Model.IMPORTBILL_ALIPAYDETAIL model in l)
            {
                dal.Add(model);
            }

            // Cleared once after the batch, whatever each insert returned.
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
        public bool Update(Model.IMPORTBILL_ALIPAYDETAIL model)
        {
            bool result = dal.Update(model);
            // Exists and Max entries are not cleared on update; only this record's Model entry and
            // the list and count entries are.
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.IBAD_ID);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }

        /// <summary>
        /// 更新多条
        /// </summary>
        public void Update(List<Model.IMPORTBILL_ALIPAYDETAIL> l)
        {
            foreach (Model.IMPORTBILL_ALIPAYDETAIL model in l)
            {
                bool result = dal.Update(model);
                // Model entries are removed only for rows actually updated; list and count follow
                // once, after the loop.
                if (Caches.EnableCache && result) RemoveModelCache(model.IBAD_ID);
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
        public bool Delete(string IBAD_ID)
        {
            bool result = dal.Delete(IBAD_ID);
            // On success every group is cleared, because a removed row changes existence, the
            // model, lists, max and count.
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache(IBAD_ID);
                RemoveModelCache(IBAD_ID);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
        }

        /// <summary>
        /// 删除多条数据
        /// </summary>
        public void Delete(List<string> l)
        {
            foreach (string IBAD_ID in l)
            {
                bool result = dal.Delete(IBAD_ID);
                // Per-ID entries go only for successful deletes; the shared groups are cleared
                // after the loop even when none succeeded.
                if (Caches.EnableCache && result)
                {
                    RemoveExistsCache(IBAD_ID);
                    RemoveModelCache(IBAD_ID);
                }
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }

        public bool Exists(string IBAD_ID)
        {
            if (!Caches.EnableCache) return dal.Exists(IBAD_ID);

            string cacheKey = basicKey + "Exists_" + IBAD_ID.ToString();
            // A stored false is a non-null boxed bool, so it counts as a hit just like true.
            if (System.Web.HttpRuntime.Cache[cacheKey] != null) return (bool)System.Web.HttpRuntime.Cache[cacheKey];

            bool value = dal.Exists(IBAD_ID);
            System.Web.Caching.AggregateCacheDependency cd = CacheDependencyFactory.DependencyFacade.GetIMPORTBILL_ALIPAYDETAILCacheDependency();
            // A 20-minute sliding expiration applies on top of the IMPORTBILL_ALIPAYDETAIL table
            // dependency.
            Caches.TryAddCache(cacheKey, value, cd, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20),
                System.Web.Caching.CacheItemPriority.Normal, null);

            return value;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.IMPORTBILL_ALIPAYDETAIL GetModel(string IBAD_ID)
        {
            if (!Caches.EnableCache) return dal.GetModel(IBAD_ID);

            string cacheKey = basicKey + "Model_" + IBAD_ID.ToString();
            if (System.Web.HttpRuntime.Cache[cacheKey] != null) return (Model.IMPORTBILL_ALIPAYDETAIL)System.Web.HttpRuntime.Cache[cacheKey];

            Model.IMPORTBILL_ALIPAYDETAIL value = dal.GetModel(IBAD_ID);
            System.Web.Caching.AggregateCacheDependency cd = CacheDependencyFactory.DependencyFacade.GetIMPORTBILL_ALIPAYDETAILCacheDependency();
            Caches.TryAddCache(cacheKey, value, cd, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20)
                , System.Web.Caching.CacheItemPriority.Normal, null);

            return value;
        }

        /// <summary>
        /// 获得全部数据列表
        /// </summary>
        public List<Model.IMPORTBILL_ALIPAYDETAIL> GetAllList()
        {
            if (!Caches.EnableCache) return dal.GetList() as List<Model.IMPORTBILL_ALIPAYDETAIL>;

            string CacheKey = basicKey + "List_All";

            // The full list uses one key with no expiry, and lives until the dependency fires or
            // RemoveListCache clears it.
            if (System.Web.HttpRuntime.Cache[CacheKey] != null) return (List<Model.IMPORTBILL_ALIPAYDETAIL>)System.Web.HttpRuntime.Cache[CacheKey];

            List<Model.IMPORTBILL_ALIPAYDETAIL> resultlist = dal.GetList() as List<Model.IMPORTBILL_ALIPAYDETAIL>;

            System.Web.Caching.AggregateCacheDependency cd = CacheDependencyFactory.DependencyFacade.GetIMPORTBILL_ALIPAYDETAILCacheDependency();
            Caches.TryAddCache(CacheKey, resultlist, cd, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration,
                System.Web.Caching.CacheItemPriority.Normal, null);

            return resultlist;
        }

        /// <summary>
        /// 获得数据列表（普通分页算法）
        /// </summary>
        /// <param name="pageSize">条目数</param>
        /// <param name="pageIndex">第几页，0表示第1页</param>
        /// <param name="fldSort">排序字段</param>
        /// <param name="sort">是否升序</param>
        /// <param name="strCondition">条件语句（必须以AND开头）</param>
        /// <param name="pageCount">总页数</param>
        /// <param name="count">数据总数</param>
        public List<Model.IMPORTBILL_ALIPAYDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition,
            out int pageCount, out int count)
        {
            if (!Caches.EnableCache) return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.IMPORTBILL_ALIPAYDETAIL>;

            // Each combination of sort, direction, condition, size and index is its own entry. For
            // example, "IBAD_ID", true, "", 20 and 0 give basicKey + "List_IBAD_ID_True__20_0".
            string CacheKey = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();

            if (System.Web.HttpRuntime.Cache[CacheKey] != null)
            {
                Model.PageData m = (Model.PageData)System.Web.HttpRuntime.Cache[CacheKey];
                pageCount = m.PageCount;
                count = m.Count;

                return (List<Model.IMPORTBILL_ALIPAYDETAIL>)m.Data;
            }

            List<Model.IMPORTBILL_ALIPAYDETAIL> resultlist = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.IMPORTBILL_ALIPAYDETAIL>;
            Model.PageData mdata = new Model.PageData(resultlist, count, pageCount);

            System.Web.Caching.AggregateCacheDependency cd = CacheDependencyFactory.DependencyFacade.GetIMPORTBILL_ALIPAYDETAILCacheDependency();

            // Indexes up to 3 (the first four pages, counting from 0) are stored at High priority;
            // later pages use Normal.
            if (pageIndex <= 3) Caches.TryAddCache(CacheKey, mdata, cd, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration,
                System.Web.Caching.CacheItemPriority.High, null);
            else Caches.TryAddCache(CacheKey, mdata, cd, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration,
                System.Web.Caching.CacheItemPriority.Normal, null);

            return resultlist;
        }

        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 根据交易记录编号和支付方式获取交易记录明细对象集合
        /// </summary>
        /// <param name="dealLogId">交易记录编号</param>
        /// <param name="payType">支付方式</param>
        /// <returns>交易记录明细对象集合</returns>
        public DataSet GetDealLogDetail(string dealLogId, string payType)
        {
            // Reads the details of one import log for a payment type straight from the SQL Server
            // data class; not cached.
            return new SQLServerDAL.IMPORTBILL_ALIPAYDETAIL().GetDealLogDetail(dealLogId, payType);
        }

        /// <summary>
        /// 为交易记录倒入的明细进行匹配订单操作
        /// </summary>
        /// <param name="cId">交易号</param>
        /// <param name="payType">支付方式</param>
        /// <param name="income">收入</param>
        /// <param name="dealLogId">交易记录编号</param>
        /// <param name="dealLogDetailId">交易记录明细编号</param>
        public void MatchingOrder(string cId, string payType, decimal income, string dealLogId, string dealLogDetailId)
        {
            //请求支付宝交易信息根据与给定的订单支付交易编号和支付方式
            DataSet ds = new PAYDETAIL().GetPayDetailByPayTypeAndDealId(payType, cId);
            // A deal ID must match at most one payment detail. With several, the method stops
            // before building any SQL and lists their PD_IDs. For example, rows A and B give
            // "A,B," and TrimEnd drops the last comma.
            if (ds.Tables[0].Rows.Count > 1)
            {
                StringBuilder chars = new StringBuilder();
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    chars.Append(ds.Tables[0].Rows[i]["PD_ID"].ToString() + ",");
                }
                char[] y = { ',' };
                throw new Exception("发现了多条交易号同为" + cId + "的订单支付明细,所涉及到订单的编号为:" + chars.ToString().TrimEnd(y));
            }
            //根据给定的交易号获取订单支付记录对象
            int pageCount;
            int recordCount;
            // Only the first row of this page is used below; recordCount tells whether any row
            // matched at all.
            List<Model.PAYDETAIL> payDetailList = new PAYDETAIL().GetList(10,
                1,
                "PD_DEALDATE",
                false,
                " and PD_DEALID='" + EscapeSql(cId) + "' and PD_PAYTYPE='" + EscapeSql(payType) + "'",
                out pageCount,
                out recordCount
            );
            // When no payment detail matches, nothing is written and the import row stays
            // unmarked.
            if (recordCount > 0)
            {
                StringBuilder sb = new StringBuilder();
                //是否小于最小金额
                if ((income + payDetailList[0].PD_HRAMT) < payDetailList[0].PD_PAYAMT)
                {
                    // Partial payment: if income plus PD_HRAMT is below PD_PAYAMT, only the amount
                    // received and the date are recorded. For example, income 90, PD_HRAMT 5 and
                    // PD_PAYAMT 100 give 95 < 100.
                    sb.Append("update PAYDETAIL set PD_GETAMT=");
                    sb.Append(income);
                    sb.Append(",PD_GETDATE='");
                    // DateTime.Now is written as text in the current culture's format inside the
                    // quoted literal.
                    sb.Append(DateTime.Now);
                    sb.Append("' where PD_DEALID='");
                    sb.Append(EscapeSql(cId));
                    sb.Append("' and PD_PAYTYPE='");
                    sb.Append(EscapeSql(payType));
                    sb.Append("'|");
                }
                else
                {
                    // Full payment: with income 95 in the example above, 100 is not below 100, so
                    // PD_GET is also set to 1 and the order's cleared amount is raised.
                    sb.Append("update PAYDETAIL set PD_GETAMT=");
                    sb.Append(income);
                    sb.Append(",PD_GET=1,PD_GETDATE='");
                    sb.Append(DateTime.Now);
                    sb.Append("' where PD_DEALID='");
                    sb.Append(EscapeSql(cId));
                    sb.Append("' and PD_PAYTYPE='");
                    sb.Append(EscapeSql(payType));
                    sb.Append("'|");
                    //根据支付记录中的订单ID获取订单文档对象
                    Model.ORDERDOC order = new ORDERDOC().GetModel(payDetailList[0].PD_ID);
                    // The order is looked up by the payment detail's PD_ID and is updated with
                    // that same value as order_Id.
                    if (order != null)
                    {
                        sb.Append("update orderDoc set ORDER_CLEARAMT=ORDER_CLEARAMT+");
                        sb.Append(income);
                        sb.Append(" where order_Id='");
                        sb.Append(payDetailList[0].PD_ID);
                        sb.Append("'|");
                    }
                    else
                    {
                        // Throwing here happens before Deliver runs, so none of the statements
                        // built so far are applied.
                        throw new Exception("系统无法找到交易记录对应的订单！");
                    }
                }
                // In both branches, the imported row for this log and deal ID is marked as
                // processed (IBAD_DO=1) in the same batch.
                sb.Append("update IMPORTBILL_ALIPAYDETAIL set IBAD_DO=1 where IBAD_ID='");
                sb.Append(EscapeSql(dealLogId));
                sb.Append("' and IBAD_CID='");
                sb.Append(EscapeSql(cId));
                sb.Append("'|");
                string strSql = sb.ToString();
                char[] split = { '|' };
                // Each statement ends with '|'. Trimming the last one before Split avoids an empty
                // final element. For example, "s1|s2|" becomes ["s1","s2"].
                new SQLServerDAL.ORDERDOC().Deliver(strSql.TrimEnd(split).Split(split));
            }
        }


        public string GetUpdateClearSql(string orderid)
        {
            // Returns one statement ending in '|', in the same format as the batch built in
            // MatchingOrder, so it can be concatenated into such a batch.
            string updateClearSql = string.Format("update orderdoc set order_clear=1 where order_id='{0}'|",EscapeSql(orderid));
            return updateClearSql;
        }
        /// <summary> 
        /// 根据交易编号获取该笔交易编号关联的明细
        /// </summary>
        /// <param name="dealId">交易记录编号</param>
        /// <returns>交易记录明细对象集合</returns>
        public DataSet GetByDealID(string dealId)
        {
            // Reads the details linked to one deal ID straight from the SQL Server data class,
            // with no caching.
            return new SQLServerDAL.IMPORTBILL_ALIPAYDETAIL().GetByDealID(dealId);
        }

        /// <summary>
        /// 根据交易记录编号和支付方式获取该笔交易编号关联的明细
        /// </summary>
        /// <param name="dealLogId">交易记录编号</param>
        /// <param name="payType">支付方式</param>
        /// <returns>交易记录明细对象集合</returns>
        public DataSet GetDealLogDetail(string dealLogId, string payType, int startIndex, int pageSize, out int recordCount)
        {
            // Paged form of the log-detail query: startIndex and pageSize pass through unchanged,
            // and recordCount comes back from the data class.
            return new SQLServerDAL.IMPORTBILL_ALIPAYDETAIL().GetDealLogDetail(dealLogId, payType, startIndex, pageSize, out recordCount);
        }

        private static string EscapeSql(string value)
        {
            // Doubles single quotes so a value stays inside its SQL string literal. It also turns
            // each '|' into a concatenation with CHAR(124), so the batch separator never appears
            // inside a statement. For example, a|b inside quotes becomes 'a'+CHAR(124)+'b'. Null
            // stays null.
            return value == null ? null : value.Replace("'", "''").Replace("|", "'+CHAR(124)+'");
        }

        #endregion  ExtensionMethod
    }
}
