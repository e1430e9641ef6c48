/*
 * Business logic for V_VIP_ACCOUNT rows keyed by the string DM, built on a DALFactory data object.
 * Writes and Exists follow the same cache handling as the other business classes. GetModel always
 * reads the data layer. The two list reads return a cached value when one is present but store
 * nothing themselves. The class also builds an SQL text that adds an amount to DQJE_1 for one DM,
 * and it can fetch a customer's balance DataSet straight from the SQL Server data class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace BLL
{
    /// <summary>
    /// V_VIP_ACCOUNT 的摘要说明。
    /// </summary>
    public class V_VIP_ACCOUNT : RemoveCaches
	{
		/// <summary>
		/// Factory-made data object used by every method except GetBalanceByCustomerId, which
		/// builds its own SQL Server object.
		/// </summary>
		private readonly IDAL.IV_VIP_ACCOUNT dal=DALFactory.DataAccess.CreateV_VIP_ACCOUNT();
		public V_VIP_ACCOUNT():base("V_VIP_ACCOUNT_")
		{}

		#region  成员方法

		#region  增加
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.V_VIP_ACCOUNT model)
		{
			
			// A non-null result marks success and clears count, max and list entries.
			string result=dal.Add(model);
            if (Caches.EnableCache && result != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;
		}

        /// <summary>
        /// Insert results are not checked, and the shared entries are cleared once after the loop.
        /// </summary>
        public void Add(List<Model.V_VIP_ACCOUNT> l)
        {
            foreach (Model.V_VIP_ACCOUNT model in l)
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
		#endregion  成员方法

		#region  修改

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.V_VIP_ACCOUNT model)
		{
			
            // A successful update removes the model entry for this DM, the lists and the count.
            bool result=dal.Update(model);
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.DM);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
		}

        public void Update(List<Model.V_VIP_ACCOUNT> l)
        {
            foreach (Model.V_VIP_ACCOUNT model in l)
            {
                bool result = dal.Update(model);
                if (Caches.EnableCache && result)
                {
                    RemoveModelCache(model.DM);
                }
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }
		#endregion  成员方法

		#region  删除数据

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string DM)
		{
			
			// A successful delete removes the Exists and Model entries for this DM plus every
			// shared entry.
			bool result=dal.Delete(DM);
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache(DM);
                RemoveModelCache(DM);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
		}

        public void Delete(List<string> l)
        {
            foreach (string code in l)
            {
                if (dal.Delete(code))
                {
                    if (Caches.EnableCache)
                    {
                        RemoveExistsCache(code);
                        RemoveModelCache(code);
                    }
                }
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }
		#endregion  成员方法

		#region  是否存在该记录
		
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string DM)
		{
			
			// Cache-aside with key basicKey + "Exists_" + DM, a 20-minute sliding lifetime and the
			// V_VIP_ACCOUNT dependency.
			if(!Caches.EnableCache) return dal.Exists(DM);
			string key = basicKey + "Exists_" + DM;
			if(System.Web.HttpRuntime.Cache[key] !=null) return (bool)System.Web.HttpRuntime.Cache[key];
			bool result = dal.Exists(DM);
			System.Web.Caching.AggregateCacheDependency aggregateCacheDependency = CacheDependencyFactory.DependencyFacade.GetV_VIP_ACCOUNTCacheDependency();
			Caches.TryAddCache(key, result, aggregateCacheDependency, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
			return result;
		}
		#endregion  是否存在该记录

		#region  得到一个对象实体

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.V_VIP_ACCOUNT GetModel(string DM)
		{
            // No cache lookup: every call reaches the data layer.
            return dal.GetModel(DM);
		}

        
		#endregion  得到一个对象实体

		#region  得到一个列表实体

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.V_VIP_ACCOUNT> GetAllList()
        {
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.V_VIP_ACCOUNT>;
            string key = basicKey + "List_All";
            // A list already stored under List_All is returned as is. On a miss the data layer
            // list is returned without being stored here.
            if (System.Web.HttpRuntime.Cache[key] != null) return (List<Model.V_VIP_ACCOUNT>)System.Web.HttpRuntime.Cache[key];
            List<Model.V_VIP_ACCOUNT> result = dal.GetList() as List<Model.V_VIP_ACCOUNT>;
            return result;
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.V_VIP_ACCOUNT> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.V_VIP_ACCOUNT>;
			string key = basicKey + "List_" + fldSort + "_" + sort + "_" + strCondition + "_" + pageSize + "_" + pageIndex;
            // A cached PageData under this key fills both counts and returns its rows. Otherwise
            // the data layer result is returned and nothing is added to the cache.
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                Model.PageData result = (Model.PageData)System.Web.HttpRuntime.Cache[key];
                pageCount = result.PageCount;
                count = result.Count;
                return (List<Model.V_VIP_ACCOUNT>)result.Data;
            }
            List<Model.V_VIP_ACCOUNT> result2 = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.V_VIP_ACCOUNT>;
			return result2;
		}

		#endregion  得到一个列表实体

        /// <summary>
        /// 拼写余额扣除SQL字符串
        /// </summary>
        /// <param name="amountAddedToDQJE_1"></param>
        /// <param name="userCode"></param>
        /// <returns></returns>
        public string BuildUpdateVipAccountSqlString(decimal amountAddedToDQJE_1, string userCode)
        {
            // This method only builds the text and does not run it. The amount is added to DQJE_1,
            // so a negative value lowers it; for example, -5 gives DQJE_1=DQJE_1+-5.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update V_VIP_ACCOUNT set DQJE_1=DQJE_1+");
            strSql.Append(amountAddedToDQJE_1);
            strSql.Append(" where DM='");
            // Single quotes in the code are doubled so it stays inside the quoted literal. A null
            // code appends nothing, giving DM=''.
            strSql.Append(userCode == null ? null : userCode.Replace("'", "''"));
            // The text ends with a pipe after the closing quote. For example, amount 12.5 and code
            // A'01 give update V_VIP_ACCOUNT set DQJE_1=DQJE_1+12.5 where DM='A''01'|.
            strSql.Append("'|");
            return strSql.ToString();
        }

        /// <summary>
        /// 获取客户储值金详细信息
        /// </summary>
        /// <param name="customerId">客户编码</param>
        /// <returns></returns>
        public DataSet GetBalanceByCustomerId(string customerId)
        {
            // Builds a new SQL Server data object and returns its DataSet without caching.
            SQLServerDAL.V_VIP_ACCOUNT sql =new SQLServerDAL.V_VIP_ACCOUNT();
            return sql.GetBalanceByCustomerId(customerId);
        }

		#endregion  成员方法
	}
}
