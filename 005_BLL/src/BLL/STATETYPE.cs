/*
 * Business-layer access to STATETYPE records. Every call goes to an ISTATETYPE data-access object,
 * and when the inherited EnableCache flag is on the class also uses ASP.NET's HttpRuntime.Cache.
 * Writes run against the database first, then clear cached entries through the inherited
 * Remove...Cache methods. Reads build a key from basicKey, a kind tag and the arguments, return
 * the cached value on a hit, and otherwise return what the data layer gives.
 */
using System.Collections.Generic;
using IDAL;
using DALFactory;
using Model;

namespace BLL
{
	/// <summary>
	/// 业务逻辑类STATETYPE 的摘要说明。
	/// </summary>
	public class STATETYPE:RemoveCaches
	{
		/// <summary>
		/// Made once per instance by the DataAccess factory; all database work below goes through
		/// it.
		/// </summary>
		private readonly ISTATETYPE dal=DataAccess.CreateSTATETYPE();

         /// <summary>
         /// Passes RemoveCaches the prefix "STATETYPE_"; the other classes here pass their own type
         /// names the same way.
         /// </summary>
         public STATETYPE() : base("STATETYPE_") { }

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.STATETYPE model)
		{
            // A null string from dal.Add means nothing was added, so the cache is left alone; any
            // other string clears the count, max and list entries.
            string result = dal.Add(model);
            if (EnableCache && (result != null))
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;
		}

        /// <summary>
        /// 增加一批数据
        /// </summary>
        public void Add(List<Model.STATETYPE> l)
        {
            // The per-row add results are ignored, so the three shared entries are cleared once
            // after the loop even if adds failed, and also for an empty list.
            List<Model.STATETYPE>.Enumerator enumerator = l.GetEnumerator();

            while (enumerator.MoveNext())
            {
                Model.STATETYPE model = enumerator.Current;
                dal.Add(model);
            }

            if (EnableCache)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }

        }


		/// <summary>
		/// 修改一条数据
		/// </summary>
		public bool Update(Model.STATETYPE model)
		{
            // On success only this row's Model entry and the list and count entries are dropped;
            // Max and Exists entries stay.
            bool result = dal.Update(model);
            if (EnableCache && result)
            {
                RemoveModelCache(model.ST_CODE);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
		}

        /// <summary>
        /// 更新一批数据
        /// </summary>
        public void Update(List<Model.STATETYPE> l)
        {
            // Per-row Model entries go only for rows whose update succeeded; list and count
            // entries are cleared once afterwards, whatever the results.
            List<Model.STATETYPE>.Enumerator enumerator = l.GetEnumerator();
            while (enumerator.MoveNext())
            {
                Model.STATETYPE model = enumerator.Current;
                bool result = dal.Update(model);
                if (EnableCache && result)
                    RemoveModelCache(model.ST_CODE);
            }

            if (EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }

        }

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string ST_CODE)
		{
            // A successful delete clears every kind of entry: this code's Exists and Model entries
            // plus the list, max and count entries.
            bool result = dal.Delete(ST_CODE);
            if (EnableCache && result)
            {

                RemoveExistsCache(ST_CODE);
                RemoveModelCache(ST_CODE);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
		}

        /// <summary>
        /// 删除一批数据
        /// </summary>
        public void Delete(List<string> l)
        {
            // Exists and Model entries go only for codes whose delete succeeded; list, max and
            // count are cleared once at the end, even for an empty list.
            List<string>.Enumerator enumerator = l.GetEnumerator();
            while (enumerator.MoveNext())
            {
                string ST_CODE = enumerator.Current;
                bool result = dal.Delete(ST_CODE);
                if (EnableCache && result)
                {
                    RemoveExistsCache(ST_CODE);
                    RemoveModelCache(ST_CODE);
                }
            }

            if (EnableCache)
            {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }

        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ST_CODE)
		{
            // With caching on, the key is basicKey + "Exists_" + the code, so code "01" looks up
            // basicKey + "Exists_01". A null code throws NullReferenceException at ToString in
            // that branch, while with caching off it reaches dal.Exists unchanged.
            if (!EnableCache) return dal.Exists(ST_CODE);
            else
            {
                string CacheKey = basicKey + "Exists_" + ST_CODE.ToString();
                // A cached false is a boxed bool and so not null, which makes it a hit just like
                // true.
                if (System.Web.HttpRuntime.Cache[CacheKey] != null)
                    return (bool)System.Web.HttpRuntime.Cache[CacheKey];

                bool result = dal.Exists(ST_CODE);

                return result;
            }
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.STATETYPE GetModel(string ST_CODE)
		{
            if (!EnableCache) return dal.GetModel(ST_CODE);
            else
            {
                // Same lookup as Exists, under the "Model_" tag, with the hit cast back to
                // Model.STATETYPE.
                string CacheKey = basicKey + "Model_" + ST_CODE.ToString();
                if (System.Web.HttpRuntime.Cache[CacheKey] != null)
                    return (Model.STATETYPE)System.Web.HttpRuntime.Cache[CacheKey];

                Model.STATETYPE result = dal.GetModel(ST_CODE);

                return result;
            }
		}


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.STATETYPE> GetAllList()
        {
            // The as-cast gives null instead of throwing if dal.GetList() is not a
            // List<Model.STATETYPE>.
            if (!EnableCache)
                return dal.GetList() as List<Model.STATETYPE>;
            else
            {

                string CacheKey = basicKey + "List_All";

                //如果缓存中存在此键为CacheKey的缓存项，则返回此缓存项的值，否则返回null
                if (System.Web.HttpRuntime.Cache[CacheKey] != null)
                    return (List<Model.STATETYPE>)System.Web.HttpRuntime.Cache[CacheKey];

                // 检索指定的键值在缓存中存储的对象(从数据库返回数据)
                List<Model.STATETYPE> result = dal.GetList() as List<Model.STATETYPE>;

                return result;
            }
        }


        /// <summary>
        /// 获取分页数据
        /// </summary>
        public List<Model.STATETYPE> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.STATETYPE>;

            // Parts are joined by underscores: ("ST_CODE", true, "", 10, 2) gives basicKey +
            // "List_ST_CODE_True__10_2". A hit holds a Model.PageData whose PageCount and Count
            // fill the out parameters before its Data is returned.
            string CacheKey = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (System.Web.HttpRuntime.Cache[CacheKey] != null)
            {
                Model.PageData data = (PageData)System.Web.HttpRuntime.Cache[CacheKey];
                pageCount = data.PageCount;
                count = data.Count;
                return (List<Model.STATETYPE>)data.Data;
            }

            List<Model.STATETYPE> result = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.STATETYPE>;

            return result;
        }
		#endregion  BasicMethod
	}
}
