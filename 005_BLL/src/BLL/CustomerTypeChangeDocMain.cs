/*
 * Business logic for customer-type change documents, which are a header row in
 * CustomerTypeChangeDocMain plus numbered rows in CustomerTypeChangeDocDetail. The CRUD and list
 * methods go through a factory-created DAL. When Caches.EnableCache is on, they read and fill
 * HttpRuntime.Cache under keys that begin with basicKey from the RemoveCaches base, and successful
 * writes clear the affected entries. InsertNew and Save instead build raw SQL text as
 * '|'-terminated statements, split it into an array and hand it to SQLServerDAL.ORDERDOC.Deliver.
 * SqlText escapes every value so that data containing '|' cannot split a statement. None of those
 * SQL paths clears a cache entry.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Text;

namespace BLL
{
	/// <summary>
	/// 业务逻辑类CustomerTypeChangeDocMain 的摘要说明。
	/// </summary>		
	public class CustomerTypeChangeDocMain : RemoveCaches
	{
		/// <summary>
		/// The factory-made IDAL instance serves the CRUD and list methods. The id, paging and
		/// by-id queries further down construct SQLServerDAL.CustomerTypeChangeDocMain directly.
		/// </summary>
		private readonly IDAL.ICustomerTypeChangeDocMain dal=DALFactory.DataAccess.CreateCustomerTypeChangeDocMain();
		
        /// <summary>
		/// 构造方法
		/// </summary>
		public CustomerTypeChangeDocMain() : base("CustomerTypeChangeDocMain_")
        { 
        
        }
		
		#region  成员方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string  Add(Model.CustomerTypeChangeDocMain model)
		{
			// Only a non-null result from the DAL counts as success and triggers clearing of the
			// count, max and list entries. Per-id Exists and Model entries are not touched.
			string reval = dal.Add(model);
            if (Caches.EnableCache && reval != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return reval;
		}
		
        /// <summary>
        /// 增加一批数据
        /// </summary>
        public void Add(List<Model.CustomerTypeChangeDocMain> l)
        {
            // Each add's result is ignored. The count, max and list entries are cleared once after
            // the loop whenever caching is on, even if the list was empty or every add failed.
            foreach (var m in l)
                dal.Add(m);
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
		public bool Update(Model.CustomerTypeChangeDocMain model)
		{
			// A successful update drops the Model entry for this Change_ID along with the list and
			// count entries. The Exists and max entries stay, since the row still exists.
			bool reval = dal.Update(model);
            if (Caches.EnableCache && reval)
            {
                RemoveModelCache(model.Change_ID);
                RemoveListCache();
                RemoveCountCache();
            }
            return reval;
		}

        /// <summary>
        /// 更新一批数据
        /// </summary>
        public void Update(List<Model.CustomerTypeChangeDocMain> l)
        {
            foreach (var m in l)
            {
                // Per-id Model entries are removed only for items whose update succeeded. The list
                // and count entries are cleared once after the loop, whatever the outcomes.
                bool r = dal.Update(m);
                if (Caches.EnableCache && r)
                    RemoveModelCache(m.Change_ID);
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
		public bool Delete(string Change_ID)
		{
			// A successful delete is the one write that clears all five kinds of entry: Exists and
			// Model for the id, plus list, max and count.
			bool reval = dal.Delete(Change_ID);
            if (Caches.EnableCache && reval)
            {
                RemoveExistsCache(Change_ID);
                RemoveModelCache(Change_ID);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return reval;
		}

        /// <summary>
        /// 删除一批数据
        /// </summary>
        public void Delete(List<string> l)
        {
            // Same split as the batch update: Exists and Model entries go for each row actually
            // deleted, and the shared list, max and count entries are cleared once at the end.
            foreach (string s in l)
            {
                bool r = dal.Delete(s);
                if (Caches.EnableCache && r)
                {
                    RemoveExistsCache(s);
                    RemoveModelCache(s);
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
		public bool Exists(string Change_ID)
		{
		    // With caching off, every call goes straight to the DAL and nothing is stored.
		    if (!Caches.EnableCache)
                return dal.Exists(Change_ID);
		    // Example: id "A01" gives basicKey + "Exists_A01". Change_ID must not be null on this
		    // path because ToString is called on it.
		    string cahekey = basicKey + "Exists_"+Change_ID.ToString();
            // A false result is stored as a boxed bool, which is non-null, so a cached false
            // counts as a hit just like true.
            if (HttpRuntime.Cache[cahekey] != null)
                return (bool)HttpRuntime.Cache[cahekey];
            bool _exists = dal.Exists(Change_ID);
            // The aggregate dependency comes from the cache-dependency facade. When it fires, the
            // entry is evicted regardless of the 20-minute sliding expiration set below.
            AggregateCacheDependency myDependency = CacheDependencyFactory.DependencyFacade.GetCustomerTypeChangeDocMainCacheDependency();
		    // With a 20-minute sliding window, the entry stays as long as it is read at least once
		    // every 20 minutes, until its dependency fires or it is removed.
		    Caches.TryAddCache(cahekey, _exists
		        , myDependency
				, System.Web.Caching.Cache.NoAbsoluteExpiration
				, TimeSpan.FromMinutes(20d)
				, CacheItemPriority.Normal
				, null);
		    return _exists;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.CustomerTypeChangeDocMain GetModel(string Change_ID)
		{
		    if (!Caches.EnableCache)
                return dal.GetModel(Change_ID);
		    // A cached model is handed out as the same object to every caller. Any change a caller
		    // makes to it is seen by later reads until the entry goes.
		    string cahekey = basicKey + "Model_"+Change_ID.ToString();
            if (HttpRuntime.Cache[cahekey] != null)
                return (Model.CustomerTypeChangeDocMain)HttpRuntime.Cache[cahekey];
            Model.CustomerTypeChangeDocMain m = dal.GetModel(Change_ID);
            AggregateCacheDependency myDependency = CacheDependencyFactory.DependencyFacade.GetCustomerTypeChangeDocMainCacheDependency();
            Caches.TryAddCache(cahekey, m
                , myDependency
                , System.Web.Caching.Cache.NoAbsoluteExpiration
                , TimeSpan.FromMinutes(20d)
                , CacheItemPriority.Normal
                , null);
            return m;
		}


		/// <summary>
		/// 得到所有数据列表
		/// </summary>
		public List<Model.CustomerTypeChangeDocMain> GetAllList()
		{
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.CustomerTypeChangeDocMain>;
            // The whole-table list has one fixed key and no time limit of its own. It lives until
            // its dependency fires, it is removed, or memory pressure evicts it.
            string cahekey = basicKey + "List_All";
            if (HttpRuntime.Cache[cahekey] != null)
            {
                return (List<Model.CustomerTypeChangeDocMain>)HttpRuntime.Cache[cahekey];
            }
            List<Model.CustomerTypeChangeDocMain> l = dal.GetList() as List<Model.CustomerTypeChangeDocMain>;
            AggregateCacheDependency myDependency = CacheDependencyFactory.DependencyFacade.GetCustomerTypeChangeDocMainCacheDependency();
            Caches.TryAddCache(cahekey, l
                , myDependency
                , System.Web.Caching.Cache.NoAbsoluteExpiration
                , System.Web.Caching.Cache.NoSlidingExpiration
                , CacheItemPriority.Normal
                , null);
            return l;
		}

        /// <summary>
        /// 按返回条数和查询条件给出符合条件的列表，带排序
        /// </summary>
        /// <param name="pageSize">每页大小</param>
        /// <param name="pageIndex">页码，1为第一页</param>
        /// <param name="fldSort">排序字段</param>
        /// <param name="sort">true为升序</param>
        /// <param name="strCondition">自定义条件表达式</param>
        /// <param name="pageCount">返回总页数</param>
        /// <param name="count">返回总行数</param>
        /// <returns></returns>
        public List<Model.CustomerTypeChangeDocMain> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.CustomerTypeChangeDocMain>;
            // The key encodes every input that shapes the page. For example, fldSort "Change_ID",
            // sort true, strCondition "", pageSize 20 and pageIndex 2 give basicKey +
            // "List_Change_ID_True__20_2".
            string cahekey = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" +strCondition+"_"+pageSize.ToString()+"_"+pageIndex.ToString();
            if (HttpRuntime.Cache[cahekey] != null)
            {
                // On a hit both out values are restored from the cached PageData, so callers get
                // the totals recorded when the page was first read, without a database call.
                Model.PageData p = (Model.PageData)HttpRuntime.Cache[cahekey];
                pageCount = p.PageCount;
                count = p.Count;
                return (List<Model.CustomerTypeChangeDocMain>)p.Data;
            }
            List<Model.CustomerTypeChangeDocMain> l = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.CustomerTypeChangeDocMain>;
            // Items, row count and page count are stored together so that a later hit can fill the
            // out parameters.
            Model.PageData m = new Model.PageData(l, count, pageCount);
            AggregateCacheDependency myDependency = CacheDependencyFactory.DependencyFacade.GetCustomerTypeChangeDocMainCacheDependency();
            // Page indexes up to 3, including zero or negative values, are cached at High priority
            // so they outlast later pages under memory pressure; the rest use Normal. Neither has
            // a time-based expiry.
            if (pageIndex <= 3)
                Caches.TryAddCache(cahekey, m
                    , myDependency
                    , System.Web.Caching.Cache.NoAbsoluteExpiration
                    , System.Web.Caching.Cache.NoSlidingExpiration
                    , CacheItemPriority.High
                    , null);
            else
                Caches.TryAddCache(cahekey, m
                    , myDependency
                    , System.Web.Caching.Cache.NoAbsoluteExpiration
                    , System.Web.Caching.Cache.NoSlidingExpiration
                    , CacheItemPriority.Normal
                    , null);
            return l;
        }
		#endregion  成员方法

      

        /// <summary>
        /// Writes one document holding a single detail row. customerCode is recorded as the
        /// header's creator and as the detail's customer, and the detail number is fixed at '1'.
        /// Returns false without touching the database when no new id is available; otherwise
        /// returns whatever Deliver returns for the two statements.
        /// </summary>
        public bool InsertNew(
            string customerCode,string oldLevel
            , string oldDiscount,string oldTypeCode,string oldTypeName
            , string newTypeCode,string newTypeName,string newDiscount,string assureAmt,
            string webSiteUrl)
        {
            string id = GetNewId();

            if (id == null || id == "")
            {
                return false;
            }

            // Runs once an id has been obtained and before anything is delivered, so it has
            // already happened even if Deliver later returns false.
            Common.ADDLSH("300400108");

            StringBuilder strsql = new StringBuilder();

            strsql.Append("insert into CustomerTypeChangeDocMain(Change_ID,Change_Creator,Change_CreateDate) values('");
            strsql.Append(id); strsql.Append("','");
            strsql.Append(SqlText(customerCode)); strsql.Append("','");
            // The date goes through StringBuilder.Append(object), so its text is DateTime.ToString
            // under the current culture, placed inside quotes for the server to convert.
            strsql.Append((DateTime.Now)); strsql.Append("')|");

            strsql.Append("insert into CustomerTypeChangeDocDetail(Change_MainID,Change_DetailID,C_CustomerID");
            strsql.Append(",C_OldLevel,C_OldDiscount,C_OldType,C_OldTypeName,C_NewType,C_NewTypeName,");
            strsql.Append("C_NewDisc,C_AssureAmt,C_WebSiteUrl"); 
            // Values follow the same order as the column list above, so a new column needs its
            // value at the matching position.
            strsql.Append(") VALUES('"); strsql.Append(id); strsql.Append("','1','");
            strsql.Append(SqlText(customerCode)); strsql.Append("','");
            strsql.Append(SqlText(oldLevel)); strsql.Append("','");
            strsql.Append(SqlText(oldDiscount)); strsql.Append("','");
            strsql.Append(SqlText(oldTypeCode)); strsql.Append("','");
            strsql.Append(SqlText(oldTypeName)); strsql.Append("','");
            strsql.Append(SqlText(newTypeCode)); strsql.Append("','");
            strsql.Append(SqlText(newTypeName)); strsql.Append("','");
            strsql.Append(SqlText(newDiscount)); strsql.Append("','");
            strsql.Append(SqlText(assureAmt)); strsql.Append("','");
            strsql.Append(SqlText(webSiteUrl)); strsql.Append("')|");
            
            
            string sql = strsql.ToString();

            char[] splitone ={ '|' };
            // Every statement ends in '|', so TrimEnd removes the final separator before Split;
            // without it the array would end with an empty string. Here the result is exactly two
            // statements.
            string[] ss = sql.TrimEnd(splitone).Split(splitone);

            SQLServerDAL.ORDERDOC odac = new SQLServerDAL.ORDERDOC();
            return odac.Deliver(ss);
        }

        /// <summary>
        /// Batch form: one header with userCode as creator, and one detail row for each row in the
        /// first table of dst. If that table is empty, only the header insert is sent.
        /// </summary>
        public bool InsertNew(DataSet dst,string userCode,out string id)
        {
            id = GetNewId();

            if (id == null || id == "")
            {
                // GetNewId may return null; the out value is normalised to "" so callers never
                // receive null on failure.
                id = "";
                return false;
            }

            Common.ADDLSH("300400108");

            StringBuilder strsql = new StringBuilder();

            //主表
            strsql.Append("insert into CustomerTypeChangeDocMain(Change_ID,Change_Creator,Change_CreateDate) values('");
            strsql.Append(id); strsql.Append("','");
            strsql.Append(SqlText(userCode)); strsql.Append("','");
            strsql.Append((DateTime.Now)); strsql.Append("')|");

            //明细表
            for (int i = 0; i < dst.Tables[0].Rows.Count; i++)
            {
                strsql.Append("insert into CustomerTypeChangeDocDetail(Change_MainID,Change_DetailID,C_CustomerID");
                strsql.Append(",C_OldLevel,C_OldDiscount,C_OldType,C_OldTypeName,C_NewType,C_NewTypeName,");
                strsql.Append("C_NewDisc,C_AssureAmt,C_WebSiteUrl");
                strsql.Append(") VALUES('");
                strsql.Append(id);
                // Detail numbers follow row order starting at 1, so three rows are numbered 1, 2
                // and 3.
                strsql.Append("','"); strsql.Append(Convert.ToString(i + 1));

                strsql.Append("','"); strsql.Append(SqlText(dst.Tables[0].Rows[i]["C_CustomerID"].ToString()));

                strsql.Append("','"); strsql.Append(SqlText(dst.Tables[0].Rows[i]["C_OldLevel"].ToString()));

                // Some columns pass the raw cell to SqlText, whose Convert.ToString turns DBNull
                // into an empty string. The others call ToString first, which gives the same empty
                // string for DBNull.
                strsql.Append("','"); strsql.Append(SqlText(dst.Tables[0].Rows[i]["C_OldDiscount"]));

                strsql.Append("','"); strsql.Append(SqlText(dst.Tables[0].Rows[i]["C_OldType"].ToString()));

                strsql.Append("','"); strsql.Append(SqlText(dst.Tables[0].Rows[i]["C_OldTypeName"].ToString()));

                strsql.Append("','"); strsql.Append(SqlText(dst.Tables[0].Rows[i]["C_NewType"].ToString()));

                strsql.Append("','"); strsql.Append(SqlText(dst.Tables[0].Rows[i]["C_NewTypeName"].ToString()));

                strsql.Append("','"); strsql.Append(SqlText(dst.Tables[0].Rows[i]["C_NewDisc"]));

                strsql.Append("','"); strsql.Append(SqlText(dst.Tables[0].Rows[i]["C_AssureAmt"]));

                strsql.Append("','"); strsql.Append(SqlText(dst.Tables[0].Rows[i]["C_WebSiteUrl"].ToString())); strsql.Append("')|");

            }

            string sql = strsql.ToString();
            
            char[] splitone ={ '|' };
            string[] ss = sql.TrimEnd(splitone).Split(splitone);

            SQLServerDAL.ORDERDOC odac = new SQLServerDAL.ORDERDOC();
            return odac.Deliver(ss);
        }

       

        #region"客户等级处理相关方法"


        private string GetNewId()
        {
            // Uses a new SQLServerDAL instance instead of the dal field. A null or empty result is
            // what makes both InsertNew overloads return false.
            return new SQLServerDAL.CustomerTypeChangeDocMain().GetNewID();
        }

        public DataSet GetMain(int startIndex, int pageSize, string where,out int recordCount)
        {
            // Paged header query passed straight to the DAL, which fills recordCount; nothing is
            // cached.
            return new SQLServerDAL.CustomerTypeChangeDocMain().GetMain(startIndex, pageSize, where, out recordCount);
        }

        public DataSet GetMainById(string id)
        {
            return new SQLServerDAL.CustomerTypeChangeDocMain().GetMainById(id);
        }

        /// <summary>
        /// Replaces every detail row of document code. It first deletes all details with that
        /// Change_MainID, then inserts one row per dataset row, numbered from 1. The header row is
        /// not changed. An empty table sends only the delete, leaving the document with no details.
        /// </summary>
        public bool Save(string code,DataSet dst)
        {
            StringBuilder strsql = new StringBuilder();

            // The delete has to be the first statement, so the re-inserted numbers 1..n are not
            // added alongside old rows carrying the same Change_MainID.
            strsql.Append("delete from CustomerTypeChangeDocDetail where Change_MainID='");
            strsql.Append(SqlText(code)); strsql.Append("'|");

            for (int i = 0; i < dst.Tables[0].Rows.Count; i++)
            {
                strsql.Append("insert into CustomerTypeChangeDocDetail(Change_MainID,Change_DetailID,C_CustomerID");
                strsql.Append(",C_OldLevel,C_OldDiscount,C_OldType,C_OldTypeName,C_NewType,C_NewTypeName,");
                strsql.Append("C_NewDisc,C_AssureAmt,C_WebSiteUrl");
                strsql.Append(") VALUES('");
                strsql.Append(SqlText(code));
                strsql.Append("','"); strsql.Append(Convert.ToString(i + 1));

                strsql.Append("','"); strsql.Append(SqlText(dst.Tables[0].Rows[i]["C_CustomerID"].ToString()));

                strsql.Append("','"); strsql.Append(SqlText(dst.Tables[0].Rows[i]["C_OldLevel"].ToString()));

                strsql.Append("','"); strsql.Append(SqlText(dst.Tables[0].Rows[i]["C_OldDiscount"]));

                strsql.Append("','"); strsql.Append(SqlText(dst.Tables[0].Rows[i]["C_OldType"].ToString()));

                strsql.Append("','"); strsql.Append(SqlText(dst.Tables[0].Rows[i]["C_OldTypeName"].ToString()));

                strsql.Append("','"); strsql.Append(SqlText(dst.Tables[0].Rows[i]["C_NewType"].ToString()));

                strsql.Append("','"); strsql.Append(SqlText(dst.Tables[0].Rows[i]["C_NewTypeName"].ToString()));

                strsql.Append("','"); strsql.Append(SqlText(dst.Tables[0].Rows[i]["C_NewDisc"]));

                strsql.Append("','"); strsql.Append(SqlText(dst.Tables[0].Rows[i]["C_AssureAmt"]));

                strsql.Append("','"); strsql.Append(SqlText(dst.Tables[0].Rows[i]["C_WebSiteUrl"].ToString())); strsql.Append("')|");

            }

            string sql = strsql.ToString();

            char[] splitone ={ '|' };
            string[] ss = sql.TrimEnd(splitone).Split(splitone);

            SQLServerDAL.ORDERDOC odac = new SQLServerDAL.ORDERDOC();
            return odac.Deliver(ss);
        }

        private static string SqlText(object value)
        {
            // Doubles single quotes and rewrites each '|' as '+CHAR(124)+', so the value can sit
            // inside a quoted literal without breaking the '|' split. For example, a'b|c becomes
            // a''b'+CHAR(124)+'c, which inside the surrounding quotes is evaluated by T-SQL back
            // to a'b|c. A null value gives an empty string.
            return Convert.ToString(value).Replace("'", "''").Replace("|", "'+CHAR(124)+'");
        }

        #endregion


    }
}
