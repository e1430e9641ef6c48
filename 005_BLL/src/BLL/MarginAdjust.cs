/*
 * Besides the same cached CRUD facade over factory-made data access that other entities use, this
 * class builds multi-statement SQL for margin adjustment documents. Each document is a
 * MarginAdjust header row plus MarginAdjustDetail rows taken from the first table of a DataSet.
 * The statements are joined with '|', split into an array and run by
 * SQLServerDAL.ORDERDOC.Deliver, which is why EscapeSql rewrites pipes inside values. New document
 * IDs come from GetNewID; InsertNew and BuildInsertMarginSqlString then call Common.ADDLSH with a
 * fixed code before building SQL. Here the paged list also stores its PageData, giving early pages
 * higher cache priority.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;
using Model;
using System.Web;
using System.Web.Caching;
using CacheDependencyFactory;

namespace BLL
{
	/// <summary>
	/// MarginAdjust
	/// </summary>
	public class MarginAdjust:RemoveCaches
	{
		/// <summary>
		/// Data access from DALFactory used by the cached methods; the document methods below
		/// create SQLServerDAL objects directly instead.
		/// </summary>
		private readonly IDAL.IMarginAdjust dal=DALFactory.DataAccess.CreateMarginAdjust();

        public MarginAdjust()
            : base("MarginAdjust_")
        {
        }

        #region BasicMethod

        #region Add
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.MarginAdjust model)
        {
            string result = dal.Add(model);
            // A null id means the insert failed, and no cache entry is removed.
            if (Caches.EnableCache && result != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;
        }

        /// <summary>
        /// 增加多条数据
        /// </summary>
        public void Add(List<Model.MarginAdjust> l)
        {
            foreach (Model.MarginAdjust model in l)
            {
                dal.Add(model);
            }
            // Clears count, max and list once after the loop, even when some inserts failed.
            if (Caches.EnableCache)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
        }
        #endregion

        #region  Update

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.MarginAdjust model)
        {
            bool result = dal.Update(model);
            // A successful update drops the MA_ID's Model_ entry and the list and count entries.
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.MA_ID);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }

        /// <summary>
        /// 更新多条数据
        /// </summary>
        public void Update(List<Model.MarginAdjust> l)
        {
            foreach (Model.MarginAdjust model in l)
            {
                bool result = dal.Update(model);
                if (Caches.EnableCache && result)
                    RemoveModelCache(model.MA_ID);
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }
        #endregion
        #region  Delete

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string MA_ID)
        {
            bool result = dal.Delete(MA_ID);
            // Removes the Exists_ and Model_ entries for MA_ID and all aggregate entries, but only
            // when the data layer reports the row deleted.
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache(MA_ID);
                RemoveModelCache(MA_ID);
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
            foreach (string MA_ID in l)
            {
                bool result = dal.Delete(MA_ID);
                // Per-key entries are dropped only for confirmed deletes; aggregates are cleared
                // once after the batch.
                if (Caches.EnableCache && result)
                {
                    RemoveExistsCache(MA_ID);
                    RemoveModelCache(MA_ID);
                }
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }

        #endregion

        #region  ExtensionMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string MA_ID)
        {
            if (!Caches.EnableCache) return dal.Exists(MA_ID);

            // The key is basicKey + "Exists_" + MA_ID. A cached false is a hit because only a
            // missing entry is null.
            string key = basicKey + "Exists_" + MA_ID.ToString();
            if (HttpRuntime.Cache[key] != null) return (bool)HttpRuntime.Cache[key];
            bool result = dal.Exists(MA_ID);
            AggregateCacheDependency aggregateCacheDependency = DependencyFacade.GetMarginAdjustCacheDependency();

            Caches.TryAddCache(key, result, aggregateCacheDependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return result;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.MarginAdjust GetModel(string MA_ID)
        {
            if (!Caches.EnableCache) return dal.GetModel(MA_ID);

            string key = basicKey + "Model_" + MA_ID.ToString();
            if (HttpRuntime.Cache[key] != null) return (Model.MarginAdjust)HttpRuntime.Cache[key];
            Model.MarginAdjust result = dal.GetModel(MA_ID);
            AggregateCacheDependency aggregateCacheDependency = DependencyFacade.GetMarginAdjustCacheDependency();
            // The model is cached with a 20-minute sliding expiry under the MarginAdjust
            // dependency.
            Caches.TryAddCache(key, result, aggregateCacheDependency, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), CacheItemPriority.Normal, null);
            return result;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.MarginAdjust> GetAllList()
        {
            // The as cast returns null when the data layer's list is of another type.
            if (!Caches.EnableCache) return dal.GetList() as List<Model.MarginAdjust>;

            string key = basicKey + "List_All";
            if (HttpRuntime.Cache[key] != null) return (List<Model.MarginAdjust>)HttpRuntime.Cache[key];
            List<Model.MarginAdjust> result = dal.GetList() as List<Model.MarginAdjust>;
            AggregateCacheDependency aggregateCacheDependency = DependencyFacade.GetMarginAdjustCacheDependency();

            Caches.TryAddCache(key, result, aggregateCacheDependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
            return result;
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.MarginAdjust> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache) return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.MarginAdjust>;

            // Every paging and filter parameter is in the key, so two calls that differ only in
            // pageIndex use separate entries.
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (HttpRuntime.Cache[key] != null)
            {
                Model.PageData p = (Model.PageData)HttpRuntime.Cache[key];
                pageCount = p.PageCount;
                count = p.Count;
                return (List<Model.MarginAdjust>)(object)p.Data;
            }
            List<Model.MarginAdjust> result = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.MarginAdjust>;
            // The page and its totals are packed together so a later hit can restore both out
            // parameters without querying.
            Model.PageData pd = new Model.PageData(result, count, pageCount);
            AggregateCacheDependency aggregateCacheDependency = DependencyFacade.GetMarginAdjustCacheDependency();
            // Pages with index 3 or less are stored at High priority, so under memory pressure the
            // cache evicts them after deeper pages stored at Normal.
            if (pageIndex <= 3)
                Caches.TryAddCache(key, pd, aggregateCacheDependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.High, null);
            else
                Caches.TryAddCache(key, pd, aggregateCacheDependency, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);

            return result;
        }
        #endregion  ExtensionMethod

        #endregion  BasicMethod

        /// <summary>
        /// Doubles single quotes so a value stays inside its SQL string literal. It also turns each
        /// pipe into a closed literal concatenated with CHAR(124), so the value holds no raw '|'
        /// for the later Split to cut on. Example: O'Neil|x becomes O''Neil'+CHAR(124)+'x. Null
        /// stays null, and appending a null string adds nothing.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''").Replace("|", "'+CHAR(124)+'");
        }

        public string GetNewID()
        {
            // Uses the SQL Server data access directly; callers treat a null or empty result as no
            // ID.
            return new SQLServerDAL.MarginAdjust().GetNewID();
        }

        public bool InsertNew(DataSet dst, string user, out string id)
        {
            // Without an ID the method returns false before any SQL is built, and id is set to an
            // empty string.
            string code = this.GetNewID();
            if (code == null || code == "")
            {
                id = "";
                return false;
            }
            // Called only after an ID is obtained and before the statements are built; the code
            // string is passed unchanged.
            Common.ADDLSH("300400109");
            StringBuilder str = new StringBuilder();
            str.Append("insert into MarginAdjust(MA_ID,MA_Creator,MA_CreateDate) values('");
            str.Append(code);
            str.Append("','");
            str.Append(EscapeSql(user));
            str.Append("','");
            // The DateTime is written via its ToString, so its text follows the current culture,
            // and the database converts the quoted text.
            str.Append(System.DateTime.Now);
            str.Append("')|");
            // One insert per row of the first table, with MAD_ID numbered from 1 in row order;
            // with no rows, only the header insert is sent.
            for (int i = 0; i < dst.Tables[0].Rows.Count; i++)
            {
                str.Append("insert into MarginAdjustDetail(MA_ID,MAD_ID,MAD_CustomerID,MAD_AMT,MAD_Note) values('");
                str.Append(code);
                str.Append("','");
                str.Append(Convert.ToString(i + 1));
                str.Append("','");
                str.Append(EscapeSql(dst.Tables[0].Rows[i]["MAD_CustomerID"].ToString()));
                str.Append("',");
                // The amount goes in unquoted as the cell's text, so it must read as a numeric
                // literal in SQL.
                str.Append(dst.Tables[0].Rows[i]["MAD_AMT"].ToString());
                str.Append(",'");
                str.Append(EscapeSql(dst.Tables[0].Rows[i]["MAD_Note"].ToString()));
                str.Append("')|");
            }
            // Every statement ends in '|'; TrimEnd removes the last one so Split yields no empty
            // trailing entry. With two detail rows, the array holds three statements.
            string[] list = str.ToString().TrimEnd('|').Split('|');
            // id is set before Deliver runs, so the caller gets the new code even when Deliver
            // returns false.
            id = code;
            SQLServerDAL.ORDERDOC da = new SQLServerDAL.ORDERDOC();
            // The whole document, header and details, is handed to Deliver as one array, and its
            // result is the method's result.
            return da.Deliver(list);
        }

        /// <summary>
        /// 获取主单
        /// </summary>
        public DataSet GetMain(int startIndex, int pageSize, string where, out int recordCount)
        {
            // Paged header query straight from the SQL Server data access, with no cache;
            // recordCount is filled by it.
            return new SQLServerDAL.MarginAdjust().GetMain(startIndex, pageSize, where, out recordCount);
        }

        /// <summary>
        /// 获取指定主单
        /// </summary>
        public DataSet GetMainById(string id)
        {
            return new SQLServerDAL.MarginAdjust().GetMainById(id);
        }

        /// <summary>
        /// 保存主单
        /// </summary>
        public bool Save(string code, DataSet dst, string note)
        {
            // Replaces a document's note and its whole detail list. First the update runs, then a
            // delete of all MarginAdjustDetail rows for the code, then one insert per DataSet row,
            // numbered from 1.
            StringBuilder str = new StringBuilder();
            str.Append("UPDATE MarginAdjust SET MA_Note='");
            str.Append(EscapeSql(note));
            str.Append("' where MA_ID='");
            str.Append(EscapeSql(code));
            str.Append("'|");

            // The delete must come before the inserts, or the renumbered MAD_ID values would sit
            // beside old rows with the same numbers. An empty first table leaves the document with
            // no details.
            str.Append("delete from MarginAdjustDetail where MA_ID='");
            str.Append(EscapeSql(code));
            str.Append("'|");
            for (int i = 0; i < dst.Tables[0].Rows.Count; i++)
            {
                str.Append("insert into MarginAdjustDetail(MA_ID,MAD_ID,MAD_CustomerID,MAD_AMT,MAD_Note) values('");
                str.Append(EscapeSql(code));
                str.Append("','");
                str.Append(Convert.ToString(i + 1));
                str.Append("','");
                str.Append(EscapeSql(dst.Tables[0].Rows[i]["MAD_CustomerID"].ToString()));
                str.Append("',");
                str.Append(dst.Tables[0].Rows[i]["MAD_AMT"].ToString());
                str.Append(",'");
                str.Append(EscapeSql(dst.Tables[0].Rows[i]["MAD_Note"].ToString()));
                str.Append("')|");
            }
            string[] list = str.ToString().TrimEnd('|').Split('|');
            SQLServerDAL.ORDERDOC da = new SQLServerDAL.ORDERDOC();
            return da.Deliver(list);
        }

        public string BuildInsertMarginSqlString(string creater, string checker, string customerId, decimal amount)
        {
            // Returns an empty string, not null, when no ID was obtained, so callers must check
            // for it before using the SQL.
            string code = this.GetNewID();
            if (code == null || code == "")
            {
                return "";
            }

            Common.ADDLSH("300400109");
            System.Text.StringBuilder str = new StringBuilder();
            // The header is written already checked, with MA_Check 1, and names both creator and
            // checker; the creation and check dates both come from DateTime.Now.
            str.Append("insert into MarginAdjust(MA_ID,MA_Creator,MA_CreateDate,MA_Check,MA_Checker,MA_CheckDate) values('");
            str.Append(code);
            str.Append("','");
            str.Append(EscapeSql(creater));
            str.Append("','");
            str.Append(System.DateTime.Now);
            str.Append("',1,'");
            str.Append(EscapeSql(checker));
            str.Append("','");
            str.Append(System.DateTime.Now);
            str.Append("')|");
            // A single detail row, always MAD_ID 1, carries the customer and amount, with no note
            // column.
            str.Append("insert into MarginAdjustDetail(MA_ID,MAD_ID,MAD_CustomerID,MAD_AMT) values('");
            str.Append(code);
            str.Append("','1','");
            str.Append(EscapeSql(customerId));
            str.Append("',");
            // The decimal is appended with its ToString, so the decimal separator follows the
            // current culture.
            str.Append(amount);
            str.Append(")|");

            // The trailing '|' is kept and nothing runs here, so the caller can join this with
            // other pipe-separated statements before splitting and delivering them.
            return str.ToString();
        }
    }
}
