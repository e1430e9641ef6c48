/*
 * Provides business operations for coupon-gift documents, each made of a main record and numbered
 * detail rows, with cached reads over a data-access layer. Single-record and batch writes go to
 * the data layer first. When caching is enabled and the write reports success, they drop the
 * cached entries it could have made stale, using the inherited Remove*Cache helpers. Reads check
 * System.Web.HttpRuntime.Cache under keys built from basicKey, fall back to the data layer on a
 * miss, and store the result with a table dependency. InsertNew and Save skip that cache: they
 * build a pipe-separated batch of SQL statements and hand the split array to ORDERDOC.Deliver.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
namespace BLL
{
    /// <summary>
    /// PresentCouponMain
    /// </summary>
    public class PresentCouponMain : RemoveCaches
    {
        /// <summary>
        /// Data-access implementation obtained once per instance from the factory; the basic write
        /// and read methods below delegate to it.
        /// </summary>
        private readonly IDAL.IPresentCouponMain dal = DALFactory.DataAccess.CreatePresentCouponMain();
        /// <summary>
        /// The prefix passed to the base class keeps this entity's cache keys apart from those of
        /// other tables sharing the same runtime cache.
        /// </summary>
        public PresentCouponMain()
            : base("PresentCouponMain_")
        { }


        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.PresentCouponMain model)
        {
            string returnValue = dal.Add(model);
            // A null id means the insert failed, so the caches are left alone. A new row changes
            // counts, the maximum and every list, but no existing single-record entry.
            if (Caches.EnableCache && returnValue != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return returnValue;
        }
        /// <summary>
        /// 批量增加数据
        /// </summary>
        public void Add(List<Model.PresentCouponMain> l)
        {
            // Each item's result is ignored, so the caches below are cleared once even if some or
            // all inserts fail.
            foreach (Model.PresentCouponMain model in l)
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
        public bool Update(Model.PresentCouponMain model)
        {
            bool returnValue = dal.Update(model);
            // Only the edited record's model entry is removed. Its Exists entry stays because an
            // update does not change whether the key exists, and the max cache is also kept.
            if (Caches.EnableCache && returnValue)
            {
                RemoveModelCache(model.PC_ID);
                RemoveListCache();
                RemoveCountCache();
            }
            return returnValue;

        }
        /// <summary>
        /// 批量更新数据
        /// </summary>
        public void Update(List<Model.PresentCouponMain> l)
        {
            foreach (Model.PresentCouponMain model in l)
            {
                // Per-item model entries are dropped only for successful updates, while list and
                // count caches are cleared once after the loop regardless.
                bool returnValue = dal.Update(model);
                if (Caches.EnableCache && returnValue)
                    RemoveModelCache(model.PC_ID);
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
        public bool Delete(string PC_ID)
        {
            bool returnValue = dal.Delete(PC_ID);
            // A deleted key invalidates both its Exists and Model entries plus all aggregate
            // caches, since any of them might now describe a missing row.
            if (Caches.EnableCache && returnValue)
            {
                RemoveExistsCache(PC_ID);
                RemoveModelCache(PC_ID);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return returnValue;
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public void Delete(List<string> l)
        {
            // Keyed entries are removed per successful delete; aggregate caches are cleared once
            // after the loop.
            foreach (string PC_ID in l)
            {
                bool returnValue = dal.Delete(PC_ID);
                if (Caches.EnableCache && returnValue)
                {
                    RemoveExistsCache(PC_ID);
                    RemoveModelCache(PC_ID);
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
        public bool Exists(string PC_ID)
        {
            // With caching off, every call goes straight to the data layer and nothing is stored.
            if (!Caches.EnableCache)
                return dal.Exists(PC_ID);
            // PC_ID must be non-null here, as ToString is called on it.
            string cacheKey = basicKey + "Exists_" + PC_ID.ToString();
            // The cached value is a boxed bool, so null here can only mean a miss, never a stored
            // false.
            object objModel = System.Web.HttpRuntime.Cache[cacheKey];
            if (objModel != null)
                return (bool)objModel;
            bool value = dal.Exists(PC_ID);
            System.Web.Caching.AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetPresentCouponMainCacheDependency();
            // Sliding 20-minute expiry: the entry lives as long as it is read again within 20
            // minutes, or until the table dependency fires.
            Caches.TryAddCache(cacheKey, value, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
            return value;

        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.PresentCouponMain GetModel(string PC_ID)
        {
            if (!Caches.EnableCache)
                return dal.GetModel(PC_ID);

            string cacheKey = basicKey + "Model_" + PC_ID.ToString();
            object objModel = System.Web.HttpRuntime.Cache[cacheKey];
            if (objModel != null)
                return (Model.PresentCouponMain)objModel;
            Model.PresentCouponMain model = dal.GetModel(PC_ID);
            System.Web.Caching.AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetPresentCouponMainCacheDependency();
            Caches.TryAddCache(cacheKey, model, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.PresentCouponMain> GetAllList()
        {
            // The as cast yields null if the data layer returns anything other than this list
            // type.
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.PresentCouponMain>;
            // A single key holds the full list.
            string cacheKey = basicKey + "List_All";
            object objList = System.Web.HttpRuntime.Cache[cacheKey];
            if (objList != null)
                return (List<Model.PresentCouponMain>)objList;
            List<Model.PresentCouponMain> list = dal.GetList() as List<Model.PresentCouponMain>;
            System.Web.Caching.AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetPresentCouponMainCacheDependency();
            // No sliding or absolute expiry is set, so only the dependency, an explicit removal or
            // memory pressure evicts the list.
            Caches.TryAddCache(cacheKey, list, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            return list;
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.PresentCouponMain> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.PresentCouponMain>;
            // The key encodes every argument that shapes the page. For example, sort field PC_ID,
            // sort true, an empty condition, page size 20 and page 1 give basicKey +
            // "List_PC_ID_True__20_1".
            string cacheKey = basicKey
                + "List_" + fldSort
                + "_" + sort.ToString()
                + "_" + strCondition
                + "_" + pageSize.ToString()
                + "_" + pageIndex.ToString()
                ;
            object objModel = System.Web.HttpRuntime.Cache[cacheKey];
            if (objModel != null)
            {
                // The cache stores a PageData wrapper, so a hit can still fill both out parameters
                // without a database call.
                var p = (Model.PageData)objModel;
                pageCount = p.PageCount;
                count = p.Count;
                return (List<Model.PresentCouponMain>)p.Data;
            }

            List<Model.PresentCouponMain> list = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.PresentCouponMain>;
            // The total count and page count are stored alongside the rows for the same reason.
            var pd = new Model.PageData(list, count, pageCount);
            System.Web.Caching.AggregateCacheDependency cacheDependency = CacheDependencyFactory.DependencyFacade.GetPresentCouponMainCacheDependency();
            // Pages with index 3 or lower, including any zero or negative index, are stored at
            // High priority so the cache evicts them after Normal entries under memory pressure.
            // Later pages get Normal.
            if (pageIndex <= 3)
                Caches.TryAddCache(cacheKey, pd, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
            else
                Caches.TryAddCache(cacheKey, pd, cacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);

            return list;
        }
        #endregion  BasicMethod

        /// <summary>
        /// Asks the SQL Server data class directly for the next document number; a null or empty
        /// answer makes InsertNew fail.
        /// </summary>
        private string GetNewId()
        {
            return new SQLServerDAL.PresentCouponMain().GetNewID();
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles single quotes for SQL literals and turns each pipe into a concatenated
            // CHAR(124), because the pipe is the statement separator that is split on later. For
            // example, a|b becomes a'+CHAR(124)+'b, which SQL Server evaluates back to a|b inside
            // the surrounding quotes. Null becomes an empty literal.
            return value == null ? "" : value.Replace("'", "''").Replace("|", "'+CHAR(124)+'");
        }

        /// <summary>
        /// 插入新数据
        /// </summary>
        /// <param name="table">明细单数据源</param>
        /// <param name="userCode">制单人编号</param>
        /// <param name="id">返回单据的编号（主键）</param>
        public bool InsertNew(System.Data.DataTable table, string userCode, out string id)
        {
            // The number is fetched before anything is written; if it is missing, id is set to
            // empty and nothing is inserted.
            string NewId = GetNewId();
            if (NewId == null || NewId == "")//单据编号获取出错，或者单据到了最大值得时候返回的为空
            {
                id = "";
                return false;
            }
            else
            {
                //限制同时点击添加最后一个单号序列号无效的问题
                Common.ADDLSH("300400111");
                // All statements go into one builder, each ending with a pipe, and are split apart
                // at the end.
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into PresentCouponMain(PC_ID,PC_Creator,PC_CreateDate) values('");
                strSql.Append(NewId); strSql.Append("','"); strSql.Append(SqlText(userCode)); strSql.Append("','");
                // DateTime.Now is written with its default ToString, so the text format follows
                // the current culture.
                strSql.Append(System.DateTime.Now); strSql.Append("')|");
                // Each table row must have CustomerCode, CouponCode and CouponAmount columns.
                // Detail ids run 1, 2, 3 and so on in row order.
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    strSql.Append("insert into PresentCouponDetail(PC_MainId,PC_DetailId,PC_DetailCustomerCode,PC_DetailCouponCode,PC_DetailCouponAmount) VALUES('");
                    strSql.Append(NewId); strSql.Append("','"); strSql.Append(Convert.ToString(i + 1)); strSql.Append("','");
                    strSql.Append(SqlText(table.Rows[i]["CustomerCode"].ToString())); strSql.Append("','");
                    strSql.Append(SqlText(table.Rows[i]["CouponCode"].ToString())); strSql.Append("','");
                    strSql.Append(SqlText(table.Rows[i]["CouponAmount"].ToString())); strSql.Append("')|");
                }
                // TrimEnd drops the final separator so Split yields no empty trailing statement. A
                // table of 2 rows gives 3 statements; an empty table gives only the main insert.
                string[] sqlArray = strSql.ToString().TrimEnd('|').Split('|');
                // id is set before delivery, so the caller gets the new number even if Deliver
                // returns false.
                id = NewId;
                // Success is whatever ORDERDOC.Deliver reports for the whole statement array. The
                // entity caches above are not cleared here.
                return new SQLServerDAL.ORDERDOC().Deliver(sqlArray);
            }

        }

        /// <summary>
        /// 分页获取主数据源
        /// </summary>
        /// <param name="startIndex">起始页索引</param>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="where">过滤条件</param>
        /// <param name="recordCount">记录数</param>
        /// <returns>单据主数据源</returns>
        public DataSet GetMain(int startIndex, int pageSize, string where, out int recordCount)
        {
            // Passes straight through to the SQL Server data class, with no caching.
            return new SQLServerDAL.PresentCouponMain().GetMain(startIndex, pageSize, where, out recordCount);
        }
        /// <summary>
        /// 根据ID单据明细
        /// </summary>
        /// <param name="id">单据编号</param>
        /// <returns>单据主数据源</returns>
        public DataSet GetMainById(string id)
        {
            // Also uncached, so it reads the database directly each time.
            return new SQLServerDAL.PresentCouponMain().GetMainById(id);
        }

        /// <summary>
        /// 保存单据备注及明细
        /// </summary>
        /// <param name="code">单据编号</param>
        /// <param name="table">明细单数据源</param>
        /// <param name="note">备注</param>
        public bool Save(string code, System.Data.DataTable table,string note)
        {
            // Save replaces the details wholesale: it updates the note, deletes all existing
            // detail rows for the code, then inserts the table's rows anew.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE PresentCouponMain SET pc_Note='" + SqlText(note) + "'");
            strSql.Append(" where pc_ID='" + SqlText(code) + "'");
            strSql.Append("|");
            // The delete must come before the inserts; otherwise the old detail rows would remain
            // alongside the new ones renumbered from 1.
            strSql.Append("delete from PresentCouponDetail where PC_MainId='" + SqlText(code) + "'");
            strSql.Append("|");
            // An empty table leaves the document with no details at all, since only the update and
            // delete run.
            for (int i = 0; i < table.Rows.Count; i++)
            {
                strSql.Append("insert into PresentCouponDetail(PC_MainId,PC_DetailId,PC_DetailCustomerCode,PC_DetailCouponCode,PC_DetailCouponAmount) VALUES('");
                strSql.Append(SqlText(code)); strSql.Append("','"); strSql.Append(Convert.ToString(i + 1)); strSql.Append("','");
                strSql.Append(SqlText(table.Rows[i]["CustomerCode"].ToString())); strSql.Append("','");
                strSql.Append(SqlText(table.Rows[i]["CouponCode"].ToString())); strSql.Append("','");
                strSql.Append(SqlText(table.Rows[i]["CouponAmount"].ToString())); strSql.Append("')|");
            }
            string[] sqlArray = strSql.ToString().TrimEnd('|').Split('|');
            // This uses the same delivery path as InsertNew, and the code parameter is the main id
            // on every detail row.
            return new SQLServerDAL.ORDERDOC().Deliver(sqlArray);
        }


    }
}
